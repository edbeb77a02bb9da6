/*
 * Holds one playlist entry as four values that the constructor sets once and read-only properties
 * expose, so an item never changes after it is built.
 */
namespace ID3renamer.Special
{
    class M3UPlaylistItem
    {
        private string _id;
        private string _title;
        private int _length;
        private string _fileName;

        /// <summary>
        /// Stores the arguments as given, with no checks, so null strings stay null.
        /// </summary>
        public M3UPlaylistItem(string id, string title, int length, string fileName)
        {
            _id = id;
            _title = title;
            _length = length;
            _fileName = fileName;
        }

        public string ID
        {
            get { return _id; }
        }

        public string Title
        {
            get { return _title; }
        }

        public int Length
        {
            get { return _length; }
        }

        public string FileName
        {
            get { return _fileName; }
        }
    }
}
