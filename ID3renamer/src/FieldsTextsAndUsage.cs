/*
 * Holds one optional text per tag field, addressed by the index constants below. A null slot means
 * the field is not in use. The thirteen slots match indexes 0 to 12.
 */
using System.Text;

namespace ID3renamer
{
    public class FieldsTextsAndUsage
    {
        public const int Artist = 0;
        public const int Album = 1;
        public const int Title = 2;
        /// <summary>
        /// Year and Track swap places in numeric order. The writers only need each index to be
        /// distinct and below 13.
        /// </summary>
        public const int Year = 4;
        public const int Track = 3;
        public const int Genre = 5;
        public const int Comment = 6;
        public const int Composer = 7;
        public const int Copyright = 8;
        public const int Link = 9;
        public const int Language = 10;
        public const int Encoder = 11;
        public const int DiscNumber = 12;

        string[] _fieldsTextsAndUsage = new string[13];

        public string this[int index]
        {
            get { return _fieldsTextsAndUsage[index]; }
            set { _fieldsTextsAndUsage[index] = value; }
        }
    }
}
