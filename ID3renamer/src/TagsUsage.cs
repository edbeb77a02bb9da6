#region USINGS

using System;

#endregion

namespace ID3renamer
{
	[Flags]
	public enum TagsUsage
	{
		/// <summary>
		/// Uses ID3v1 tags.
		/// </summary>
		ID3v1 = 0x1,
		/// <summary>
		/// Uses ID3v2 tags.
		/// </summary>
		ID3v2 = 0x2
	}
}
