/*
 * Renames each MP3 so every word starts with a capital letter, and can then rename the folder the
 * same way. Execute builds the new name for each path from MyIO.GetFiles and hands it to the base
 * PerformRename, catching its exceptions per file.
 */
using System;
using System.Text;
using ID3renamer.ProcessingDialog;
using System.IO;

namespace ID3renamer.Renaming.Features
{
    class CapitalizeFirstLetterOfEachWord : BaseRenaming
    {
        public CapitalizeFirstLetterOfEachWord(IProcessingDialog dialog, string Directory, bool SubDirectories, bool Confirmations, bool IgnoreErrors,
            bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals, bool RenameFolder, SpecialChars SpecialCharsReplace)
            : base(dialog, Directory, SubDirectories, Confirmations, IgnoreErrors, RewriteExisting,
            RewriteExistingOnlyIfAudioLengthEquals, RenameFolder, SpecialCharsReplace)
        {

        }

        public override void Execute()
        {
            try
            {
                int i = 0;
                string newFileNameWithPath;
                string newDirNameWithPath;
                string[] files = MyIO.GetFiles(_directory,
                    (_subDirectories) ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

                foreach (string file in files)
                {
                    i++;
                    SetProgressValue(i * 100 / files.Length);

                    try
                    {
                        // Only the name part is capitalised, and the extension is always written
                        // as lower-case .mp3: "my song.MP3" becomes "My Song.mp3".
                        newFileNameWithPath = Path.GetDirectoryName(file) + Path.DirectorySeparatorChar +
                            UpperCaseFirstLetter(Path.GetFileNameWithoutExtension(file)) + ".mp3";

                        PerformRename(file, newFileNameWithPath);

                        // The folder is renamed once, after the last file, and it is the last
                        // file's own folder: "C:\Music\abba gold\x.mp3" gives "C:\Music\Abba
                        // Gold". Renaming it earlier would leave the remaining paths in files
                        // pointing at a folder that no longer exists.
                        if (_renameFolder && files.Length == i)
                        {

                            newDirNameWithPath = Path.GetDirectoryName(Path.GetDirectoryName(file)) + Path.DirectorySeparatorChar +
                                UpperCaseFirstLetter(Path.GetFileName(Path.GetDirectoryName(file)));

                            PerformRename(Path.GetDirectoryName(file), newDirNameWithPath);
                        }                                              
                    }
                    catch (RenameFolderException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(String.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(file))));
                        }
                    }
                    catch (RenameException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(String.Format("Error occured during renaming file {0} .", Path.GetFileName(file)));
                        }
                    }
                }
            }
            finally
            {
                Finish();
            }
        }

        /// <summary>
        /// Upper first letter in each word
        /// </summary>
        protected string UpperCaseFirstLetter(string s)
        {
            StringBuilder builder = new StringBuilder(s);

            // An empty name (".mp3", or the folder name of a drive root) stays empty. Letters are
            // only raised, never lowered, so "the BEST of" becomes "The BEST Of".
            if (builder.Length > 0)
                builder[0] = Char.ToUpper(builder[0]);

            for (int i = 1; i < builder.Length; i++)
            {
                // Only whitespace starts a word, so "rock-n-roll" keeps its lower-case n.
                if (Char.IsWhiteSpace(builder[i - 1]))
                {
                    builder[i] = Char.ToUpper(builder[i]);
                }
            }

            return builder.ToString();
        }
    }
}
