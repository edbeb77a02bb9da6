/*
 * Declares the playlist format flags and the sort orders that choose each item's key.
 */
#region USINGS

using System;

#endregion

namespace ID3renamer.Special
{
	[Flags]
	internal enum M3UPlaylistType
	{
		Simple = 0x1,
		Extended = 0x2
	}

	internal enum M3UPlaylistSort
	{
		Alphabetical = 0,
		Track = 1,
		Title = 2,
		AlbumTitle = 3,
		DiscTrack = 4
	}

}
