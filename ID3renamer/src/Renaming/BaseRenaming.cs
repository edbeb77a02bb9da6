/*
 * Base for the renaming features: it holds the options shared by every renaming run and turns a
 * computed new path into an actual rename. A subclass can pass a new name through
 * FixFileSystemName to swap out characters Windows forbids, then calls PerformRename.
 * PerformRename optionally asks the user, then picks RenameFileEx or RenameDirectoryEx according
 * to whether the old path is an existing folder. Both rename methods wrap any failure in their own
 * exception type, so the subclass can report it per item. When the target already exists, they
 * consult the overwrite options.
 */
using System;
using System.IO;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Represents base class for renaming mp3 files
    /// </summary>
    public abstract class BaseRenaming : BaseWorkingThread
    {
        #region Fields
        /// <summary>
        /// Directory to proccess
        /// </summary>
        protected string _directory;

        /// <summary>
        /// Should be subdirectories processed
        /// </summary>
        protected bool _subDirectories;

        /// <summary>
        /// Should be every step confirmed
        /// </summary>
        protected bool _confirmations;

        /// <summary>
        /// Should be every error ignored
        /// </summary>
        protected bool _ignoreErrors;

        /// <summary>
        /// Rewrittes existing destination files
        /// </summary>
        protected bool _rewriteExisting;

        /// <summary>
        /// Rewrittes existing destination files if them audio length equals old file audio length
        /// </summary>
        protected bool _rewriteExistingOnlyIfAudioLengthEquals;

        /// <summary>
        /// Rename parent folder
        /// </summary>
        protected bool _renameFolder;

        /// <summary>
        /// Which chars should we change to looking like char
        /// </summary>
        protected SpecialChars _specialCharsReplace;

        #endregion Fields

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="dialog">form that shows progress</param>
        /// <param name="Directory">directory</param>
        /// <param name="SubDirectories">process also subdirectories</param>
        /// <param name="Confirmations">ask for confirmation</param>
        /// <param name="IgnoreErrors">skip error files</param>
        /// <param name="RewriteExisting">rewrite existing destination files</param>
        /// <param name="RewriteExistingOnlyIfAudioLengthEquals">rewrite existing destination files only if source and destination files have same audio duration</param>
        /// <param name="RenameFolder">rename folder after renaming all files inside</param>
        /// <param name="SpecialCharsReplace">which chars should be replaced for filesystem (system) security</param>
        protected BaseRenaming(IProcessingDialog dialog, string Directory, bool SubDirectories, bool Confirmations, bool IgnoreErrors, bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals, bool RenameFolder, SpecialChars SpecialCharsReplace) :
            base(dialog)
        {
            _directory = Directory;
            _subDirectories = SubDirectories;
            _confirmations = Confirmations;
            _ignoreErrors = IgnoreErrors;
            _rewriteExisting = RewriteExisting;
            _rewriteExistingOnlyIfAudioLengthEquals = RewriteExistingOnlyIfAudioLengthEquals;
            _renameFolder = RenameFolder;
            _specialCharsReplace = SpecialCharsReplace;
        }

        /// <summary>
        /// Compeare if two files have same duration
        /// </summary>
        /// <param name="fileName1">first file</param>
        /// <param name="fileName2">second file</param>
        protected bool CompareAudioLength(string fileName1, string fileName2)
        {
            // Reads each file into its own fresh MP3File and returns true only when both Duration
            // values are exactly equal.
            ID3renamer.TagClasses.MP3File firstAudio = new ID3renamer.TagClasses.MP3File();
            ID3renamer.TagClasses.MP3File secondAudio = new ID3renamer.TagClasses.MP3File();

            firstAudio.ReadFromFile(fileName1);
            secondAudio.ReadFromFile(fileName2);

            return (firstAudio.Duration == secondAudio.Duration);
        }

        /// <summary>
        /// Fix char set
        /// </summary>
        /// <param name="s">path to file or directory</param>
        /// <param name="replace">chars to replace obsolety chars</param>
        /// <returns>fixed path</returns>
        protected string FixFileSystemName(string s, SpecialChars replace)
        {
            // Each of the nine characters maps to the replacement at the same index of replace, so
            // replace needs at least nine entries. Path separators are replaced too, so pass a
            // single name, not a full path. With replace[1] = "-" and replace[2] = "_", "AC/DC:
            // Live" becomes "AC-DC_ Live". Replacements run in order, so a replacement containing
            // a later character, such as "|" in replace[0], is changed again.
            s = s.Replace("\\", replace[0]);
            s = s.Replace("/", replace[1]);
            s = s.Replace(":", replace[2]);
            s = s.Replace("*", replace[3]);
            s = s.Replace("?", replace[4]);
            s = s.Replace("\"", replace[5]);
            s = s.Replace("<", replace[6]);
            s = s.Replace(">", replace[7]);
            s = s.Replace("|", replace[8]);

            return s;
        }

        /// <summary>
        /// Physical rename of file
        /// </summary>
        /// <param name="oldName">old name</param>
        /// <param name="newName">new name</param>
        protected virtual void PerformRename(string oldName, string newName)
        {
            //display question
            if (_confirmations)
            {
                // Answering no leaves the item untouched and raises no error, so the caller
                // carries on normally.
                bool answer =
                    MessageBoxes.QuestionBox(String.Format("Would you like to rename file {0} to {1} ?",
                    Path.GetFileName(oldName), Path.GetFileName(newName)));
                if (answer)
                {
                    // An existing directory goes to RenameDirectoryEx; anything else, including a
                    // path that does not exist, goes to RenameFileEx.
                    if (!Directory.Exists(oldName))
                        RenameFileEx(oldName, newName);
                    else
                        RenameDirectoryEx(oldName, newName);
                }
            }
                //rename without question
            else
            {
                if (!Directory.Exists(oldName))
                    RenameFileEx(oldName, newName);
                else
                    RenameDirectoryEx(oldName, newName);
            }

        }

        /// <summary>
        /// Rename file with test if destination file exists
        /// </summary>
        /// <param name="oldName">Old name with path</param>
        /// <param name="newName">New name with path</param>
        protected void RenameFileEx(string oldName, string newName)
        {
            // Any exception from the checks, the length test, Delete or Move is wrapped in
            // RenameException, with the original kept as the inner exception.
            try
            {
                // The case-insensitive comparison lets a case-only rename skip this branch, such
                // as song.mp3 to Song.mp3, which File.Exists on Windows reports as existing. When
                // the target really is another file and _rewriteExisting is false, nothing happens
                // and no exception is raised.
                if (System.IO.File.Exists(newName) && oldName.ToUpper() != newName.ToUpper())
                {
                    if (_rewriteExisting)
                    {
                        // With the length check on, a target of different duration is kept and the
                        // source silently keeps its old name.
                        if (_rewriteExistingOnlyIfAudioLengthEquals)
                        {
                            if (CompareAudioLength(oldName, newName))
                            {
                                // The target is deleted first because File.Move throws when the
                                // destination already exists.
                                File.Delete(newName);
                                //rename file
                                File.Move(oldName, newName);
                            }
                        }
                        else
                        {
                            File.Delete(newName);
                            //rename file
                            File.Move(oldName, newName);
                        }
                    }
                }
                else
                {
                    //rename file
                    File.Move(oldName, newName);
                }

            }
            catch (Exception ex)
            {
                //throw new exception
                throw new RenameException("Could not rename the file.", ex);
            }
        }

        /// <summary>
        /// Rename directory with test if destination directory exists
        /// </summary>
        /// <param name="oldName">Old name</param>
        /// <param name="newName">New name</param>
        protected void RenameDirectoryEx(string oldName, string newName)
        {
            try
            {
                // Directory.Exists ignores letter case on Windows. A case-only change of a folder
                // name therefore counts as an existing target and is carried out only when
                // _rewriteExisting is set.
                if (System.IO.Directory.Exists(newName))
                {
                    if (_rewriteExisting)
                    {
                        MyIO.RenameDirectory(oldName, newName);
                    }
                }
                else
                {
                    MyIO.RenameDirectory(oldName, newName);
                }
            }
            catch (Exception ex)
            {
                //throw new exception
                throw new RenameFolderException("Could not rename the folder.", ex);
            }
        }        
    }
}
