/*
 * Parses a hyphenated hex guid string into a struct whose int, two shorts and inline eight-byte
 * array follow the binary guid layout for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace JFolderTree
{
    /// <summary>
    /// Create the formatted guid here.
    /// </summary>
    public struct REFIID
    {
        public int x;
        public Int16 s1, s2;
        /// <summary>
        /// Marshals the array as eight inline bytes, not a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] chars;

        public REFIID(String guid)
        {
            // Needs at least five hyphen-separated groups, or indexing below throws.
            String[] strings = guid.Split('-');

            x = Convert.ToInt32(strings[0], 16);
            // Hex values above 7FFF wrap negative, e.g. "8000" gives -32768.
            s1 = Convert.ToInt16(strings[1], 16);
            s2 = Convert.ToInt16(strings[2], 16);

            // Sixteen hex digits become eight byte pairs, e.g. "0123"+"456789ABCDEF" gives 0x01
            // through 0xEF.
            string s = strings[3] + strings[4];
            chars = new byte[8] { Convert.ToByte(s.Substring(0, 2), 16), Convert.ToByte(s.Substring(2, 2), 16),
                                    Convert.ToByte(s.Substring(4, 2), 16), Convert.ToByte(s.Substring(6, 2), 16),
                                    Convert.ToByte(s.Substring(8, 2), 16), Convert.ToByte(s.Substring(10, 2), 16),
                                    Convert.ToByte(s.Substring(12, 2), 16), Convert.ToByte(s.Substring(14, 2), 16)};
        } //end of initialiser

    } //end of REFIID Struct
}
