/*
 * Static string helpers: one strips accents by Unicode decomposition, the other joins an array
 * into text with one item per line.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ID3renamer.Utils
{
    public abstract class HelperStuff
    {
        // part found in StackOverflow
        // http://stackoverflow.com/questions/249087/how-do-i-remove-diacritics-accents-from-a-string-in-net

        /// <summary>
        /// Removes diacritics from string.
        /// Source: StackOverflow
        /// </summary>
        /// <param name="s">inupt string</param>
        /// <returns>string without diacritics</returns>
        public static string RemoveDiacritics(string s)
        {
            // FormD splits a letter such as "é" into 'e' plus a combining accent. The loop then
            // drops the accent, so "Café" becomes "Cafe". Letters with no decomposition are kept
            // unchanged.
            string normalizedString = s.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder(normalizedString.Length);

            for (int i = 0; i < normalizedString.Length; i++)
            {
                char c = normalizedString[i];
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }
		/// <summary>
		/// Puts string array on new lines and wraps it together
		/// </summary>
		/// <param name="a">Array of strings</param>
		/// <returns>One string</returns>
        public static string WrapStringArray(string[] a)
        {
            StringBuilder retval = new StringBuilder();
            foreach (var s in a)
            {
                // AppendLine adds a line break after every item, including the last. An empty
                // array gives an empty string.
                retval.AppendLine(s);
            }
            return retval.ToString();
        }



    }
}
