/*
 * Bundles the sort order, the playlist type and the full-path choice into one object, whose values
 * the constructor sets once and callers only read afterwards.
 */
using System;

namespace ID3renamer.Special
{
    class M3UPlaylistOptions
    {
        private M3UPlaylistType _type;
        private M3UPlaylistSort _sort;
        private bool _useFullPath;

        /// <summary>
        /// The parameters take sort before type, the reverse of the field order, so callers must
        /// pass them in this order.
        /// </summary>
        public M3UPlaylistOptions(M3UPlaylistSort sort, M3UPlaylistType type, bool useFullPath)
        {
            _type = type;
            _sort = sort;
            _useFullPath = useFullPath;
        }

        public M3UPlaylistType Type
        {
            get { return _type; }
        }

        public M3UPlaylistSort Sort
        {
            get { return _sort; }
        }

        public bool UseFullPath
        {
            get { return _useFullPath; }
        }
    }
}
