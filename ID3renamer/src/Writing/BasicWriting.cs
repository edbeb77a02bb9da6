/*
 * Writes the same user-entered field values into every file found in the chosen folder, optionally
 * including subfolders. Each file is read into one shared MP3File, filled by FillTag2 and then
 * FillTag1 for each selected tag version, and handed to PerformWrite. Read and write failures are
 * caught per file so the loop goes on, and they are shown only when errors are not ignored. Finish
 * runs in a finally block so the dialog always ends. Subclasses override the two Fill methods to
 * change where values come from.
 */
using System;
using System.Text;
using System.IO;
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Writing
{
    class BasicWriting : BaseWriting
    {
        /// <summary>
        /// Field texts indexed by the FieldsTextsAndUsage constants; a null entry leaves that field
        /// as it was read from the file.
        /// </summary>
        protected FieldsTextsAndUsage _fieldsTextsAndUsage;

        public BasicWriting(IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage TextsAndUsage)
            : base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors)
        {
            _fieldsTextsAndUsage = TextsAndUsage;
        }

        public override void Execute()
        {
            try
            {
                int loopCounter = 0;
                // One MP3File instance serves every file; each pass reads the next file into it
                // before filling and writing.
                MP3File fileInfo = new MP3File();
                // Without the subfolder option only files directly in the folder are taken.
                string[] fileNames = MyIO.GetFiles(_directory, _subDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
                foreach (var fileName in fileNames)
                {
                    loopCounter++;
                    // loopCounter is 1-based, so the last file reports exactly 100. With 3 files,
                    // integer division gives 33, 66 and 100. An empty folder never enters the
                    // loop, so there is no division by zero. The same counter is passed to the
                    // Fill methods as the file's position.
                    SetProgressValue(loopCounter * 100 / fileNames.Length);

                    try
                    {
                        // A false result is turned into a ReadingFileException so read failures go
                        // through the same per-file handling as write failures.
                        if (!fileInfo.ReadFromFile(fileName))
                        {
                            throw new ReadingFileException("Could not read the file.");
                        }

                        if ((_tags & TagsUsage.ID3v2) != 0)
                        {
                            FillTag2(fileInfo, loopCounter);
                        }

                        if ((_tags & TagsUsage.ID3v1) != 0)
                        {
                            FillTag1(fileInfo, loopCounter);
                        }

                        PerformWrite(fileName, fileInfo);
                    }
                    catch (WritingTagException)
                    {
                        // Only the two tag exception types are caught here. Any other exception
                        // leaves the loop, but Finish still runs.
                        if (!_ignoreErrors)
                            MessageBoxes.ErrorBox(String.Format("Could not write tag to the file {0} .", Path.GetFileName(fileName)));
                    }
                    catch (ReadingFileException)
                    {
                        if (!_ignoreErrors)
                            MessageBoxes.ErrorBox(String.Format("Could not read the file {0} .", Path.GetFileName(fileName)));
                    }
                }
            }
            finally
            {
                Finish();
            }
        }

        /// <summary>
        /// Copies each non-null field text into the version 1 tag. Composer and the later fields
        /// are not set here. loopCounter is the 1-based file position, which overrides use to pick
        /// per-track values.
        /// </summary>
        protected virtual void FillTag1(MP3File FileInfo, int loopCounter)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v1.Artist = _fieldsTextsAndUsage[FieldsTextsAndUsage.Artist];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v1.Album = _fieldsTextsAndUsage[FieldsTextsAndUsage.Album];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
                FileInfo.ID3v1.Title = _fieldsTextsAndUsage[FieldsTextsAndUsage.Title];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v1.Year = _fieldsTextsAndUsage[FieldsTextsAndUsage.Year];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
            {
                int track = 0;
                // "3/12" (number/total) gives 3. Other text that is not a number leaves track at 0,
                // because TryParse sets its out value to 0 on failure. The byte cast keeps only the
                // low 8 bits, so 300 becomes 44.
                Int32.TryParse(_fieldsTextsAndUsage[FieldsTextsAndUsage.Track].Split('/')[0], out track);
                FileInfo.ID3v1.Track = (byte)track;
            }
            // Version 1 gets the genre through GenreName, while version 2 takes the same text as
            // Genre.
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v1.GenreName = _fieldsTextsAndUsage[FieldsTextsAndUsage.Genre];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v1.Comment = _fieldsTextsAndUsage[FieldsTextsAndUsage.Comment];
        }
        /// <summary>
        /// Same pattern as FillTag1 plus the fields only version 2 carries. Track is copied as text
        /// here, with no number parsing.
        /// </summary>
        protected virtual void FillTag2(MP3File FileInfo, int loopCounter)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v2.Artist = _fieldsTextsAndUsage[FieldsTextsAndUsage.Artist];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v2.Album = _fieldsTextsAndUsage[FieldsTextsAndUsage.Album];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)                    
                FileInfo.ID3v2.Title = _fieldsTextsAndUsage[FieldsTextsAndUsage.Title];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v2.Year = _fieldsTextsAndUsage[FieldsTextsAndUsage.Year];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
                FileInfo.ID3v2.Track = _fieldsTextsAndUsage[FieldsTextsAndUsage.Track];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v2.Genre = _fieldsTextsAndUsage[FieldsTextsAndUsage.Genre];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v2.Comment = _fieldsTextsAndUsage[FieldsTextsAndUsage.Comment];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Composer] != null)
                FileInfo.ID3v2.Composer = _fieldsTextsAndUsage[FieldsTextsAndUsage.Composer];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Copyright] != null)
                FileInfo.ID3v2.Copyright = _fieldsTextsAndUsage[FieldsTextsAndUsage.Copyright];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Link] != null)
                FileInfo.ID3v2.Link = _fieldsTextsAndUsage[FieldsTextsAndUsage.Link];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Language] != null)
                FileInfo.ID3v2.Language = _fieldsTextsAndUsage[FieldsTextsAndUsage.Language];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Encoder] != null)
                FileInfo.ID3v2.Encoder = _fieldsTextsAndUsage[FieldsTextsAndUsage.Encoder];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.DiscNumber] != null)
                FileInfo.ID3v2.DiscNumber = _fieldsTextsAndUsage[FieldsTextsAndUsage.DiscNumber];
        }
    }
}
