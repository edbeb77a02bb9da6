using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ID3renamer.Configuration;

namespace ID3renamer
{
    /// <summary>
    /// A form to display user preferences.
    /// </summary>
    public partial class PreferencesForm : Form
    {
        // List of FreeDB server host names, in the same order as the items of the
        // server combo box.
        private List<string> _freeDBServers;

        /// <summary>
        /// Initializes a new instance of the PreferencesForm class.
        /// </summary>
        public PreferencesForm()
        {
            InitializeComponent();

            _freeDBServers = new List<string>(12);
            _freeDBServers.Add("freedb.freedb.org");
            _freeDBServers.Add("at.freedb.org");
            _freeDBServers.Add("au.freedb.org");
            _freeDBServers.Add("ca.freedb.org");
            _freeDBServers.Add("ca2.freedb.org");
            _freeDBServers.Add("de2.freedb.org");
            _freeDBServers.Add("es.freedb.org");
            _freeDBServers.Add("fi.freedb.org");
            _freeDBServers.Add("ru.freedb.org");
            _freeDBServers.Add("uk.freedb.org");
            _freeDBServers.Add("us.freedb.org");
            _freeDBServers.Add("jp2.freedb.org");
        }

        /// <summary>
        /// Load event handler. Expand the tree view. Load the preferences.
        /// </summary>
        private void PreferencesForm_Load(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
            LoadConfig();
        }

        /// <summary>
        /// Opens the user preferences (app.config) and loads it into the form.
        /// </summary>
        private void LoadConfig()
        {
            // ID3/Tag handling tab 
            chBID3v1.Checked = UserConfig.Default.ID3v1;
            chBID3v2.Checked = UserConfig.Default.ID3v2;

            // Behaviour tab
            chBSubDirs.Checked = UserConfig.Default.SubDirs;
            chBConfirm.Checked = UserConfig.Default.Confirm;
            chBNoWarning.Checked = UserConfig.Default.NoWarning;

            // General settings tab
            chBWriteConfig.Checked = UserConfig.Default.WriteConfig;
            chBWriteFeaturesConfig.Checked = UserConfig.Default.WriteFeaturesConfig;
            chBRenameConfig.Checked = UserConfig.Default.RenameConfig;
            chBRenameFeaturesConfig.Checked = UserConfig.Default.RenameFeaturesConfig;
            chBSpecialConfig.Checked = UserConfig.Default.SpecialConfig;
            chBSaveAppWindowPos.Checked = UserConfig.Default.SaveAppWindowPos;
            chBSaveAppWindowSize.Checked = UserConfig.Default.SaveAppWindowSize;
            chBLastTab.Checked = UserConfig.Default.LastTab;
            chBLastDirectory.Checked = UserConfig.Default.LastDirectories;
            chBNewVerAtStart.Checked = UserConfig.Default.NewVerAtStart;

            // Special Char fixing
            tbSpecChar1.Text = UserConfig.Default.SpecialChar1;
            tbSpecChar2.Text = UserConfig.Default.SpecialChar2;
            tbSpecChar3.Text = UserConfig.Default.SpecialChar3;
            tbSpecChar4.Text = UserConfig.Default.SpecialChar4;
            tbSpecChar5.Text = UserConfig.Default.SpecialChar5;
            tbSpecChar6.Text = UserConfig.Default.SpecialChar6;
            tbSpecChar7.Text = UserConfig.Default.SpecialChar7;
            tbSpecChar8.Text = UserConfig.Default.SpecialChar8;
            tbSpecChar9.Text = UserConfig.Default.SpecialChar9;

            // Shell integration
            chBRightClickFile.Checked = UserConfig.Default.RightClickFile;
            chBRightClickFolder.Checked = UserConfig.Default.RightClickFolder;

            // Freedb
            cbFreeDBServers.SelectedIndex = 
                _freeDBServers.IndexOf(UserConfig.Default.FreeDBServer);
        }

        /// <summary>
        /// Checks which option is selected in the tree view and display tab page
        /// of the selected option.
        /// </summary>
        /// <param name="sender">TreeView1</param>
        /// <param name="e">TreeViewEventArgs</param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Checks which option is selected
            foreach (TabPage TabP in tabControl1.TabPages)
            {
                if (Convert.ToInt32(TabP.Tag) == Convert.ToInt32(e.Node.Tag))
                {
                    tabControl1.SelectedTab = TabP;
                    return;
                }
            }

            // Dummy option selected, select next visible
            treeView1.SelectedNode = treeView1.SelectedNode.NextVisibleNode;
        }

        /// <summary>
        /// Button cancel clicked, close without any change.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Button save clicked, apply all changes and close window.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Gather new preferences from the form elements and save it to the config
            // file
            PopulateConfig();
            UserConfig.Default.Save();
            Close();
        }

        /// <summary>
        /// Applies user preferences to the config (in memory, not file).
        /// </summary>
        private void PopulateConfig()
        {
            // ID3/Tag handling tab 
            UserConfig.Default.ID3v1 = chBID3v1.Checked;
            UserConfig.Default.ID3v2 = chBID3v2.Checked;

            // Behaviour tab
            UserConfig.Default.SubDirs = chBSubDirs.Checked;
            UserConfig.Default.Confirm = chBConfirm.Checked;
            UserConfig.Default.NoWarning = chBNoWarning.Checked;

            // General settings tab
            UserConfig.Default.WriteConfig = chBWriteConfig.Checked;
            UserConfig.Default.WriteFeaturesConfig = chBWriteFeaturesConfig.Checked;
            UserConfig.Default.RenameConfig = chBRenameConfig.Checked;
            UserConfig.Default.RenameFeaturesConfig = chBRenameFeaturesConfig.Checked;
            UserConfig.Default.SpecialConfig = chBSpecialConfig.Checked;
            UserConfig.Default.SaveAppWindowPos = chBSaveAppWindowPos.Checked;
            UserConfig.Default.SaveAppWindowSize = chBSaveAppWindowSize.Checked;
            UserConfig.Default.LastTab = chBLastTab.Checked;
            UserConfig.Default.LastDirectories = chBLastDirectory.Checked;
            UserConfig.Default.NewVerAtStart = chBNewVerAtStart.Checked;

            // Special Char fixing
            UserConfig.Default.SpecialChar1 = tbSpecChar1.Text;
            UserConfig.Default.SpecialChar2 = tbSpecChar2.Text;
            UserConfig.Default.SpecialChar3 = tbSpecChar3.Text;
            UserConfig.Default.SpecialChar4 = tbSpecChar4.Text;
            UserConfig.Default.SpecialChar5 = tbSpecChar5.Text;
            UserConfig.Default.SpecialChar6 = tbSpecChar6.Text;
            UserConfig.Default.SpecialChar7 = tbSpecChar7.Text;
            UserConfig.Default.SpecialChar8 = tbSpecChar8.Text;
            UserConfig.Default.SpecialChar9 = tbSpecChar9.Text;

            // Shell integration
            UserConfig.Default.RightClickFile = chBRightClickFile.Checked;
            UserConfig.Default.RightClickFolder = chBRightClickFolder.Checked;

            // Freedb
            if (cbFreeDBServers.SelectedIndex >= 0)
                UserConfig.Default.FreeDBServer = _freeDBServers[cbFreeDBServers.SelectedIndex];
        }
    }
}
