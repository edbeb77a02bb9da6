/*
 * Base for background jobs that report to a processing dialog. Building one opens the dialog,
 * Execute does the work and must end with Finish to close it, and SetProgressValue forwards
 * progress in between.
 */
using ID3renamer.ProcessingDialog;

namespace ID3renamer
{
    public abstract class BaseWorkingThread : IWorkingThread
    {
        IProcessingDialog _dialog;

        /// <summary>
        /// Must call Finish() at the end of the method overriden to finish the thread running, else the thread won't finish forever and might cause trouble (GUI freeze).
        /// </summary>
        public abstract void Execute();

        protected BaseWorkingThread(IProcessingDialog dialog)
        {
            _dialog = dialog;
            // The dialog starts as soon as the job is constructed, before Execute runs.
            _dialog.Begin();
        }

        protected void Finish()
        {
            _dialog.End();
        }

        /// <summary>
        /// Sets progress in the IProcessingDialog.
        /// </summary>
        /// <param name="value">progress count(percentage)</param>
        protected void SetProgressValue(int value)
        {
            _dialog.SetPosition(value);
        }
    }
}
