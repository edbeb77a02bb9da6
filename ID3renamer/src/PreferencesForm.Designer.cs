namespace ID3renamer
{
    partial class PreferencesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Tag handling");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Program language");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("General settings", new System.Windows.Forms.TreeNode[] {
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Behavior");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Special chars fixing");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Renaming general", new System.Windows.Forms.TreeNode[] {
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Shell integration");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("FreeDB");
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chBID3v2 = new System.Windows.Forms.CheckBox();
            this.chBID3v1 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chBNoWarning = new System.Windows.Forms.CheckBox();
            this.chBConfirm = new System.Windows.Forms.CheckBox();
            this.chBSubDirs = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chBNewVerAtStart = new System.Windows.Forms.CheckBox();
            this.chBLastDirectory = new System.Windows.Forms.CheckBox();
            this.chBLastTab = new System.Windows.Forms.CheckBox();
            this.chBSaveAppWindowPos = new System.Windows.Forms.CheckBox();
            this.chBSaveAppWindowSize = new System.Windows.Forms.CheckBox();
            this.chBSpecialConfig = new System.Windows.Forms.CheckBox();
            this.chBRenameFeaturesConfig = new System.Windows.Forms.CheckBox();
            this.chBRenameConfig = new System.Windows.Forms.CheckBox();
            this.chBWriteFeaturesConfig = new System.Windows.Forms.CheckBox();
            this.chBWriteConfig = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tbSpecChar9 = new System.Windows.Forms.TextBox();
            this.tbSpecChar8 = new System.Windows.Forms.TextBox();
            this.tbSpecChar7 = new System.Windows.Forms.TextBox();
            this.tbSpecChar6 = new System.Windows.Forms.TextBox();
            this.tbSpecChar5 = new System.Windows.Forms.TextBox();
            this.tbSpecChar4 = new System.Windows.Forms.TextBox();
            this.tbSpecChar3 = new System.Windows.Forms.TextBox();
            this.tbSpecChar2 = new System.Windows.Forms.TextBox();
            this.tbSpecChar1 = new System.Windows.Forms.TextBox();
            this.lblSpecChar9 = new System.Windows.Forms.Label();
            this.lblSpecChar8 = new System.Windows.Forms.Label();
            this.lblSpecChar7 = new System.Windows.Forms.Label();
            this.lblSpecChar6 = new System.Windows.Forms.Label();
            this.lblSpecChar5 = new System.Windows.Forms.Label();
            this.lblSpecChar4 = new System.Windows.Forms.Label();
            this.lblSpecChar3 = new System.Windows.Forms.Label();
            this.lblSpecChar2 = new System.Windows.Forms.Label();
            this.lblSpecChar1 = new System.Windows.Forms.Label();
            this.lblCharsFixing = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chBRightClickFolder = new System.Windows.Forms.CheckBox();
            this.chBRightClickFile = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblFreeDBServer = new System.Windows.Forms.Label();
            this.cbFreeDBServers = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Tag = "0";
            treeNode1.Text = "Tag handling";
            treeNode2.Name = "Node3";
            treeNode2.Tag = "2";
            treeNode2.Text = "Program language";
            treeNode3.Name = "Node1";
            treeNode3.Tag = "1";
            treeNode3.Text = "General settings";
            treeNode4.Name = "Node2";
            treeNode4.Tag = "3";
            treeNode4.Text = "Behavior";
            treeNode5.Name = "Node7";
            treeNode5.Tag = "5";
            treeNode5.Text = "Special chars fixing";
            treeNode6.Name = "Node4";
            treeNode6.Tag = "4";
            treeNode6.Text = "Renaming general";
            treeNode7.Name = "Node5";
            treeNode7.Tag = "6";
            treeNode7.Text = "Shell integration";
            treeNode8.Name = "Node6";
            treeNode8.Tag = "7";
            treeNode8.Text = "FreeDB";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode3,
            treeNode4,
            treeNode6,
            treeNode7,
            treeNode8});
            this.treeView1.Size = new System.Drawing.Size(162, 284);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.ItemSize = new System.Drawing.Size(58, 18);
            this.tabControl1.Location = new System.Drawing.Point(180, -10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(324, 306);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chBID3v2);
            this.tabPage1.Controls.Add(this.chBID3v1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(316, 280);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "0";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chBID3v2
            // 
            this.chBID3v2.AutoSize = true;
            this.chBID3v2.Location = new System.Drawing.Point(6, 29);
            this.chBID3v2.Name = "chBID3v2";
            this.chBID3v2.Size = new System.Drawing.Size(55, 17);
            this.chBID3v2.TabIndex = 1;
            this.chBID3v2.Text = "ID3v2";
            this.chBID3v2.UseVisualStyleBackColor = true;
            // 
            // chBID3v1
            // 
            this.chBID3v1.AutoSize = true;
            this.chBID3v1.Location = new System.Drawing.Point(6, 6);
            this.chBID3v1.Name = "chBID3v1";
            this.chBID3v1.Size = new System.Drawing.Size(55, 17);
            this.chBID3v1.TabIndex = 0;
            this.chBID3v1.Text = "ID3v1";
            this.chBID3v1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chBNoWarning);
            this.tabPage2.Controls.Add(this.chBConfirm);
            this.tabPage2.Controls.Add(this.chBSubDirs);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(316, 280);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "3";
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chBNoWarning
            // 
            this.chBNoWarning.AutoSize = true;
            this.chBNoWarning.Location = new System.Drawing.Point(6, 52);
            this.chBNoWarning.Name = "chBNoWarning";
            this.chBNoWarning.Size = new System.Drawing.Size(116, 17);
            this.chBNoWarning.TabIndex = 2;
            this.chBNoWarning.Text = "No warning at error";
            this.chBNoWarning.UseVisualStyleBackColor = true;
            // 
            // chBConfirm
            // 
            this.chBConfirm.AutoSize = true;
            this.chBConfirm.Location = new System.Drawing.Point(6, 29);
            this.chBConfirm.Name = "chBConfirm";
            this.chBConfirm.Size = new System.Drawing.Size(137, 17);
            this.chBConfirm.TabIndex = 1;
            this.chBConfirm.Text = "Confirm every operation";
            this.chBConfirm.UseVisualStyleBackColor = true;
            // 
            // chBSubDirs
            // 
            this.chBSubDirs.AutoSize = true;
            this.chBSubDirs.Location = new System.Drawing.Point(6, 6);
            this.chBSubDirs.Name = "chBSubDirs";
            this.chBSubDirs.Size = new System.Drawing.Size(129, 17);
            this.chBSubDirs.TabIndex = 0;
            this.chBSubDirs.Text = "Include subdirectories";
            this.chBSubDirs.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chBNewVerAtStart);
            this.tabPage3.Controls.Add(this.chBLastDirectory);
            this.tabPage3.Controls.Add(this.chBLastTab);
            this.tabPage3.Controls.Add(this.chBSaveAppWindowPos);
            this.tabPage3.Controls.Add(this.chBSaveAppWindowSize);
            this.tabPage3.Controls.Add(this.chBSpecialConfig);
            this.tabPage3.Controls.Add(this.chBRenameFeaturesConfig);
            this.tabPage3.Controls.Add(this.chBRenameConfig);
            this.tabPage3.Controls.Add(this.chBWriteFeaturesConfig);
            this.tabPage3.Controls.Add(this.chBWriteConfig);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(316, 280);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "1";
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chBNewVerAtStart
            // 
            this.chBNewVerAtStart.AutoSize = true;
            this.chBNewVerAtStart.Location = new System.Drawing.Point(6, 213);
            this.chBNewVerAtStart.Name = "chBNewVerAtStart";
            this.chBNewVerAtStart.Size = new System.Drawing.Size(179, 17);
            this.chBNewVerAtStart.TabIndex = 9;
            this.chBNewVerAtStart.Text = "Check for new version at startup";
            this.chBNewVerAtStart.UseVisualStyleBackColor = true;
            // 
            // chBLastDirectory
            // 
            this.chBLastDirectory.AutoSize = true;
            this.chBLastDirectory.Location = new System.Drawing.Point(6, 190);
            this.chBLastDirectory.Name = "chBLastDirectory";
            this.chBLastDirectory.Size = new System.Drawing.Size(165, 17);
            this.chBLastDirectory.TabIndex = 8;
            this.chBLastDirectory.Text = "Remember last used directory";
            this.chBLastDirectory.UseVisualStyleBackColor = true;
            // 
            // chBLastTab
            // 
            this.chBLastTab.AutoSize = true;
            this.chBLastTab.Location = new System.Drawing.Point(6, 167);
            this.chBLastTab.Name = "chBLastTab";
            this.chBLastTab.Size = new System.Drawing.Size(146, 17);
            this.chBLastTab.TabIndex = 7;
            this.chBLastTab.Text = "Remember last active tab";
            this.chBLastTab.UseVisualStyleBackColor = true;
            // 
            // chBSaveAppWindowPos
            // 
            this.chBSaveAppWindowPos.AutoSize = true;
            this.chBSaveAppWindowPos.Location = new System.Drawing.Point(6, 144);
            this.chBSaveAppWindowPos.Name = "chBSaveAppWindowPos";
            this.chBSaveAppWindowPos.Size = new System.Drawing.Size(159, 17);
            this.chBSaveAppWindowPos.TabIndex = 6;
            this.chBSaveAppWindowPos.Text = "Save main windows position";
            this.chBSaveAppWindowPos.UseVisualStyleBackColor = true;
            // 
            // chBSaveAppWindowSize
            // 
            this.chBSaveAppWindowSize.AutoSize = true;
            this.chBSaveAppWindowSize.Location = new System.Drawing.Point(6, 121);
            this.chBSaveAppWindowSize.Name = "chBSaveAppWindowSize";
            this.chBSaveAppWindowSize.Size = new System.Drawing.Size(136, 17);
            this.chBSaveAppWindowSize.TabIndex = 5;
            this.chBSaveAppWindowSize.Text = "Save main window size";
            this.chBSaveAppWindowSize.UseVisualStyleBackColor = true;
            // 
            // chBSpecialConfig
            // 
            this.chBSpecialConfig.AutoSize = true;
            this.chBSpecialConfig.Location = new System.Drawing.Point(6, 98);
            this.chBSpecialConfig.Name = "chBSpecialConfig";
            this.chBSpecialConfig.Size = new System.Drawing.Size(175, 17);
            this.chBSpecialConfig.TabIndex = 4;
            this.chBSpecialConfig.Text = "Save 'Special tab' configuration";
            this.chBSpecialConfig.UseVisualStyleBackColor = true;
            // 
            // chBRenameFeaturesConfig
            // 
            this.chBRenameFeaturesConfig.AutoSize = true;
            this.chBRenameFeaturesConfig.Location = new System.Drawing.Point(6, 75);
            this.chBRenameFeaturesConfig.Name = "chBRenameFeaturesConfig";
            this.chBRenameFeaturesConfig.Size = new System.Drawing.Size(211, 17);
            this.chBRenameFeaturesConfig.TabIndex = 3;
            this.chBRenameFeaturesConfig.Text = "Save 'Renaming features' configuration";
            this.chBRenameFeaturesConfig.UseVisualStyleBackColor = true;
            // 
            // chBRenameConfig
            // 
            this.chBRenameConfig.AutoSize = true;
            this.chBRenameConfig.Location = new System.Drawing.Point(6, 52);
            this.chBRenameConfig.Name = "chBRenameConfig";
            this.chBRenameConfig.Size = new System.Drawing.Size(188, 17);
            this.chBRenameConfig.TabIndex = 2;
            this.chBRenameConfig.Text = "Save 'Renaming tab' configuration";
            this.chBRenameConfig.UseVisualStyleBackColor = true;
            // 
            // chBWriteFeaturesConfig
            // 
            this.chBWriteFeaturesConfig.AutoSize = true;
            this.chBWriteFeaturesConfig.Location = new System.Drawing.Point(6, 29);
            this.chBWriteFeaturesConfig.Name = "chBWriteFeaturesConfig";
            this.chBWriteFeaturesConfig.Size = new System.Drawing.Size(196, 17);
            this.chBWriteFeaturesConfig.TabIndex = 1;
            this.chBWriteFeaturesConfig.Text = "Save 'Writing features' configuration";
            this.chBWriteFeaturesConfig.UseVisualStyleBackColor = true;
            // 
            // chBWriteConfig
            // 
            this.chBWriteConfig.AutoSize = true;
            this.chBWriteConfig.Location = new System.Drawing.Point(6, 6);
            this.chBWriteConfig.Name = "chBWriteConfig";
            this.chBWriteConfig.Size = new System.Drawing.Size(173, 17);
            this.chBWriteConfig.TabIndex = 0;
            this.chBWriteConfig.Text = "Save 'Writing tab' configuration";
            this.chBWriteConfig.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tbSpecChar9);
            this.tabPage4.Controls.Add(this.tbSpecChar8);
            this.tabPage4.Controls.Add(this.tbSpecChar7);
            this.tabPage4.Controls.Add(this.tbSpecChar6);
            this.tabPage4.Controls.Add(this.tbSpecChar5);
            this.tabPage4.Controls.Add(this.tbSpecChar4);
            this.tabPage4.Controls.Add(this.tbSpecChar3);
            this.tabPage4.Controls.Add(this.tbSpecChar2);
            this.tabPage4.Controls.Add(this.tbSpecChar1);
            this.tabPage4.Controls.Add(this.lblSpecChar9);
            this.tabPage4.Controls.Add(this.lblSpecChar8);
            this.tabPage4.Controls.Add(this.lblSpecChar7);
            this.tabPage4.Controls.Add(this.lblSpecChar6);
            this.tabPage4.Controls.Add(this.lblSpecChar5);
            this.tabPage4.Controls.Add(this.lblSpecChar4);
            this.tabPage4.Controls.Add(this.lblSpecChar3);
            this.tabPage4.Controls.Add(this.lblSpecChar2);
            this.tabPage4.Controls.Add(this.lblSpecChar1);
            this.tabPage4.Controls.Add(this.lblCharsFixing);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(316, 280);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "5";
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tbSpecChar9
            // 
            this.tbSpecChar9.Location = new System.Drawing.Point(176, 107);
            this.tbSpecChar9.MaxLength = 1;
            this.tbSpecChar9.Name = "tbSpecChar9";
            this.tbSpecChar9.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar9.TabIndex = 18;
            // 
            // tbSpecChar8
            // 
            this.tbSpecChar8.Location = new System.Drawing.Point(176, 81);
            this.tbSpecChar8.MaxLength = 1;
            this.tbSpecChar8.Name = "tbSpecChar8";
            this.tbSpecChar8.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar8.TabIndex = 17;
            // 
            // tbSpecChar7
            // 
            this.tbSpecChar7.Location = new System.Drawing.Point(176, 55);
            this.tbSpecChar7.MaxLength = 1;
            this.tbSpecChar7.Name = "tbSpecChar7";
            this.tbSpecChar7.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar7.TabIndex = 16;
            // 
            // tbSpecChar6
            // 
            this.tbSpecChar6.Location = new System.Drawing.Point(176, 28);
            this.tbSpecChar6.MaxLength = 1;
            this.tbSpecChar6.Name = "tbSpecChar6";
            this.tbSpecChar6.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar6.TabIndex = 15;
            // 
            // tbSpecChar5
            // 
            this.tbSpecChar5.Location = new System.Drawing.Point(47, 133);
            this.tbSpecChar5.MaxLength = 1;
            this.tbSpecChar5.Name = "tbSpecChar5";
            this.tbSpecChar5.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar5.TabIndex = 14;
            // 
            // tbSpecChar4
            // 
            this.tbSpecChar4.Location = new System.Drawing.Point(47, 107);
            this.tbSpecChar4.MaxLength = 1;
            this.tbSpecChar4.Name = "tbSpecChar4";
            this.tbSpecChar4.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar4.TabIndex = 13;
            // 
            // tbSpecChar3
            // 
            this.tbSpecChar3.Location = new System.Drawing.Point(47, 81);
            this.tbSpecChar3.MaxLength = 1;
            this.tbSpecChar3.Name = "tbSpecChar3";
            this.tbSpecChar3.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar3.TabIndex = 12;
            // 
            // tbSpecChar2
            // 
            this.tbSpecChar2.Location = new System.Drawing.Point(47, 55);
            this.tbSpecChar2.MaxLength = 1;
            this.tbSpecChar2.Name = "tbSpecChar2";
            this.tbSpecChar2.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar2.TabIndex = 11;
            // 
            // tbSpecChar1
            // 
            this.tbSpecChar1.Location = new System.Drawing.Point(47, 28);
            this.tbSpecChar1.MaxLength = 1;
            this.tbSpecChar1.Name = "tbSpecChar1";
            this.tbSpecChar1.Size = new System.Drawing.Size(20, 20);
            this.tbSpecChar1.TabIndex = 10;
            // 
            // lblSpecChar9
            // 
            this.lblSpecChar9.AutoSize = true;
            this.lblSpecChar9.Location = new System.Drawing.Point(135, 110);
            this.lblSpecChar9.Name = "lblSpecChar9";
            this.lblSpecChar9.Size = new System.Drawing.Size(21, 13);
            this.lblSpecChar9.TabIndex = 9;
            this.lblSpecChar9.Text = "| ->";
            // 
            // lblSpecChar8
            // 
            this.lblSpecChar8.AutoSize = true;
            this.lblSpecChar8.Location = new System.Drawing.Point(135, 84);
            this.lblSpecChar8.Name = "lblSpecChar8";
            this.lblSpecChar8.Size = new System.Drawing.Size(25, 13);
            this.lblSpecChar8.TabIndex = 8;
            this.lblSpecChar8.Text = "> ->";
            // 
            // lblSpecChar7
            // 
            this.lblSpecChar7.AutoSize = true;
            this.lblSpecChar7.Location = new System.Drawing.Point(135, 58);
            this.lblSpecChar7.Name = "lblSpecChar7";
            this.lblSpecChar7.Size = new System.Drawing.Size(25, 13);
            this.lblSpecChar7.TabIndex = 7;
            this.lblSpecChar7.Text = "< ->";
            // 
            // lblSpecChar6
            // 
            this.lblSpecChar6.AutoSize = true;
            this.lblSpecChar6.Location = new System.Drawing.Point(135, 31);
            this.lblSpecChar6.Name = "lblSpecChar6";
            this.lblSpecChar6.Size = new System.Drawing.Size(24, 13);
            this.lblSpecChar6.TabIndex = 6;
            this.lblSpecChar6.Text = "\" ->";
            // 
            // lblSpecChar5
            // 
            this.lblSpecChar5.AutoSize = true;
            this.lblSpecChar5.Location = new System.Drawing.Point(6, 136);
            this.lblSpecChar5.Name = "lblSpecChar5";
            this.lblSpecChar5.Size = new System.Drawing.Size(25, 13);
            this.lblSpecChar5.TabIndex = 5;
            this.lblSpecChar5.Text = "? ->";
            // 
            // lblSpecChar4
            // 
            this.lblSpecChar4.AutoSize = true;
            this.lblSpecChar4.Location = new System.Drawing.Point(6, 110);
            this.lblSpecChar4.Name = "lblSpecChar4";
            this.lblSpecChar4.Size = new System.Drawing.Size(23, 13);
            this.lblSpecChar4.TabIndex = 4;
            this.lblSpecChar4.Text = "* ->";
            // 
            // lblSpecChar3
            // 
            this.lblSpecChar3.AutoSize = true;
            this.lblSpecChar3.Location = new System.Drawing.Point(6, 84);
            this.lblSpecChar3.Name = "lblSpecChar3";
            this.lblSpecChar3.Size = new System.Drawing.Size(22, 13);
            this.lblSpecChar3.TabIndex = 3;
            this.lblSpecChar3.Text = ": ->";
            // 
            // lblSpecChar2
            // 
            this.lblSpecChar2.AutoSize = true;
            this.lblSpecChar2.Location = new System.Drawing.Point(6, 58);
            this.lblSpecChar2.Name = "lblSpecChar2";
            this.lblSpecChar2.Size = new System.Drawing.Size(24, 13);
            this.lblSpecChar2.TabIndex = 2;
            this.lblSpecChar2.Text = "/ ->";
            // 
            // lblSpecChar1
            // 
            this.lblSpecChar1.AutoSize = true;
            this.lblSpecChar1.Location = new System.Drawing.Point(6, 31);
            this.lblSpecChar1.Name = "lblSpecChar1";
            this.lblSpecChar1.Size = new System.Drawing.Size(24, 13);
            this.lblSpecChar1.TabIndex = 1;
            this.lblSpecChar1.Text = "\\ ->";
            // 
            // lblCharsFixing
            // 
            this.lblCharsFixing.AutoSize = true;
            this.lblCharsFixing.Location = new System.Drawing.Point(6, 3);
            this.lblCharsFixing.Name = "lblCharsFixing";
            this.lblCharsFixing.Size = new System.Drawing.Size(279, 13);
            this.lblCharsFixing.TabIndex = 0;
            this.lblCharsFixing.Text = "Select char which will be used for replacing special chars.";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.chBRightClickFolder);
            this.tabPage5.Controls.Add(this.chBRightClickFile);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(316, 280);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Tag = "6";
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // chBRightClickFolder
            // 
            this.chBRightClickFolder.AutoSize = true;
            this.chBRightClickFolder.Location = new System.Drawing.Point(6, 29);
            this.chBRightClickFolder.Name = "chBRightClickFolder";
            this.chBRightClickFolder.Size = new System.Drawing.Size(76, 17);
            this.chBRightClickFolder.TabIndex = 1;
            this.chBRightClickFolder.Text = "... to folder";
            this.chBRightClickFolder.UseVisualStyleBackColor = true;
            // 
            // chBRightClickFile
            // 
            this.chBRightClickFile.AutoSize = true;
            this.chBRightClickFile.Location = new System.Drawing.Point(6, 6);
            this.chBRightClickFile.Name = "chBRightClickFile";
            this.chBRightClickFile.Size = new System.Drawing.Size(77, 17);
            this.chBRightClickFile.TabIndex = 0;
            this.chBRightClickFile.Text = "... to *.mp3";
            this.chBRightClickFile.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblFreeDBServer);
            this.tabPage6.Controls.Add(this.cbFreeDBServers);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(316, 280);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Tag = "7";
            this.tabPage6.Text = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblFreeDBServer
            // 
            this.lblFreeDBServer.AutoSize = true;
            this.lblFreeDBServer.Location = new System.Drawing.Point(6, 3);
            this.lblFreeDBServer.Name = "lblFreeDBServer";
            this.lblFreeDBServer.Size = new System.Drawing.Size(301, 13);
            this.lblFreeDBServer.TabIndex = 1;
            this.lblFreeDBServer.Text = "Select the FreeDB server that's closest to you (or use random):";
            // 
            // cbFreeDBServers
            // 
            this.cbFreeDBServers.FormattingEnabled = true;
            this.cbFreeDBServers.Items.AddRange(new object[] {
            "freedb.freedb.org (Random freedb server)",
            "at.freedb.org (Vienna, Austria)",
            "au.freedb.org (Sydney, Australia)",
            "ca.freedb.org (Winnipeg, Manitoba, Canada)",
            "ca2.freedb.org (Montreal, Quebec, Canada)",
            "de2.freedb.org (Berlin, Germany)",
            "es.freedb.org (Madrid, Spain)",
            "fi.freedb.org (Tampere, Finland)",
            "ru.freedb.org (Saint-Petersburg, Russia)",
            "uk.freedb.org (London, UK)",
            "us.freedb.org (San Jose, California, USA)",
            "jp2.freedb.org (Tokyo, Japan)"});
            this.cbFreeDBServers.Location = new System.Drawing.Point(9, 19);
            this.cbFreeDBServers.Name = "cbFreeDBServers";
            this.cbFreeDBServers.Size = new System.Drawing.Size(301, 21);
            this.cbFreeDBServers.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(429, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(348, 302);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(180, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 11);
            this.panel1.TabIndex = 4;
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(516, 337);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PreferencesForm";
            this.Load += new System.EventHandler(this.PreferencesForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chBID3v2;
        private System.Windows.Forms.CheckBox chBID3v1;
        private System.Windows.Forms.CheckBox chBNoWarning;
        private System.Windows.Forms.CheckBox chBConfirm;
        private System.Windows.Forms.CheckBox chBSubDirs;
        private System.Windows.Forms.CheckBox chBNewVerAtStart;
        private System.Windows.Forms.CheckBox chBLastDirectory;
        private System.Windows.Forms.CheckBox chBLastTab;
        private System.Windows.Forms.CheckBox chBSaveAppWindowPos;
        private System.Windows.Forms.CheckBox chBSaveAppWindowSize;
        private System.Windows.Forms.CheckBox chBSpecialConfig;
        private System.Windows.Forms.CheckBox chBRenameFeaturesConfig;
        private System.Windows.Forms.CheckBox chBRenameConfig;
        private System.Windows.Forms.CheckBox chBWriteFeaturesConfig;
        private System.Windows.Forms.CheckBox chBWriteConfig;
        private System.Windows.Forms.Label lblCharsFixing;
        private System.Windows.Forms.TextBox tbSpecChar9;
        private System.Windows.Forms.TextBox tbSpecChar8;
        private System.Windows.Forms.TextBox tbSpecChar7;
        private System.Windows.Forms.TextBox tbSpecChar6;
        private System.Windows.Forms.TextBox tbSpecChar5;
        private System.Windows.Forms.TextBox tbSpecChar4;
        private System.Windows.Forms.TextBox tbSpecChar3;
        private System.Windows.Forms.TextBox tbSpecChar2;
        private System.Windows.Forms.TextBox tbSpecChar1;
        private System.Windows.Forms.Label lblSpecChar9;
        private System.Windows.Forms.Label lblSpecChar8;
        private System.Windows.Forms.Label lblSpecChar7;
        private System.Windows.Forms.Label lblSpecChar6;
        private System.Windows.Forms.Label lblSpecChar5;
        private System.Windows.Forms.Label lblSpecChar4;
        private System.Windows.Forms.Label lblSpecChar3;
        private System.Windows.Forms.Label lblSpecChar2;
        private System.Windows.Forms.Label lblSpecChar1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckBox chBRightClickFolder;
        private System.Windows.Forms.CheckBox chBRightClickFile;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ComboBox cbFreeDBServers;
        private System.Windows.Forms.Label lblFreeDBServer;
        private System.Windows.Forms.Panel panel1;
    }
}
