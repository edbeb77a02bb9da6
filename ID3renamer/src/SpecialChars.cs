/*
 * Indexer over nine strings that start as null; an index outside 0 to 8 throws.
 */
namespace ID3renamer
{
    public class SpecialChars
    {
        string[] _specialChars = new string[9];
        public string this[int index]
        {
            get { return _specialChars[index]; }
            set { _specialChars[index] = value; }
        }
    }

}
