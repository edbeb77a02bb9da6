/*
 * Renames every file in a folder, and optionally its subfolders, by swapping single characters in
 * the file name. After the last listed file it renames that file's folder the same way. Execute
 * builds each new name with ReplaceChars and passes it to PerformRename. It reports failures for
 * each file unless errors are ignored. Finish always runs once the loop ends or throws.
 */
using System;
using ID3renamer;
using ID3renamer.ProcessingDialog;
using System.Text;
using System.IO;

namespace ID3renamer.Renaming.Features
{
    /// <summary>
    /// Class for renaming funciton. Will substitute every character in file names and folder names.
    /// </summary>
    class CharacterSubstitution : BaseRenaming
    {
        /// <summary>
        /// Characters to be replaced
        /// </summary>
        string _from;

        /// <summary>
        /// Characters to be put in from's place
        /// </summary>
        string _to;

        /// <summary>
        /// Function for renaming.
        /// </summary>
        public CharacterSubstitution (
            IProcessingDialog dialog,
            string Directory, bool SubDirectories,
            bool Confirmations,
            bool IgnoreErrors, bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals,
            bool RenameFolder,
			SpecialChars SpecialCharsReplace,
            string from, string to)
            : base(dialog, Directory, SubDirectories,
            Confirmations,
            IgnoreErrors, RewriteExisting, RewriteExistingOnlyIfAudioLengthEquals,
            RenameFolder,SpecialCharsReplace)
        {
            _from = from;
            _to = to;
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
                    // Integer percent of files started. With 3 files this reports 33, 66 and 100.
                    // An empty list skips the loop, so there is no division by zero.
                    SetProgressValue(progressCounter * 100 / listFiles.Length);

                    // Only the name before the extension is changed, and ".mp3" is always
                    // appended, so a file with another extension ends up as .mp3. The directory
                    // part is kept.
                    try
                    {
                        // creation of name of the file
                        string newName = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar +
							ReplaceChars(Path.GetFileNameWithoutExtension(fileName)) + ".mp3";

                        // renaming function. It handles rename of the file.
                        PerformRename(fileName, newName);

                        // We are finishing with folder
                        if (_renameFolder && listFiles.Length == progressCounter)
                        {
                            // Runs only for the last file in the list. With subfolders included,
                            // only that file's folder is renamed, under its parent path with
                            // substituted characters.
                            string newFolderName = Path.GetDirectoryName(Path.GetDirectoryName(fileName)) + Path.DirectorySeparatorChar +
								ReplaceChars(Path.GetFileName(Path.GetDirectoryName(fileName)));
                            // renaming function. It handles rename of the folder.
                            PerformRename(Path.GetDirectoryName(fileName), newFolderName);
                        }
                    }
                    catch (RenameFolderException)
                    {
                        // A failed folder rename gets the directory message. Either message is
                        // suppressed when errors are ignored, and the loop goes on to the next
                        // file.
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
                // Placed in finally so that Finish is reached even when something outside the
                // per-file catch throws.
                Finish();
            }
        }
		/// <summary>
		/// Replacing chars
		/// </summary>
        private string ReplaceChars(string s)
        {
            // Each pair is applied to the whole string in turn, so later pairs see earlier output.
            // With from "ab" and to "b", "abc" becomes "bbc", then 'b', which has no partner, is
            // deleted, giving "c".
            StringBuilder sb = new StringBuilder(s);
            for (int i = 0; i < _from.Length; i++)
            {
                sb = sb.Replace(_from[i].ToString(),
                    i < _to.Length ? _to[i].ToString() : string.Empty // in case _to is shorter than _from
                    );
            }
            return sb.ToString();
        }
    }
}
