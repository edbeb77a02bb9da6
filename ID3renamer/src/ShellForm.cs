/*
 * Tool window kept docked to the left of the main form. It hosts a folder tree and remembers the
 * folder last chosen in it. The tree is built only when the form is first shown, and every move
 * snaps the window back beside its parent. Closing is always cancelled, so the window stays alive
 * with the application. Callers read SelectedDirectories, which holds at most one path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ID3renamer
{
    public class ShellForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        System.Windows.Forms.Form _parent;
        List<string> _selectedDirectories;

        /// <summary>
        /// Null until the form is first shown and InitializeShell runs.
        /// </summary>
        JFolderTree.cSysTreeView _shell = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(292, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // ShellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShellForm";
            this.ShowInTaskbar = false;
            this.Text = "ID3 renamer";
            this.Shown += new System.EventHandler(this.ShellForm_Shown);
            this.Move += new System.EventHandler(this.ShellForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShellForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public ShellForm(Form parent)
        {
            InitializeComponent();
            _parent = parent;
            _selectedDirectories = new List<string>();
        }

        public void AlignToMain()
        {
            // The right edge meets the parent's left edge: with the parent at Left 500 and this
            // window 292 wide, this window goes to Left 208. Top and height copy the parent's.
            this.Left = _parent.Left - this.Width;
            this.Top = _parent.Top;
            this.Height = _parent.Height;
            this.BringToFront();
            // The parent is raised last so it ends up in front of this window.
            _parent.BringToFront();
        }

        void InitializeShell()
        {
            _shell = new JFolderTree.cSysTreeView();
            _shell.Parent = this;
            _shell.OnPathChanged += new JFolderTree.cSysTreeView.PathChanged(_shell_OnPathChanged);
            _shell.Dock = DockStyle.Fill;
            _shell.Show();
            this.Controls.Add(_shell);
            _shell.BringToFront();

            // Expands the first root node so the tree shows its top level straight away.
            _shell.Nodes[0].Expand();

        }

        void _shell_OnPathChanged(object sender, string NewPath)
        {
            // Clearing before adding keeps exactly one path in the list, the newest.
            _selectedDirectories.Clear();
            _selectedDirectories.Add(NewPath);
        }

        private void ShellForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user cannot close it; it goes away with the application or when Windows ends.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
        }

        private void ShellForm_Move(object sender, EventArgs e)
        {
            // Any attempt to drag the window is undone at once, because AlignToMain resets Left
            // and Top.
            AlignToMain();
        }

        public List<string> SelectedDirectories
        {
            get { return _selectedDirectories; }
        }

        public bool IsAnyDirectorySelected { get { return _selectedDirectories.Count > 0; } }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            _shell.CurrentPath = @"C:\Users\SampleUser\Documents\devel\delphi\RENAMER_copy\a - a - _sample\artist - album (2007)";
        }

        private void ShellForm_Shown(object sender, EventArgs e)
        {
            InitializeShell();
        }

        
    }
}
