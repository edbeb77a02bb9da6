/*
 * Strips ID3 tags from every file under a directory, optionally recursing into subdirectories.
 * Execute reads each file into one reused MP3File, then removes the ID3v2 tag and afterwards the
 * ID3v1 tag. Each tag is removed only when its type is selected in _tags and present in the file.
 * The PerformRemove overloads ask for confirmation when requested and turn a failed removal into a
 * WritingTag1Exception or WritingTag2Exception, which Execute reports per file before moving on.
 */
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;
using System.IO;

namespace ID3renamer.Writing.Features
{
    internal class TagRemove : BasicWriting
    {
        public TagRemove(IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage TextsAndUsage)
            : base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, TextsAndUsage)
        {
        }

        public override void Execute()
        {
            try
            {
                int j = 0;

                MP3File FileInfo = new MP3File();
                string[] Files = MyIO.GetFiles(_directory, _subDirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly);
                foreach (string file in Files)
                {
                    // Progress is the share of files visited so far, so the 3rd of 12 files gives
                    // 25; an empty list skips the loop, so the division never sees zero.
                    j++;
                    //Setting progress.Value
                    SetProgressValue((j * 100) / Files.Length);

                    try
                    {
                        if (!FileInfo.ReadFromFile(file))
                            throw new ReadingFileException("Could not read the file.");

                        // A file carrying both tags gets two removals and, with confirmations on,
                        // two separate questions.
                        if (((_tags & TagsUsage.ID3v2) != 0) && FileInfo.ID3v2.Exists)
                            PerformRemove(FileInfo.ID3v2, file);

                        if (((_tags & TagsUsage.ID3v1) != 0) && FileInfo.ID3v1.Exists)
                            PerformRemove(FileInfo.ID3v1, file);

                    }
                    catch (WritingTagException)
                    {
                        // With _ignoreErrors set the failure is dropped silently; either way the
                        // loop continues with the next file.
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Could not remove tag from the file {0} .", Path.GetFileName(file)));
                        }
                    }
                    catch (ReadingFileException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(string.Format("Could not read the file {0} .", Path.GetFileName(file)));
                        }
                    }
                }
            }
            finally
            {
                // Finish runs even when an exception other than the two caught types escapes the
                // loop.
                Finish();
            }
        }

        private void PerformRemove(ID3v1 tag, string fileName)
        {
            // Declining the question skips the removal without raising anything, so no error is
            // reported for that file.
            if (_confirmations)
            {
                bool result = MessageBoxes.QuestionBox(string.Format("Would you like to remove tag(s) from {0} ?", Path.GetFileName(fileName)));
                if (result)
                    if (!tag.RemoveFromFile(fileName))
                        throw new WritingTag1Exception("Could not write tag1 to the file.");
            }
            else
            {
                if (!tag.RemoveFromFile(fileName))
                    throw new WritingTag1Exception("Could not write tag1 to the file.");
            }
        }

        private void PerformRemove(ID3v2 tag, string fileName)
        {
            if (_confirmations)
            {
                bool result = MessageBoxes.QuestionBox(string.Format("Would you like to remove tag(s) from {0} ?", Path.GetFileName(fileName)));
                if (result)
                    if (!tag.RemoveFromFile(fileName))
                        throw new WritingTag2Exception("Could not write tag2 to the file.");
            }
            else
            {
                if (!tag.RemoveFromFile(fileName))
                    throw new WritingTag2Exception("Could not write tag2 to the file.");
            }
        }
    }
}
