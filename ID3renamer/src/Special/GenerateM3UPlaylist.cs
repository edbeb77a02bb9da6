/*
 * Builds an M3U playlist from the files found in one folder, optionally including its subfolders.
 * Execute fills the progress range in two halves. First it reads each file and takes artist and
 * title from ID3v2 when that flag is set and the tag exists, otherwise from ID3v1, and builds a
 * sort key for the chosen order. Then it sorts the items by key, writes the optional extended
 * header and the entry lines, and saves the text, overwriting the output file. Finish is reached
 * on every path, even when an exception escapes.
 */
#region USINGS

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ID3renamer.ProcessingDialog;
using ID3renamer.TagClasses;

#endregion

namespace ID3renamer.Special
{
	internal class GenerateM3UPlaylist : BaseWorkingThread
	{
		#region FIELDS
		private string _outputFile;
		/// <summary>
		/// Besides being searched, its length is cut from each file name when full paths are off.
		/// </summary>
		private string _directory;
		/// <summary>
		/// Flag set; for each file ID3v2 is tried before ID3v1.
		/// </summary>
		private TagsUsage _tags;
		private M3UPlaylistOptions _playlistOptions;
		private bool _subDirectories;
		private bool _ignoreErrors;
		#endregion

		#region CONSTRUCTORS
		public GenerateM3UPlaylist(IProcessingDialog dialog,string outputFile, string directory, TagsUsage Tags, M3UPlaylistOptions playlistOptions, bool subDirectories, bool ignoreErrors) : base(dialog)
		{
			_outputFile = outputFile;
			_directory = directory;
			_tags = Tags;
			_playlistOptions = playlistOptions;
			_subDirectories = subDirectories;
			_ignoreErrors = ignoreErrors;
		}
		#endregion


