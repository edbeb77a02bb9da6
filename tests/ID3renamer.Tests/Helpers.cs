using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ID3renamer;
using ID3renamer.ProcessingDialog;
using ID3renamer.TagClasses;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ID3renamer.Tests
{
    /// <summary>Folders of generated MP3 files and the window a job runs over, as MainForm gives it.</summary>
    static class Helpers
    {
        public const TagsUsage Both = TagsUsage.ID3v1 | TagsUsage.ID3v2;

        /// <summary>Runs a test body on a thread of its own, as the program's UI thread.</summary>
        public static void OnUiThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "id3r-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An MP3 of 128 kbps 44.1 kHz MPEG-1 layer III frames, 417 bytes each.</summary>
        public static string Mp3(string dir, string name, int frames = 200)
        {
            byte[] data = new byte[frames * 417];
            for (int i = 0; i < frames; i++)
            {
                data[i * 417] = 0xFF;
                data[i * 417 + 1] = 0xFB;
                data[i * 417 + 2] = 0x90;
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>An MP3 in dir whose tags BasicWriting wrote, on its own, before it joined dir.</summary>
        public static string Tagged(string dir, string name, FieldsTextsAndUsage fields, int frames = 200)
        {
            string sub = NewFolder();
            Mp3(sub, name, frames);
            OnUiThread(() => new ID3renamer.Writing.BasicWriting(Dialog(), sub, false, Both, false, true, fields).Execute());
            File.Move(Path.Combine(sub, name), Path.Combine(dir, name));
            return Path.Combine(dir, name);
        }

        public static MP3File Read(string path)
        {
            MP3File file = new MP3File();
            Assert.True(file.ReadFromFile(path));
            return file;
        }

        /// <summary>The processing dialog over a shown window, as MainForm passes it to a job.</summary>
        public static ProcessingForm Dialog()
        {
            Form creator = new Form();
            creator.Show();
            return new ProcessingForm(creator);
        }

        public static FieldsTextsAndUsage Fields(params object[] indexAndText)
        {
            FieldsTextsAndUsage fields = new FieldsTextsAndUsage();
            for (int i = 0; i < indexAndText.Length; i += 2)
                fields[(int)indexAndText[i]] = (string)indexAndText[i + 1];
            return fields;
        }

        public static SpecialChars DefaultSpecialChars()
        {
            SpecialChars chars = new SpecialChars();
            for (int i = 0; i < 9; i++) chars[i] = "_";
            return chars;
        }
    }
}
