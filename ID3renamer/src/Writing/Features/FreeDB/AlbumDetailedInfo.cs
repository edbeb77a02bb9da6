/*
 * Holds one disc's details from the online disc database: artist, album, year and genre as plain
 * strings, plus lists of track titles. The two lists are created in the constructor and exposed
 * only through getters, so they are never null and callers fill them in place rather than
 * replacing them. Only the order in which items are added ties a title to a track.
 */
using System.Collections.Generic;

namespace ID3renamer.Writing.Features.FreeDB
{
    /// <summary>
    /// Represents information that fit to FreeDB database (disc/album related stuff)
    /// </summary>
    public class AlbumDetailedInfo
    {
        private string _artist;
        /// <summary>
        /// Artist name
        /// </summary>
        public string Artist
        {
            get { return _artist; }
            set { _artist = value; }
        }
        private string _albumName;
        /// <summary>
        /// Album name
        /// </summary>
        public string AlbumName
        {
            get { return _albumName; }
            set { _albumName = value; }
        }
        private string _year;
        /// <summary>
        /// Track year
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }
        private string _genre;
        /// <summary>
        /// Track genre
        /// </summary>
        public string Genre
        {
            get { return _genre; }
            set { _genre = value; }
        }
        private List<string> _titles;
        /// <summary>
        /// List of titles of separate tracks
        /// </summary>
        public List<string> Titles
        {
            get { return _titles; }
        }
        private List<string> _extTitles;
        /// <summary>
        /// Both lists start empty, so an instance with no titles added reports a Count of 0 rather
        /// than null.
        /// </summary>
        public AlbumDetailedInfo()
        {
            _titles = new List<string>();
            _extTitles = new List<string>();
        }
        /// <summary>
        /// External titles are not supported yet
        /// </summary>
        public List<string> ExtTitles
        {
            get { return _extTitles; }
        }
    }
}
