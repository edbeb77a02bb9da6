/*
 * Renames files in a folder, and optionally its subfolders, by stripping accents from each file
 * name with HelperStuff.RemoveDiacritics. After the last listed file it renames that file's folder
 * the same way. Each file gets its own try, so a rename failure is reported unless errors are
 * ignored and the loop continues. Progress is set per file, and Finish runs in finally.
 */
using System;
using ID3renamer;
using ID3renamer.ProcessingDialog;
using System.IO;
using ID3renamer.Utils;

namespace ID3renamer.Renaming.Features
{
    class RemoveDiacritics : BaseRenaming
    {
        // info below describes pretty much what this class is doing...
        //http://stackoverflow.com/questions/249087/how-do-i-remove-diacritics-accents-from-a-string-in-net

        /// <summary>
        /// Removes diacritics from filenames and foldernames
        /// </summary>
        /// <param name="dialog"></param>
        /// <param name="Directory"></param>
        /// <param name="SubDirectories"></param>
        /// <param name="Confirmations"></param>
        /// <param name="IgnoreErrors"></param>
        /// <param name="RewriteExisting"></param>
        /// <param name="RewriteExistingOnlyIfAudioLengthEquals"></param>
        /// <param name="RenameFolder"></param>
		/// <param name="SpecialCharsReplace"></param>
        public RemoveDiacritics(
            IProcessingDialog dialog,
            string Directory, bool SubDirectories,
            bool Confirmations,
            bool IgnoreErrors, bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals,
            bool RenameFolder,
			SpecialChars SpecialCharsReplace)
            : base(dialog, Directory, SubDirectories,
            Confirmations,
            IgnoreErrors, RewriteExisting, RewriteExistingOnlyIfAudioLengthEquals,
            RenameFolder, SpecialCharsReplace)
        {

        }

        public override void Execute()
        {
            try
            {
                int progressCounter = 0;

                string[] listFiles = MyIO.GetFiles(_directory, _subDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
				foreach (string fileName in listFiles)
                {
                    // we have to get name of the file

                    // Progress update
                    progressCounter++;
                    // Integer percent of files started. With 4 files this reports 25, 50, 75 and
                    // 100. An empty list never enters the loop, so there is no division by zero.
                    SetProgressValue(progressCounter * 100 / listFiles.Length);

                    // The accents are removed only from the name before the extension, and ".mp3"
                    // is always appended. So "Café.wav" in the same directory becomes "Cafe.mp3".
                    try
                    {
                        // creation of name of the file
                        string newName = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar +
                            HelperStuff.RemoveDiacritics(Path.GetFileNameWithoutExtension(fileName)) + ".mp3";

                        // renaming function. It handles rename of the file.
                        PerformRename(fileName, newName);

                        // We are finishing with folder
                        if (_renameFolder && listFiles.Length == progressCounter)
                        {
                            // Reached only for the last file in the list, so with subfolders on
                            // only that file's folder is renamed. The new name is the parent path
                            // joined to the accent-free folder name.
                            string newFolderName = Path.GetDirectoryName(Path.GetDirectoryName(fileName)) + Path.DirectorySeparatorChar +
                                HelperStuff.RemoveDiacritics(Path.GetFileName(Path.GetDirectoryName(fileName)));
                            // renaming function. It handles rename of the folder.
                            PerformRename(Path.GetDirectoryName(fileName), newFolderName);
                        }
                    }
                    catch (RenameFolderException)
                    {
                        // The folder failure gets its own message. Both messages are skipped when
                        // errors are ignored, and processing moves on to the next file.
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
                // Runs whether the loop completes or an exception escapes it.
                Finish();
            }
        }

    }
}
