namespace ID3renamer.Writing.Features
{
	/// <summary>
	/// Specifies directions for the tag synchronizing.
	/// </summary>
	public enum TagSynchronizingDirection
	{
		/// <summary>
		/// ID3v1 ---> ID3v2
		/// </summary>
		From1To2,
		/// <summary>
		/// ID3v1 <--- ID3v2
		/// </summary>
		From2To1
	}
}
