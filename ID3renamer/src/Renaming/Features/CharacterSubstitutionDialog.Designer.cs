using System;
using System.Drawing;
using System.Windows.Forms;
using ID3renamer.Controls;

namespace ID3renamer.Renaming.Features
{
    partial class CharacterSubstitutionDialog : Form
    {
        private FormHeading formHeading1;
        private TextBox tbFrom;
        private TextBox tbTo;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.tbTo = new System.Windows.Forms.TextBox();
            this.formHeading1 = new ID3renamer.Controls.FormHeading();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(48, 123);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(151, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tbFrom
            // 
            this.tbFrom.Location = new System.Drawing.Point(48, 71);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.Size = new System.Drawing.Size(178, 20);
            this.tbFrom.TabIndex = 3;
            this.tbFrom.TextChanged += new System.EventHandler(this.tbFrom_TextChanged);
            // 
            // tbTo
            // 
            this.tbTo.Location = new System.Drawing.Point(48, 97);
            this.tbTo.Name = "tbTo";
            this.tbTo.Size = new System.Drawing.Size(178, 20);
            this.tbTo.TabIndex = 4;
            this.tbTo.TextChanged += new System.EventHandler(this.tbFrom_TextChanged);
            // 
            // formHeading1
            // 
            this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.formHeading1.ContentText = "Type characters for substitution. Every character will be replaced with another.";
            this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeading1.HeadingText = "Character substitution";
            this.formHeading1.Location = new System.Drawing.Point(0, 0);
            this.formHeading1.Name = "formHeading1";
            this.formHeading1.Size = new System.Drawing.Size(292, 65);
            this.formHeading1.TabIndex = 2;
            // 
            // CharacterSubstitutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 156);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.tbFrom);
            this.Controls.Add(this.formHeading1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterSubstitutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Character substitution";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public string StringFrom
        {
            get
            {
                return this.tbFrom.Text;
            }
        }

        public string StringTo
        {
            get
            {
                return tbTo.Text;
            }
        }
        
    }
}
