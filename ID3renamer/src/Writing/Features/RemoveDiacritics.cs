/*
 * Strips diacritics from chosen tag fields of every MP3 in a folder and saves the result. Execute
 * walks the list from MyIO.GetFiles and reports progress through the dialog. It reads each file
 * into one shared MP3File, runs RemoveDiacFromTag2 and then RemoveDiacFromTag1 on each tag that is
 * both requested and present, and hands the object to PerformWrite from the base class. A field is
 * touched only when its slot in _fieldsTextsAndUsage is non-null; the texts stored there are not
 * used. Read and write failures are reported or skipped per file, and Finish runs at the end.
 */
using System;
using System.Text;
using ID3renamer.ProcessingDialog;
using System.IO;

namespace ID3renamer.Writing.Features
{
    /// <summary>
    /// Adds no state of its own; all options live in the BasicWriting base. The two tag methods are
    /// virtual, so a subclass can change the field set.
    /// </summary>
    class RemoveDiacritics : BasicWriting
    {
        public RemoveDiacritics(IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage TextsAndUsage)
            : base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, TextsAndUsage)
        {
        }

        public override void Execute()
        {
            try
            {
                int i = 0;
                // One MP3File is reused for every file; each ReadFromFile call loads the next file
                // into it before its tags are changed and written.
                ID3renamer.TagClasses.MP3File mpgFile = new ID3renamer.TagClasses.MP3File();
                string[] files = MyIO.GetFiles(_directory,
                    (_subDirectories) ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

                foreach (string file in files)
                {
                    i++;
                    // Progress is the integer percent of files started, set before the file is
                    // handled: with 3 files it goes 33, 66, 100, so 100 is reached only on the
                    // last file.
                    SetProgressValue(i * 100 / files.Length);

                    try
                    {
                        // A failed read becomes a ReadingFileException, so it shares the per-file
                        // handling below and the loop moves on to the next file.
                        if (!mpgFile.ReadFromFile(file))
                        {
                            throw new ReadingFileException("Could not read the file.");
                        }

                        // _tags is a flag set, so both tests can pass and both tags get cleaned. A
                        // tag the file does not already have is skipped here.
                        if ((_tags & TagsUsage.ID3v2) != 0 && mpgFile.ID3v2.Exists)
                        {
                            RemoveDiacFromTag2(mpgFile);
                        }

                        if ((_tags & TagsUsage.ID3v1) != 0 && mpgFile.ID3v1.Exists)
                        {
                            RemoveDiacFromTag1(mpgFile);
                        }

                        // Runs for every readable file, even when no field changed; the save
                        // itself is done by PerformWrite from the base class.
                        PerformWrite(file, mpgFile);
                    }
                    catch (WritingTagException)
                    {
                        // With _ignoreErrors set, the failing file is skipped silently; otherwise
                        // a message box names it and the loop continues. Other exception types are
                        // not caught here and end the whole run.
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(String.Format("Could not write tag to the file {0} .", Path.GetFileName(file)));
                        }
                    }
                    catch (ReadingFileException)
                    {
                        if (!_ignoreErrors)
                        {
                            MessageBoxes.ErrorBox(String.Format("Could not read the file {0} .", Path.GetFileName(file)));
                        }
                    }
                }
            }
            finally
            {
                // Sits in finally, so Finish runs whether the loop completes or an uncaught
                // exception ends it.
                Finish();
            }
        }

        /// <summary>
        /// Handles only six fields, taking genre from GenreName. Values are changed in place on the
        /// shared MP3File and saved later by PerformWrite.
        /// </summary>
        protected virtual void RemoveDiacFromTag1(ID3renamer.TagClasses.MP3File fileInfo)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
            {
                fileInfo.ID3v1.Artist =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.Artist);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
            {
                fileInfo.ID3v1.Album =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.Album);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
            {
                fileInfo.ID3v1.Title =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.Title);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
            {
                fileInfo.ID3v1.Year =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.Year);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
            {
                fileInfo.ID3v1.GenreName =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.GenreName);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
            {
                fileInfo.ID3v1.Comment =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(fileInfo.ID3v1.Comment);
            }
        }

        /// <summary>
        /// Covers the wider ID3v2 field set, each field cleaned only when its key is non-null.
        /// Track, Year and DiscNumber pass through the same string helper as the text fields.
        /// </summary>
        protected virtual void RemoveDiacFromTag2(ID3renamer.TagClasses.MP3File FileInfo)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
            {
                FileInfo.ID3v2.Artist =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Artist);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
            {
                FileInfo.ID3v2.Album =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Album);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
            {
                FileInfo.ID3v2.Title =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Title);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
            {
                FileInfo.ID3v2.Year =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Year);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
            {
                FileInfo.ID3v2.Track =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Track);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
            {
                FileInfo.ID3v2.Genre =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Genre);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
            {
                FileInfo.ID3v2.Comment =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Comment);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Composer] != null)
            {
                FileInfo.ID3v2.Composer =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Composer);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Copyright] != null)
            {
                FileInfo.ID3v2.Copyright =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Copyright);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Link] != null)
            {
                FileInfo.ID3v2.Link =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Link);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Language] != null)
            {
                FileInfo.ID3v2.Language =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Language);
            }
            
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Encoder] != null)
            {
                FileInfo.ID3v2.Encoder =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.Encoder);
            }

            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.DiscNumber] != null)
            {
                FileInfo.ID3v2.DiscNumber =
                    ID3renamer.Utils.HelperStuff.RemoveDiacritics(FileInfo.ID3v2.DiscNumber);
            }
        }
    }
}
