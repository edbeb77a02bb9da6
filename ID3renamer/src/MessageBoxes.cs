/*
 * Wrappers over MessageBox.Show with an empty caption: a question box that returns the answer,
 * plus error and information boxes.
 */
using System.Windows.Forms;

namespace ID3renamer
{
    public class MessageBoxes
    {
        /// <summary>
        /// Return true when yes/OK pressed
        /// </summary>
        public static bool QuestionBox(string s)
        {
            // Only OK counts as yes; Cancel or closing the box returns false.
            return MessageBox.Show(s, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static void ErrorBox(string s)
        {
            MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static void InfoBox(string s)
        {
            MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
