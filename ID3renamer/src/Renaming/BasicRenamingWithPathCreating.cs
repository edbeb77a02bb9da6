/*
 * Renames files like BasicRenaming, but first creates any missing folders in the target path, so
 * new names may point into directories that do not exist yet.
 */
using System;
using System.IO;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Renaming
{
    internal class BasicRenamingWithPathCreating: BasicRenaming
    {
        public BasicRenamingWithPathCreating(IProcessingDialog dialog, string Formula, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors ,bool RewriteExisting, bool RewriteExistingOnlyIfAudioLengthEquals, bool IgnoreBlanks, bool TrimLeftPaddingZerosInTrack, int PaddingZerosCountForFixedLength, string FolderFormula, bool RenameFolder, SpecialChars SpecialCharsReplace)
            : base(dialog, Formula, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, RewriteExisting, RewriteExistingOnlyIfAudioLengthEquals, IgnoreBlanks, TrimLeftPaddingZerosInTrack, PaddingZerosCountForFixedLength, FolderFormula, RenameFolder, SpecialCharsReplace)
	    {
            // Overwrites entries 0 to 2 of the caller's SpecialChars object with a backslash,
            // after the base constructor has already received that object.
            SpecialCharsReplace[0] = @"\";
            SpecialCharsReplace[1] = @"\";
            SpecialCharsReplace[2] = @"\";
	    }


        protected override void PerformRename(string oldName, string newName)
        {
            try
            {
                // CreateDirectory builds every missing level and does nothing for an existing
                // folder; a new name under C:\Music\Artist\Album creates that whole folder chain.
                Directory.CreateDirectory(Path.GetDirectoryName(newName));
            }
            catch(Exception e)
            {
                // A failure aborts this rename before the base rename runs, keeping the original
                // error as the inner exception.
                throw new CreateDirectoryDuringRenameException("Could not create the specified directory during BasicRenamingWithPathCreating", e);
            }

            base.PerformRename(oldName, newName);
        }
    }
}
