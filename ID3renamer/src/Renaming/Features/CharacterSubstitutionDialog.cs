/*
 * Dialog that collects the from and to strings for character substitution.
 */
using System;
using System.Windows.Forms;
using ID3renamer.Controls;

namespace ID3renamer.Renaming.Features
{
    public partial class CharacterSubstitutionDialog : Form
    {
        public CharacterSubstitutionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to both boxes; OK needs both non-empty and from at least as long as to, so "ab"
        /// with "xyz" stays disabled.
        /// </summary>
        private void tbFrom_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = (this.tbFrom.Text != string.Empty) && (this.tbTo.Text != string.Empty) && (!(tbFrom.Text.Length < tbTo.Text.Length));
        }
    }
}
