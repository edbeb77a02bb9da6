namespace ID3renamer.ProcessingDialog
{
	public interface IProcessingDialog
	{
		/// <summary>
		/// Starts drawing Processing Dialog.
		/// </summary>
		void Begin();
		/// <summary>
		/// Closes Processing Dialog and release resources.
		/// </summary>
		void End();
		/// <summary>
		/// Sets current position of processing progress bar.
		/// </summary>
		/// <param name="value"></param>
		void SetPosition(int value);
	}
}
