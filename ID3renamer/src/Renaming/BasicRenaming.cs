/*
 * Builds new file names from a pattern whose %-placeholders are filled from each file's ID3 tags
 * and original name. It then renames the file and, after the last file, its folder from a separate
 * pattern. Execute reads the tags into one reused MP3File, MakeFilename expands the pattern,
 * FixFileSystemName adapts the result and PerformRename renames. For each file, MakeFilename uses
 * exactly one tag version: ID3v2 when enabled and present, otherwise ID3v1, otherwise it throws.
 * Tag problems and blank fields become exceptions caught per file, so one bad file skips only
 * itself.
 */
using System;
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;
using System.IO;

namespace ID3renamer.Renaming
{
    public class BasicRenaming : BaseRenaming
    {
        // Used variables
        protected TagsUsage _tags;
        /// <summary>
        /// File-name pattern such as "%Track - %Title". It is copied for each file, so expansion
        /// never changes it.
        /// </summary>
        protected string _formula;
        /// <summary>
        /// When true, a used placeholder whose value is empty or whitespace makes the whole file be
        /// skipped.
        /// </summary>
        protected bool _ignoreBlanks;
        /// <summary>
        /// When true, numeric track values are left-padded with zeros by PrepareTrack, using the
        /// count below.
        /// </summary>
        protected bool _trimLeftPaddingZerosInTrack;
        protected int _paddingZerosCountForFixedLength;
        /// <summary>
        /// Pattern used only for the final folder rename, expanded with the last file's tags.
        /// </summary>
        protected string _folderFormula;
        /// <param name="dialog"></param>
        /// <param name="Formula"></param>
        /// <param name="Directory"></param>
        /// <param name="SubDirectories"></param>
        /// <param name="Tags"></param>
        /// <param name="Confirmations"></param>
        /// <param name="IgnoreErrors"></param>
        /// <param name="RewriteExisting"></param>
        /// <param name="RewriteExistingOnlyIfAudioLengthEquals"></param>
        /// <param name="IgnoreBlanks"></param>
        /// <param name="TrimLeftPaddingZerosInTrack"></param>
        /// <param name="PaddingZerosCountForFixedLength"></param>
        /// <param name="FolderFormula"></param>
        /// <param name="RenameFolder">If true filename is the same as lables</param>
		/// <param name="SpecialCharsReplace"></param>
        public BasicRenaming(
            IProcessingDialog dialog,
            string Formula, string Directory, bool SubDirectories,
            TagsUsage Tags,
            bool Confirmations,
            bool IgnoreErrors, bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals,
            bool IgnoreBlanks, bool TrimLeftPaddingZerosInTrack, int PaddingZerosCountForFixedLength, string FolderFormula,
            bool RenameFolder,
			SpecialChars SpecialCharsReplace)
            : base(dialog, Directory,  SubDirectories ,
            Confirmations,
            IgnoreErrors, RewriteExisting, RewriteExistingOnlyIfAudioLengthEquals,
            RenameFolder, SpecialCharsReplace)
        {
            _tags = Tags;
            _formula = Formula;
            _ignoreBlanks = IgnoreBlanks;
            _trimLeftPaddingZerosInTrack = TrimLeftPaddingZerosInTrack;
            _paddingZerosCountForFixedLength = PaddingZerosCountForFixedLength;
            _folderFormula = FolderFormula;

        }