		public override void Execute()
		{
			try
			{
				int progress = 0;
				MP3File mp3File = new MP3File();

				// get files
				string[] filesNames = MyIO.GetFiles(_directory, _subDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

				List<M3UPlaylistItem> items = new List<M3UPlaylistItem>(filesNames.Length);

				int disc; 
				int track;
				foreach (string fileName in filesNames)
				{
					progress++;
					// The first loop fills 0 to 50; with 4 files, the second file gives 2*100/4/2
					// = 25.
					SetProgressValue(progress * 100 / filesNames.Length / 2);

					try
					{
						// A failed read throws so the catch below handles it; a file with neither
						// usable tag adds no item and is skipped without a message.
						if (!mp3File.ReadFromFile(fileName))
						{
							throw new ReadingFileException("Could not read the file.");
						}

						if (((_tags & TagsUsage.ID3v2) == TagsUsage.ID3v2) && (mp3File.ID3v2.Exists))
						{
							disc = 0;
							track = 0;

							// "3/12" (number/total) counts as 3
							int.TryParse(mp3File.ID3v2.Track.Split('/')[0], out track);
							// A failed parse leaves 0, so a missing or non-numeric disc or track
							// gets the key 'A'.
							int.TryParse(mp3File.ID3v2.DiscNumber.Split('/')[0], out disc);
							

							// Each case sets only the sort key; the shown text is always Artist -
							// Title.
							switch (_playlistOptions.Sort)
							{
								case M3UPlaylistSort.Alphabetical:
									items.Add(new M3UPlaylistItem(Path.GetFileName(fileName), mp3File.ID3v2.Artist + " - " + mp3File.ID3v2.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.Track:
									items.Add(new M3UPlaylistItem(ConvertNumberToAZ(track), mp3File.ID3v2.Artist + " - " + mp3File.ID3v2.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.Title:
									items.Add(new M3UPlaylistItem(mp3File.ID3v2.Title, mp3File.ID3v2.Artist + " - " + mp3File.ID3v2.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.AlbumTitle:
									items.Add(new M3UPlaylistItem(mp3File.ID3v2.Album + mp3File.ID3v2.Title, mp3File.ID3v2.Artist + " - " + mp3File.ID3v2.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.DiscTrack:
									items.Add(new M3UPlaylistItem(ConvertNumberToAZ(disc) + ConvertNumberToAZ(track), mp3File.ID3v2.Artist + " - " + mp3File.ID3v2.Title, (int)mp3File.Duration, fileName));
									break;
							}
						}
						else if (((_tags & TagsUsage.ID3v1) == TagsUsage.ID3v1) && (mp3File.ID3v1.Exists))
						{
							switch (_playlistOptions.Sort)
							{
								case M3UPlaylistSort.Alphabetical:
									items.Add(new M3UPlaylistItem(Path.GetFileName(fileName), mp3File.ID3v1.Artist + " - " + mp3File.ID3v1.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.Track:
									items.Add(new M3UPlaylistItem(ConvertNumberToAZ(mp3File.ID3v1.Track), mp3File.ID3v1.Artist + " - " + mp3File.ID3v1.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.Title:
									items.Add(new M3UPlaylistItem(mp3File.ID3v1.Title, mp3File.ID3v1.Artist + " - " + mp3File.ID3v1.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.AlbumTitle:
									items.Add(new M3UPlaylistItem(mp3File.ID3v1.Album + mp3File.ID3v1.Title, mp3File.ID3v1.Artist + " - " + mp3File.ID3v1.Title, (int)mp3File.Duration, fileName));
									break;
								case M3UPlaylistSort.DiscTrack:
									// DiscTrack uses only the ID3v1 track here, giving the same
									// key as Track.
									items.Add(new M3UPlaylistItem(ConvertNumberToAZ(mp3File.ID3v1.Track), mp3File.ID3v1.Artist + " - " + mp3File.ID3v1.Title, (int)mp3File.Duration, fileName));
									break;
							}
						}
						
					}
					catch (ReadingFileException)
					{
						// Only read failures are caught per file; any other exception leaves the
						// whole loop and goes straight to Finish.
						if (!_ignoreErrors)
						{
							MessageBoxes.ErrorBox(string.Format("Could not read the file {0} .", Path.GetFileName(fileName)));
						}
					}
				}

				// sort the item
				items.Sort(delegate(M3UPlaylistItem item1, M3UPlaylistItem item2)
					{
						// Keys are compared as strings; items with equal keys keep no guaranteed
						// order, since List.Sort is not stable.
						return item1.ID.CompareTo(item2.ID);
					}
				);

				// build M3U file
				
				StringBuilder builder = new StringBuilder();

				if ((_playlistOptions.Type & M3UPlaylistType.Extended) == M3UPlaylistType.Extended)
				{
					builder.AppendLine("#EXTM3U");
				}

				progress = 0;
				foreach (M3UPlaylistItem item in items)
				{
					progress++;
					// The second half divides by the file count, not the item count, so with 4
					// files and 2 items the bar ends at 75.
					SetProgressValue(50 + progress * 100 / filesNames.Length / 2);

					if ((_playlistOptions.Type & M3UPlaylistType.Extended) == M3UPlaylistType.Extended)
					{
						// The length is the duration cast to int, and the title is the Artist -
						// Title text built earlier.
						builder.AppendLine(string.Format("#EXTINF:{0},{1}", item.Length, item.Title));
					}
					
					// without full path, a file keeps its path below the chosen folder
					builder.AppendLine(_playlistOptions.UseFullPath ? item.FileName : item.FileName.Substring(_directory.Length).TrimStart(Path.DirectorySeparatorChar));

				}


				// save to the file

				try
				{
					// Passing false overwrites an existing file instead of appending to it.
					using (StreamWriter writer = new StreamWriter(_outputFile,false))
					{
						writer.Write(builder.ToString());
					}
				}
				catch
				{
					// Any save failure is reported and swallowed, so Execute still returns
					// normally.
					MessageBoxes.ErrorBox(string.Format("Could not save playlist to file: {0} .", _outputFile));
				}
			}
			finally
			{
				// Reached after success, a save error or an escaped exception alike.
				Finish();
			}
		}

		/// <summary>
		/// Encodes a number as letters that sort like the number: one 'Z' per full 26, then 'A'
		/// plus the remainder. 30 gives one 'Z' and remainder 4, 'E', so "ZE"; 0 gives "A", 25
		/// gives "Z", 26 gives "ZA".
		/// </summary>
		private string ConvertNumberToAZ(int number)
		{
			StringBuilder builder = new StringBuilder();

			int pocet = number / 26;
			
			//first add
			while (pocet > 0)
			{
				builder.Append('Z');
				pocet--;
			}

			// 65 is the ASCII code of 'A', so remainders 0 to 25 map to 'A' to 'Z'.
			builder.Append(Convert.ToChar((number % 26) + 65));
			return builder.ToString();
		}
	}
}
