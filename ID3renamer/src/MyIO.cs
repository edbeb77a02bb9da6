/*
 * Static file helpers shared by renaming and tag writing: listing MP3 files and renaming folders.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ID3renamer
{
    class MyIO
    {
        /// <summary>
        /// Returns file names from a specified path matching mp3 extension
        /// </summary>
        /// <param name="path">The directory to search.</param>
        /// <param name="searchOption">One of the enumeration values that indicates whether
        /// the search operation should include all subdirectories or only the current directory.</param>
        /// <returns>An array of file names.</returns>
        public static string[] GetFiles(string path, SearchOption searchOption)
        {
            List<string> f = new List<string>();

            foreach (string file in Directory.GetFiles(path, "*.mp3", searchOption))
            {
                // A three-letter pattern like "*.mp3" also matches longer extensions such as
                // ".mp3x", so the suffix is checked again, ignoring case.
                if (file.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
                {
                    f.Add(file);
                }
            }

            // Listed by name, as Windows lists them; other file systems give no order.
            f.Sort(StringComparer.OrdinalIgnoreCase);
            return f.ToArray();
        }

        /// <summary>
        /// Renames directory through a temporary name, so that also a change of letter case only works
        /// </summary>
        public static void RenameDirectory(string oldName, string newName)
        {
            // Example: "abba" moves to "ABBA~" and then to "ABBA". The temporary path must not
            // already exist.
            System.IO.Directory.Move(oldName, newName + "~");
            System.IO.Directory.Move(newName + "~", newName);
        }
    }
}
