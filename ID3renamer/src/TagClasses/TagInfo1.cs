/*
 * Holds only a flag recording whether a version 1 tag exists.
 */
namespace ID3renamer.TagClasses
{
    class TagInfo1
    {
        public bool Exists;
    }
}
