/*
 * Variant of the basic writer that takes values from album info fetched from the disc database
 * instead of the typed texts. Each typed field entry only works as a switch: a non-null entry
 * turns the field on, and its text is ignored. Per-track values are chosen by the file's position
 * in the loop, so the file order from MyIO.GetFiles has to match the track order in Titles and
 * ExtTitles.
 */
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Writing.Features.FreeDB
{
    class WriteInfoFromFreeDBToFiles : BasicWriting
    {
        AlbumDetailedInfo _albumInfo;

        public WriteInfoFromFreeDBToFiles(
            IProcessingDialog dialog, string Directory, bool SubDirectories, TagsUsage Tags, 
            bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage TextsAndUsage, AlbumDetailedInfo albumInfo) : 
            base(dialog, Directory, SubDirectories, Tags, Confirmations, IgnoreErrors, TextsAndUsage)
        {            
            _albumInfo = albumInfo;
        }

        protected override void FillTag1(MP3File FileInfo, int loopCounter)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v1.Artist = _albumInfo.Artist;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v1.Album = _albumInfo.AlbumName;
            // loopCounter starts at 1, so the third file gets Titles[2].
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
                FileInfo.ID3v1.Title = _albumInfo.Titles[loopCounter - 1];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v1.Year = _albumInfo.Year;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v1.GenreName = _albumInfo.Genre;
            // The comment takes the track's extended title from ExtTitles at the same index as the
            // title.
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v1.Comment = _albumInfo.ExtTitles[loopCounter - 1];
        }


        /// <summary>
        /// Track, composer and the other version 2 only fields are not set here and the base method
        /// is not called, so those fields stay as read from the file.
        /// </summary>
        protected override void FillTag2(MP3File FileInfo, int loopCounter)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v2.Artist = _albumInfo.Artist;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v2.Album = _albumInfo.AlbumName;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
                FileInfo.ID3v2.Title = _albumInfo.Titles[loopCounter - 1];
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v2.Year = _albumInfo.Year;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v2.Genre = _albumInfo.Genre;
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v2.Comment = _albumInfo.ExtTitles[loopCounter - 1];
        }
    }
}
