/*
 * The ID3v1 tag of an MP3: the 128-byte block at the end of the file that starts with "TAG".
 * Title, artist and album take 30 bytes each, year 4, comment 28 followed by a zero byte and the
 * track byte (ID3v1.1), and the last byte is the genre's index in the standard genre list.
 * Whether the tag exists is kept in TagInfo1, as ID3v2 keeps its own in TagInfo2.
 */
using System;
using System.IO;
using System.Text;

namespace ID3renamer.TagClasses
{
    public class ID3v1
    {
        private const int TagSize = 128;                //id3v1 tag size at the end of file
        private const string ID3v1ID = "TAG";           //id3v1 tag ID
        private const byte NoGenre = 255;               //genre byte of a tag without genre

        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        //standard id3v1 genre list, the genre byte is an index into it
        private static readonly string[] Genres = {
            "Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop", "Jazz", "Metal",
            "New Age", "Oldies", "Other", "Pop", "R&B", "Rap", "Reggae", "Rock", "Techno", "Industrial",
            "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", "Euro-Techno", "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk",
            "Fusion", "Trance", "Classical", "Instrumental", "Acid", "House", "Game", "Sound Clip", "Gospel", "Noise",
            "AlternRock", "Bass", "Soul", "Punk", "Space", "Meditative", "Instrumental Pop", "Instrumental Rock", "Ethnic", "Gothic",
            "Darkwave", "Techno-Industrial", "Electronic", "Pop-Folk", "Eurodance", "Dream", "Southern Rock", "Comedy", "Cult", "Gangsta",
            "Top 40", "Christian Rap", "Pop/Funk", "Jungle", "Native American", "Cabaret", "New Wave", "Psychadelic", "Rave", "Showtunes",
            "Trailer", "Lo-Fi", "Tribal", "Acid Punk", "Acid Jazz", "Polka", "Retro", "Musical", "Rock & Roll", "Hard Rock" };

        private TagInfo1 _tagInfo;      //structure that holds id3v1 tag state

        private string _title;
        private string _artist;
        private string _album;
        private string _year;
        private string _comment;
        private byte _track;
        private byte _genre;

        public ID3v1()
        {
            _tagInfo = new TagInfo1();
            ResetData();
        }

        public bool ReadFromFile(string fileName)
        {
            //a file without the tag block reads fine, only Exists stays false
            ResetData();
            try
            {
                byte[] tag = new byte[TagSize];
                using (Stream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    if (!ReadTagBlock(file, tag))
                        return true;
                }
                _tagInfo.Exists = true;
                _title = GetText(tag, 3, 30);
                _artist = GetText(tag, 33, 30);
                _album = GetText(tag, 63, 30);
                _year = GetText(tag, 93, 4);
                //ID3v1.1 keeps the track in the last comment byte behind a zero byte
                bool hasTrack = (tag[125] == 0);
                _comment = GetText(tag, 97, hasTrack ? 28 : 30);
                _track = hasTrack ? tag[126] : (byte)0;
                _genre = tag[127];
                return true;
            }
            catch (Exception)
            {   //Permission denied, file missing
                return false;
            }
        }

        public bool SaveToFile(string fileName)
        {
            //replace the tag block, or append one
            try
            {
                using (Stream file = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    file.Seek(ReadTagBlock(file, new byte[TagSize]) ? -TagSize : 0, SeekOrigin.End);
                    file.Write(BuildTagBlock(), 0, TagSize);
                }
                _tagInfo.Exists = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RemoveFromFile(string fileName)
        {
            //cut the tag block off the end of file
            try
            {
                using (Stream file = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    if (ReadTagBlock(file, new byte[TagSize]))
                        file.SetLength(file.Length - TagSize);
                }
                ResetData();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool ReadTagBlock(Stream file, byte[] tag)
        {
            //reads the last 128 bytes, true when they hold a tag
            if (file.Length < TagSize)
                return false;
            file.Seek(-TagSize, SeekOrigin.End);
            return (file.Read(tag, 0, TagSize) == TagSize) && (Latin1.GetString(tag, 0, 3) == ID3v1ID);
        }

        private byte[] BuildTagBlock()
        {
            byte[] tag = new byte[TagSize];
            SetText(tag, 0, 3, ID3v1ID);
            SetText(tag, 3, 30, _title);
            SetText(tag, 33, 30, _artist);
            SetText(tag, 63, 30, _album);
            SetText(tag, 93, 4, _year);
            SetText(tag, 97, 28, _comment);
            tag[125] = 0;
            tag[126] = _track;
            tag[127] = _genre;
            return tag;
        }

        private string GetText(byte[] tag, int offset, int length)
        {
            //text ends at the first zero byte, trailing spaces are padding
            string text = Latin1.GetString(tag, offset, length);
            int end = text.IndexOf('\0');
            return (end < 0 ? text : text.Substring(0, end)).TrimEnd();
        }

        private void SetText(byte[] tag, int offset, int length, string text)
        {
            byte[] bytes = Latin1.GetBytes(text ?? String.Empty);
            Array.Copy(bytes, 0, tag, offset, Math.Min(bytes.Length, length));
        }

        private void ResetData()
        {
            _tagInfo.Exists = false;
            _title = String.Empty;
            _artist = String.Empty;
            _album = String.Empty;
            _year = String.Empty;
            _comment = String.Empty;
            _track = 0;
            _genre = NoGenre;
        }

        public bool Exists
        {
            get { return _tagInfo.Exists; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Artist
        {
            get { return _artist; }
            set { _artist = value; }
        }

        public string Album
        {
            get { return _album; }
            set { _album = value; }
        }

        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public byte Track
        {
            get { return _track; }
            set { _track = value; }
        }

        public string GenreName
        {
            get
            {   //an index outside the list gives no genre
                return (_genre < Genres.Length) ? Genres[_genre] : String.Empty;
            }
            set
            {   //an unknown name gives no genre
                int index = Array.FindIndex(Genres, g => String.Equals(g, value, StringComparison.OrdinalIgnoreCase));
                _genre = (index < 0) ? NoGenre : (byte)index;
            }
        }
    }
}
