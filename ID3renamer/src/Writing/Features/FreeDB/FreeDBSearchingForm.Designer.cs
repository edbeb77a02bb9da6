namespace ID3renamer.Writing.Features.FreeDB
{
    partial class FreeDBSearchingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreeDBSearchingForm));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnViewAlbumInfo = new System.Windows.Forms.Button();
            this.formHeading1 = new ID3renamer.Controls.FormHeading();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 71);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(553, 169);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Artist / Album";
            this.columnHeader1.Width = 460;
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnContinue.Location = new System.Drawing.Point(12, 246);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnViewAlbumInfo
            // 
            this.btnViewAlbumInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewAlbumInfo.Location = new System.Drawing.Point(93, 246);
            this.btnViewAlbumInfo.Name = "btnViewAlbumInfo";
            this.btnViewAlbumInfo.Size = new System.Drawing.Size(93, 23);
            this.btnViewAlbumInfo.TabIndex = 3;
            this.btnViewAlbumInfo.Text = "View album info";
            this.btnViewAlbumInfo.UseVisualStyleBackColor = true;
            this.btnViewAlbumInfo.Click += new System.EventHandler(this.btnViewAlbumInfo_Click);
            // 
            // formHeading1
            // 
            this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.formHeading1.ContentText = "FreeDB searching";
            this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeading1.HeadingText = "FreeDB searching";
            this.formHeading1.Location = new System.Drawing.Point(0, 0);
            this.formHeading1.Name = "formHeading1";
            this.formHeading1.Size = new System.Drawing.Size(577, 65);
            this.formHeading1.TabIndex = 0;
            // 
            // FreeDBSearchingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 281);
            this.Controls.Add(this.btnViewAlbumInfo);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.formHeading1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FreeDBSearchingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FreeDB searching";
            this.Shown += new System.EventHandler(this.FreeDBSearching_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private ID3renamer.Controls.FormHeading formHeading1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnViewAlbumInfo;
    }
}
