/*
 * Declares Execute, the single method through which a job's work is run.
 */
namespace ID3renamer
{
	internal interface IWorkingThread
	{
		void Execute();
	}
}
