/*
 * A user control that heads a dialog: HeadingText in bold over ContentText, both drawn on the
 * control's own back colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    public class FormHeading : UserControl
    {
        private Label lblHeading;
        private Label lblContent;

        public FormHeading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds lblContent before lblHeading because WinForms docks the last-added control first,
        /// so the Top heading takes its 24 pixels and the Fill label gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeading = new Label();
            this.lblContent = new Label();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = DockStyle.Top;
            this.lblHeading.Font = new Font(this.Font, FontStyle.Bold);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Padding = new Padding(8, 6, 8, 0);
            this.lblHeading.Size = new Size(150, 24);
            // 
            // lblContent
            // 
            this.lblContent.Dock = DockStyle.Fill;
            this.lblContent.Name = "lblContent";
            this.lblContent.Padding = new Padding(16, 2, 8, 0);
            // 
            // FormHeading
            // 
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblHeading);
            this.Name = "FormHeading";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads and writes go straight to the label, with no copy kept in the control.
        /// </summary>
        public string HeadingText
        {
            get { return lblHeading.Text; }
            set { lblHeading.Text = value; }
        }

        public string ContentText
        {
            get { return lblContent.Text; }
            set { lblContent.Text = value; }
        }
    }
}