        /// <summary>
        /// Main function.
        /// </summary>
        public override void Execute()
        {
            try
            {
                int progressCounter = 0;
                // One MP3File is refilled by ReadFromFile for every file, and the folder rename
                // uses whatever it holds after the last file.
                MP3File FileInfo = new MP3File();

                string[] listFiles = MyIO.GetFiles(_directory, _subDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
                foreach (string fileName in listFiles)
                {
                    // we have to get name of the file
                    
                    // Progress update
                    progressCounter++;
                    // Integer percent of files started, for example 50 and 100 for two files. An
                    // empty list never reaches this division.
                    SetProgressValue(progressCounter * 100 / listFiles.Length);

                    // A false return from reading becomes ReadingFileException, so it shares the
                    // per-file reporting below.
                    try
                    {
                        // Read Tag from the file.
                        if (!FileInfo.ReadFromFile(fileName))
                            throw new ReadingFileException("Could not read the file.");
                        // making new name from tags
                        string newName = _formula;
                        // function for creating name from formula.
                        MakeFilename(ref newName, fileName, FileInfo); // no extension, no directory
                        
                        // Creating name of the file
                        newName = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar + FixFileSystemName(newName,_specialCharsReplace) + ".mp3";

                        // renaming function. It handles rename of the file.
                        PerformRename(fileName, newName);

                        // We are finishing with folder
                        if (_renameFolder && listFiles.Length == progressCounter)
                        {
                            // Only for the last listed file, so with subfolders on only that
                            // file's folder is renamed. %OriginalName here expands to that file's
                            // old name without extension, because after the rename its old path is
                            // not an existing folder.
                            string newFolderName = _folderFormula;
                            MakeFilename(ref newFolderName, fileName, FileInfo);
                            // creating name
                            newFolderName = Path.GetDirectoryName(Path.GetDirectoryName(fileName)) + Path.DirectorySeparatorChar + FixFileSystemName(newFolderName,_specialCharsReplace);
                            // renaming function. It handles rename of the folder.
                            PerformRename(Path.GetDirectoryName(fileName), newFolderName);
                        }
                    }
                    catch (SomeBlankFieldException)
                    {
                        // the file is skipped, because its tags contain blank fields.
                    }
                    catch (ReadingFileException)
                    {
                        // Read failures and missing tags are shown only when errors are not
                        // ignored. In every case the loop continues with the next file.
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Could not read the file {0} .", Path.GetFileName(fileName)));
                        }
                    }
                    catch (TagNotFoundException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("No tag found in {0} .", Path.GetFileName(fileName)));
                        }
                    }
                    catch (RenameFolderException)
                    {
                        // The folder failure gets the directory message. The file message follows
                        // for other rename failures.
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(fileName))));
                        }
                    }
                    catch (RenameException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Error occured during renaming file {0} .", Path.GetFileName(fileName)));
                        }
                    }
                    
                }
            }
            finally
            {
                // Reached even when an exception escapes the loop.
                Finish();
            }
        }
        /// <summary>
        /// This method fills in placeholders based on tags and other file information.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="filename"></param>
        /// <param name="mf"></param>
        private void MakeFilename(ref string name, string filename, MP3File mf)
        {
            // %OriginalName is filled before the tag placeholders. When no enabled tag exists, the
            // exception comes after that step and the caller drops the partly built name.
            MakeFilename_FileNamesOrFolders(ref name, filename);
            MakeFilename_FileInfos(ref name, mf);

            // ID3v2 takes priority. With both flags set and both tags present, ID3v1 values are
            // never used. Placeholders that the chosen version lacks, such as %Composer under
            // ID3v1, stay in the name as literal text.
            if ((_tags & TagsUsage.ID3v2) != 0 && mf.ID3v2.Exists)
            {
                MakeFilename_ID3v2(ref name, mf);
            }
            else if ((_tags & TagsUsage.ID3v1) != 0 && mf.ID3v1.Exists)
            {
                MakeFilename_ID3v1(ref name, mf);
            }
            else
            {
                throw new TagNotFoundException("No tag found in the file.");
            }
        }
        /// <summary>
        /// Checks whether Param is empty
        /// </summary>
        /// <param name="s">string to check</param>
        /// <returns>string or exception</returns>
        private string CheckForBlanks(string s)
        {
            // Throws only when the value is blank and blanks are to be skipped. Otherwise blanks
            // pass through, so "%Artist - %Title" with an empty artist and title "Song" gives " -
            // Song".
            if (s.Trim() == string.Empty && _ignoreBlanks)
                throw new SomeBlankFieldException("File tag contains a blank field.");
            return s;
        }
        /// <summary>
        /// Track handling
        /// </summary>
        /// <param name="track"></param>
        /// <param name="trimLeftPaddingZerosInTrack"></param>
        /// <param name="paddingZerosCountForFixedLength"></param>
        /// <returns></returns>
        private string PrepareTrack(string track, bool trimLeftPaddingZerosInTrack, int paddingZerosCountForFixedLength)
        {
            // Pads only when the flag is set and the text parses as an int. The total width is the
            // count: with count 3, "7" becomes "007" and "12" becomes "012". Text such as "3/12" is
            // returned unchanged.
            if (trimLeftPaddingZerosInTrack)
            {
                int ignore;
                if(int.TryParse(track, out ignore))
                    return track.PadLeft(paddingZerosCountForFixedLength, '0');
            }
            return track;
        }

        /// <summary>
        /// Replacement of placeholders with data from ID3v2
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mf"></param>
        private void MakeFilename_ID3v2(ref string name, MP3File mf)
        {
            // Each placeholder is checked before replacing, so CheckForBlanks runs only for fields
            // the pattern uses. A blank field that the pattern does not use never skips the file.
            if (name.Contains("%Artist"))
                name = name.Replace("%Artist", CheckForBlanks( mf.ID3v2.Artist));
            if (name.Contains("%Album"))
                name = name.Replace("%Album", CheckForBlanks( mf.ID3v2.Album));
            if (name.Contains("%Title"))
                name = name.Replace("%Title", CheckForBlanks( mf.ID3v2.Title));
            // The track is padded by PrepareTrack before the blank check.
            if (name.Contains("%Track"))
                name = name.Replace("%Track", CheckForBlanks( PrepareTrack(mf.ID3v2.Track, _trimLeftPaddingZerosInTrack, _paddingZerosCountForFixedLength)));
            if (name.Contains("%Year"))
                name = name.Replace("%Year", CheckForBlanks( mf.ID3v2.Year));
            if (name.Contains("%Genre"))
                name = name.Replace("%Genre", CheckForBlanks( mf.ID3v2.Genre));
            if (name.Contains("%Comment"))
                name = name.Replace("%Comment", CheckForBlanks( mf.ID3v2.Comment));
            if (name.Contains("%Composer"))
                name = name.Replace("%Composer", CheckForBlanks( mf.ID3v2.Composer));
            if (name.Contains("%Copyright"))
                name = name.Replace("%Copyright", CheckForBlanks( mf.ID3v2.Copyright));
            if (name.Contains("%Link"))
                name = name.Replace("%Link", CheckForBlanks( mf.ID3v2.Link));
            if (name.Contains("%Language"))
                name = name.Replace("%Language", CheckForBlanks( mf.ID3v2.Language));
            if (name.Contains("%Encoder"))
                name = name.Replace("%Encoder", CheckForBlanks( mf.ID3v2.Encoder));
            if (name.Contains("%DiscNumber"))
                name = name.Replace("%DiscNumber", CheckForBlanks( mf.ID3v2.DiscNumber));
        }

        /// <summary>
        /// Replacement of placeholders with data from ID3v1
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mf"></param>
        private void MakeFilename_ID3v1(ref string name, MP3File mf)
        {
            if (name.Contains("%Artist"))
                name = name.Replace("%Artist", CheckForBlanks( mf.ID3v1.Artist));
            if (name.Contains("%Album"))
                name = name.Replace("%Album", CheckForBlanks( mf.ID3v1.Album));
            if (name.Contains("%Title"))
                name = name.Replace("%Title", CheckForBlanks( mf.ID3v1.Title));
            // The ID3v1 track is a number, so it is turned into text before padding. The genre
            // placeholder takes GenreName.
            if (name.Contains("%Track"))
                name = name.Replace("%Track", CheckForBlanks( PrepareTrack(mf.ID3v1.Track.ToString(), _trimLeftPaddingZerosInTrack, _paddingZerosCountForFixedLength)));
            if (name.Contains("%Year"))
                name = name.Replace("%Year", CheckForBlanks( mf.ID3v1.Year));
            if (name.Contains("%Genre"))
                name = name.Replace("%Genre", CheckForBlanks( mf.ID3v1.GenreName));
            if (name.Contains("%Comment"))
                name = name.Replace("%Comment", CheckForBlanks( mf.ID3v1.Comment));
        }


        /// <summary>
        /// Replacement of placeholders with data from ID3v2 Calculator
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mf"></param>
        private void MakeFilename_FileInfos(ref string name, MP3File mf)
        {
        }


        /// <summary>
        /// Replacement of placeholders with filename without extension.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileName"></param>
        private void MakeFilename_FileNamesOrFolders(ref string name, string fileName)
        {
            // as we can't use Directory class here. Because fileName could be folder
            if (!Directory.Exists(fileName))
            {
                // For a path that is not an existing folder, the name without extension is used:
                // "C:\Music\Album\01 Song.mp3" gives "01 Song".
                name = name.Replace("%OriginalName", Path.GetFileNameWithoutExtension(fileName));
            }
            else
            {
                // For an existing folder path, the containing folder's name is used:
                // "C:\Music\Album" gives "Music".
                name = name.Replace("%OriginalName", Path.GetFileName(Path.GetDirectoryName(fileName)));
            }
        }


        /// <summary>
        /// Converting seconds to string
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        private string LengthToStrFormat(double l)
        {
            // Whole hours are taken first, then whole minutes from the rest, then rounded seconds.
            // For 3725.4 this gives 1, 2 and 5 (rounded from 5.4), which becomes "1h 2min 5sec".
            int hours = (int)Math.Truncate(l / 3600);
            int minutes = (int)Math.Truncate((l - hours * 3600) / 60);
            int seconds = (int)Math.Round(l - hours * 3600 - minutes * 60);
            return string.Format("{0}h {1}min {2}sec", hours, minutes, seconds);
        }

    }
}
