/*
 * Small progress window shown over another form while a long operation runs. Begin disables the
 * creator and centres this window on it. SetPosition posts progress and pumps pending messages, so
 * repaints and the title animation keep going during work on the UI thread. End closes the window
 * and re-enables the creator. The user cannot close it, because FormClosing is cancelled until End
 * allows it.
 */
using System;
using System.Windows.Forms;

namespace ID3renamer.ProcessingDialog
{
    /// <summary>
    /// Form dialog that display status of some operation
    /// </summary>
    public partial class ProcessingForm : Form, IProcessingDialog
    {

        /// <summary>
        /// End delegate
        /// </summary>
        private delegate void EndInvoker();

        /// <summary>
        /// Set position delegate
        /// </summary>
        private delegate void SetPositonInvoker(int value);

        /// <summary>
        /// Number of dots
        /// </summary>
        int dotting = 0;

        /// <summary>
        /// Number of maximum dots
        /// </summary>
        private const int MaxDots = 20;

        /// <summary>
        /// Can be closed?
        /// </summary>
        bool _canClose;

        /// <summary>
        /// Form that created this window
        /// </summary>
        Form _creator;

        /// <summary>
        /// Creates new instance of ProcessingBox
        /// </summary>
        /// <param name="creator">Form that created this window</param>
        public ProcessingForm(Form creator)
        {
            InitializeComponent();
            _canClose = false;
            _creator = creator;
        }

        #region Begin And End
        public void Begin()
        {
            //disable creator window
            _creator.Enabled = false;

            //center on creator
            Left = _creator.Left + _creator.Width / 2 - Width / 2;
            // Example: a creator with Left 100 and Width 600, and this window 300 wide, gives Left
            // = 100 + 300 - 150 = 250.
            Top = _creator.Top + _creator.Height / 2 - Height / 2;

            //show process window
            Show();
        }

        /// <summary>
        /// Enable creator window
        /// </summary>
        private void EnableCreator()
        {
            _creator.Enabled = true;
            _creator.Focus();
        }

        /// <summary>
        /// Finish process and enable creator window
        /// </summary>
        private void DoEnd()
        {
            _canClose = true;
            Close();
        }

        /// <summary>
        /// Finish process and enable creator window
        /// </summary>
        public void End()
        {
            // Closing comes first and runs through Invoke on this form's thread; only then is the
            // creator re-enabled and focused on its own thread.
            Invoke(new EndInvoker(DoEnd));

            _creator.Invoke(new EndInvoker(EnableCreator));
        }
        #endregion Begin And End

        #region Progress
        private void DoSetPosition(int value)
        {
            progressBar1.Value = value;

        }
        
        /// <summary>
        /// Set progress of process
        /// </summary>
        /// <param name="value">Progress</param>
        public void SetPosition(int value)
        {
            // BeginInvoke queues the update without waiting. The value must fit the bar's default
            // 0 to 100 range, which the callers' i * 100 / count keeps to.
            BeginInvoke(new SetPositonInvoker(DoSetPosition), new object[] { value });

            FixProcess();
        }
        #endregion Progress

        #region Help fuctions
        /// <summary>
        /// Fill the string to position with one char and other chars fil with second char
        /// </summary>
        /// <param name="A1">Fill first char</param>
        /// <param name="A2">Fill second char</param>
        /// <param name="i">Length of string</param>
        /// <param name="delim">Position of second char</param>
        /// <returns>Created sting</returns>
        private string Fill(char A1, char A2, int i, int delim)
        {
            // Builds i + 1 characters of A1 with one A2. For delim up to i, the A2 sits at index
            // delim; above i, it sits at index 2i - delim. With i = 20, delim 20 puts the dot at
            // index 20 and delim 21 at index 19, so the dot sweeps right and then back.
            string s = "";

            if (delim > i)
            {
                delim = delim - i;
                for (int j = 0; j < i + 1; j++)
                {
                    if (j == delim)
                        s = A2 + s;
                    else
                        s = A1 + s;
                }
            }
            else
            {
                for (int j = 0; j < i + 1; j++)
                {
                    if (j == delim)
                        s += A2;
                    else
                        s += A1;
                }
            }

            return s;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Text = Fill(' ', '.', MaxDots, dotting + 1);
            // dotting runs from 0 to 39, so delim goes from 1 to 40 and the dot makes one full
            // sweep there and back every 40 ticks.
            dotting = (dotting + 1) % (MaxDots * 2);
            FixProcess();
        }

        private void ProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = (!_canClose);            
        }

        /// <summary>
        /// Give window the focus, process other messages
        /// </summary>
        private void FixProcess()
        {
            Focus();
            // DoEvents processes queued messages, including posted progress updates and timer
            // ticks, while the caller keeps the thread busy.
            Application.DoEvents();
        }

        #endregion Help fuctions
    }
}
