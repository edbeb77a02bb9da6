using System;
using System.Text;
using ID3renamer.TagClasses;
using ID3renamer.ProcessingDialog;

namespace ID3renamer.Writing.Features
{
    internal class CharacterSubstitution : BasicWriting
    {
        /// <summary>
        /// The character at position i of _from maps to the character at the same position in _to;
        /// positions past the end of _to delete the character.
        /// </summary>
        private string _from;
        private string _to;

        public CharacterSubstitution(IProcessingDialog dialog, string directory, bool subDirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage TextsAndUsage,
            string from, string to)
            : base(dialog, directory, subDirectories, tags, confirmations, ignoreErrors, TextsAndUsage)
        {
            _from = from;
            _to = to;
        }

        protected override void FillTag1(MP3File FileInfo, int loopCounter)
        {
            // A null slot leaves that tag field unassigned here.
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v1.Artist = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v1.Album = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Album]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
                FileInfo.ID3v1.Title = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Title]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v1.Year = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Year]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
            {
                // ID3v1 stores the track as a byte, so the substituted text is parsed as an
                // integer, "3/12" (number/total) as 3; text that fails to parse gives 0, and
                // values above 255 wrap in the cast, so 300 becomes 44.
                int trackInt = 0;
                int.TryParse(ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Track]).Split('/')[0], out trackInt);
                FileInfo.ID3v1.Track = (byte)trackInt;
            }
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v1.GenreName = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v1.Comment = this.ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment]);
        }

        protected override void FillTag2(MP3File FileInfo, int loopCounter)
        {
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist] != null)
                FileInfo.ID3v2.Artist = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Artist]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Album] != null)
                FileInfo.ID3v2.Album = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Album]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Title] != null)
                FileInfo.ID3v2.Title = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Title]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Year] != null)
                FileInfo.ID3v2.Year = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Year]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Track] != null)
                FileInfo.ID3v2.Track = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Track]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre] != null)
                FileInfo.ID3v2.Genre = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Genre]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment] != null)
                FileInfo.ID3v2.Comment = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Comment]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Composer] != null)
                FileInfo.ID3v2.Composer = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Composer]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Copyright] != null)
                FileInfo.ID3v2.Copyright = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Copyright]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Link] != null)
                FileInfo.ID3v2.Link = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Link]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Language] != null)
                FileInfo.ID3v2.Language = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Language]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.Encoder] != null)
                FileInfo.ID3v2.Encoder = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.Encoder]);
            if (_fieldsTextsAndUsage[FieldsTextsAndUsage.DiscNumber] != null)
                FileInfo.ID3v2.DiscNumber = ReplaceChars(_fieldsTextsAndUsage[FieldsTextsAndUsage.DiscNumber]);
        }

        private string ReplaceChars(string s)
        {
            // Replacements run one mapping pair at a time over the whole string, so later pairs
            // see earlier output. With _from "ab" and _to "bc", "ab" becomes "bb" after the first
            // pass and "cc" after the second. With _from "_-" and _to " ", "a_b-c" becomes "a bc".
            StringBuilder sb = new StringBuilder(s);
            for (int i = 0; i < _from.Length; i++)
                sb = sb.Replace(_from[i].ToString(), (i < _to.Length) ? _to[i].ToString() : string.Empty);

            return sb.ToString();
        }
    }
}
