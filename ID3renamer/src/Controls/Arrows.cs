/*
 * A user control built around one horizontal scroll bar. A context menu set on the control is
 * copied to the bar and shown at the pointer whenever the bar's mouse capture changes.
 */
using System;
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    // This is user defined control, not based on windows control.
    // It does not allow to resize (this function is not finished)
    public partial class Arrow : UserControl
    {
        public Arrow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every menu change, so the bar always carries the current menu, even when it is
        /// null.
        /// </summary>
        private void Arrow_ContextMenuStripChanged(object sender, EventArgs e)
        {
            // it has to propagate the menu to the hidden hScrollBar
            hScrollBar1.ContextMenuStrip = this.ContextMenuStrip;
        }

        private void hScrollBar1_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (this.ContextMenuStrip != null)
            {
                // It will be displayed at current position of mouse cursor
                this.ContextMenuStrip.Show(Control.MousePosition);
            }
        }
    }
}
