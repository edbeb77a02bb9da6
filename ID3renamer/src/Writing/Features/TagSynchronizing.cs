/*
 * Copies selected tag fields between the two tag formats for every file in a directory, optionally
 * including subdirectories. Execute reads each file with one reused MP3File and copies fields in
 * the chosen direction only when the source tag exists. It then hands the object to PerformWrite
 * from the base class. A field is copied only when its slot in _fieldsTextsAndUsage is non-null;
 * slots 0 to 6 map to artist, album, title, track, year, genre and comment. Read and write
 * failures are reported per file unless errors are ignored, and Finish always runs at the end.
 */
using System.IO;
using System.Windows.Forms;
using ID3renamer.TagClasses;

namespace ID3renamer.Writing.Features
{
    class TagSynchronizing : ID3renamer.Writing.BasicWriting
    {
        TagSynchronizingDirection _direction;

        public TagSynchronizing(ID3renamer.ProcessingDialog.IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage TextsAndUsage, TagSynchronizingDirection direction)
            : base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, TextsAndUsage)
        {
            _direction = direction;
        }

        public override void Execute()
        {
            try
            {
                int count = 0;
                MP3File mf = new MP3File();

                string[] files = MyIO.GetFiles(_directory, _subDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

                foreach (string filename in files)
                {
                    count++;
                    // Integer percentage; file 3 of 8 gives 37. An empty list skips the loop, so
                    // no division by zero occurs.
                    SetProgressValue((count * 100) / files.Length);

                    try
                    {
                        if (!mf.ReadFromFile(filename)) throw new ReadingFileException("Could not read the file.");

                        switch (_direction)
                        {
                            case TagSynchronizingDirection.From1To2:
                                if (mf.ID3v1.Exists) Synchronize1To2(mf);
                                break;
                            case TagSynchronizingDirection.From2To1:
                                if (mf.ID3v2.Exists) Synchronize2To1(mf);
                                break;
                        }

                        // Runs even when the source tag is absent, so the write step still happens
                        // for files where nothing was copied.
                        PerformWrite(filename, mf);
                    }
                    catch (WritingTagException)
                    {
                        // Other exception types leave the loop and end the whole run, though
                        // Finish still runs.
                        if (!_ignoreErrors) MessageBoxes.ErrorBox("Could not write tag to the file " + Path.GetFileName(filename) + " .");
                    }
                    catch (ReadingFileException)
                    {
                        if (!_ignoreErrors) MessageBoxes.ErrorBox("Could not read the file " + Path.GetFileName(filename) + " .");
                    }
                }
            }
            finally
            {
                Finish();
            }
        }

        void Synchronize1To2(ID3renamer.TagClasses.MP3File mf)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null) mf.ID3v2.Title = mf.ID3v1.Title;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null) mf.ID3v2.Artist = mf.ID3v1.Artist;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null) mf.ID3v2.Album = mf.ID3v1.Album;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null) mf.ID3v2.Year = mf.ID3v1.Year;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null) mf.ID3v2.Comment = mf.ID3v1.Comment;
            // The numeric track becomes its decimal string, so 7 gives "7".
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null) mf.ID3v2.Track = mf.ID3v1.Track.ToString();
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null) mf.ID3v2.Genre = mf.ID3v1.GenreName;
        }

        void Synchronize2To1(ID3renamer.TagClasses.MP3File mf)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null) mf.ID3v1.Title = mf.ID3v2.Title;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null) mf.ID3v1.Artist = mf.ID3v2.Artist;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null) mf.ID3v1.Album = mf.ID3v2.Album;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null) mf.ID3v1.Year = mf.ID3v2.Year;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null) mf.ID3v1.Comment = mf.ID3v2.Comment;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
            {
                int n = 0;
                // "3/12" (number/total) gives 3; other text leaves n at 0. The byte cast wraps
                // larger numbers, so 300 becomes 44.
                int.TryParse(mf.ID3v2.Track.Split('/')[0], out n);
                mf.ID3v1.Track = (byte)n;
            }
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null) mf.ID3v1.GenreName = mf.ID3v2.Genre;
        }
    }
}
