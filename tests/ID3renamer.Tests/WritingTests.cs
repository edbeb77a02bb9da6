/*
 * Tests for the tag-writing operations and the tag reader. Each test builds MP3 files in a new
 * folder with Helpers.Mp3, runs an operation's Execute on the UI thread, then reads the result
 * back with Read. Some tests write raw ID3v1 or ID3v2 bytes by hand, using Frame and a handmade
 * header, to check the reader on layouts the writer does not produce. Files are numbered in name
 * order even when they were created in another order. So the expected per-file values follow a, b,
 * c.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ID3renamer.Writing;
using ID3renamer.Writing.Features;
using Xunit;
using static ID3renamer.Tests.Helpers;
using F = ID3renamer.FieldsTextsAndUsage;

namespace ID3renamer.Tests
{
    public class WritingTests
    {
        [Fact]
        public void Go_WritesCheckedFieldsIntoBothTags_AndKeepsUnchecked()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            OnUiThread(() =>
            {
                // The first write sets Album to "Kept". The second call leaves Album unchecked, so
                // Album must survive while Artist is overwritten.
                new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Artist, "Old", F.Album, "Kept")).Execute();
                new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Artist, "Artist", F.Track, "7", F.Genre, "Rock", F.Composer, "Bach")).Execute();
            });
            var file = Read(mp3);
            Assert.Equal(5, file.Duration);
            Assert.Equal(("Artist", "Kept", (byte)7, "Rock"), (file.ID3v1.Artist, file.ID3v1.Album, file.ID3v1.Track, file.ID3v1.GenreName));
            // Composer is checked only in ID3v2, since ID3v1 has no field for it.
            Assert.Equal(("Artist", "Kept", "7", "Rock", "Bach"), (file.ID3v2.Artist, file.ID3v2.Album, file.ID3v2.Track, file.ID3v2.Genre, file.ID3v2.Composer));
        }

        [Theory]
        [InlineData(TagsUsage.ID3v1, true, false)]
        [InlineData(TagsUsage.ID3v2, false, true)]
        public void Go_WritesOnlyTheTagVersionsInUse(TagsUsage tags, bool v1, bool v2)
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, tags, false, true, Fields(F.Title, "T")).Execute());
            var file = Read(mp3);
            // Only the tag version named in the usage value is created; the other must not exist.
            Assert.Equal((v1, v2), (file.ID3v1.Exists, file.ID3v2.Exists));
        }

        [Fact]
        public void ID3v1_KeepsItsFieldLimits_AndReadsVersion10Comments()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            // These values overflow ID3v1's fixed fields. The title is 40 characters against a
            // 30-byte field, the genre is not in the genre list, and the track exceeds a byte.
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, TagsUsage.ID3v1, false, true, Fields(F.Title, new string('x', 40), F.Genre, "No Such Genre", F.Track, "300")).Execute());
            var file = Read(mp3);
            // The title is cut to 30 characters, and the unknown genre reads back as an empty
            // name. The track is stored as one byte, so 300 becomes 300 − 256 = 44.
            Assert.Equal((new string('x', 30), "", (byte)44), (file.ID3v1.Title, file.ID3v1.GenreName, file.ID3v1.Track));
            Assert.Equal(5, file.Duration);

            // An ID3v1.0 tag: a 30-byte comment with no track byte.
            byte[] data = File.ReadAllBytes(mp3);
            // The ID3v1 tag is the last 128 bytes of the file. The comment starts at offset 97,
            // after "TAG", 3 × 30 bytes of title, artist and album, and 4 of year. Filling bytes
            // 97–126 makes byte 125 nonzero, so the reader must treat the whole 30 bytes as
            // comment and report track 0. Byte 127, the genre, is untouched.
            for (int i = 97; i < 127; i++) data[data.Length - 128 + i] = (byte)'c';
            File.WriteAllBytes(mp3, data);
            file = Read(mp3);
            Assert.Equal((new string('c', 30), (byte)0), (file.ID3v1.Comment, file.ID3v1.Track));
        }

        /// <summary>An ID3v2.3 frame: id, big-endian size, no flags, then the encoding byte and the data.</summary>
        static byte[] Frame(string id, byte encoding, params byte[][] parts)
        {
            // The size written into the header counts the encoding byte too, because it is put in
            // front of the parts before measuring.
            byte[] data = new[] { new[] { encoding } }.Concat(parts).SelectMany(p => p).ToArray();
            // Only the low two size bytes are filled, so a frame built here holds at most 65535
            // data bytes.
            return Encoding.ASCII.GetBytes(id).Concat(new byte[] { 0, 0, (byte)(data.Length >> 8), (byte)data.Length, 0, 0 }).Concat(data).ToArray();
        }

        [Fact]
        public void Go_KeepsTheEncodingOfFramesAlreadyInTheFile()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            // These are the UTF-16 byte-order marks: FF FE for little-endian, FE FF for
            // big-endian. They let encoding 1 frames be checked in both byte orders.
            byte[] le = { 0xFF, 0xFE }, be = { 0xFE, 0xFF };
            byte[] frames = new[]
            {
                Frame("TIT2", 1, le, Encoding.Unicode.GetBytes("Café")),
                Frame("TPE1", 1, be, Encoding.BigEndianUnicode.GetBytes("Zoë")),
                Frame("TALB", 3, Encoding.UTF8.GetBytes("Señor")),
                Frame("COMM", 1, Encoding.ASCII.GetBytes("eng"), le, Encoding.Unicode.GetBytes("d\0"), le, Encoding.Unicode.GetBytes("old")),
            }.SelectMany(f => f).ToArray();
            // This is the ID3v2.3 header: "ID3", version 3.0, no flags, then a size in four 7-bit
            // bytes. Only the last two are set, which covers frames up to 16383 bytes.
            byte[] header = { (byte)'I', (byte)'D', (byte)'3', 3, 0, 0, 0, 0, (byte)(frames.Length >> 7), (byte)(frames.Length & 0x7F) };
            // The handmade tag is put in front of the helper's MP3 bytes, so the audio that
            // follows stays as it was.
            File.WriteAllBytes(mp3, header.Concat(frames).Concat(File.ReadAllBytes(mp3)).ToArray());
            var file = Read(mp3);
            Assert.Equal(("Café", "Zoë", "Señor", "old"), (file.ID3v2.Title, file.ID3v2.Artist, file.ID3v2.Album, file.ID3v2.Comment));

            // Only Album and Comment are rewritten. Title and Artist must come back exactly as
            // read, and in their original encodings.
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, TagsUsage.ID3v2, false, true, Fields(F.Album, "Olé", F.Comment, "new")).Execute());
            file = Read(mp3);
            Assert.Equal(("Café", "Zoë", "Olé", "new"), (file.ID3v2.Title, file.ID3v2.Artist, file.ID3v2.Album, file.ID3v2.Comment));
            // A UTF-8 byte-order mark decodes to U+FEFF, so this checks that the rewrite does not
            // put one anywhere in the file.
            Assert.DoesNotContain("\uFEFF", Encoding.UTF8.GetString(File.ReadAllBytes(mp3)), StringComparison.Ordinal);
        }

        [Fact]
        public void ID3v2_SavedOverALargerTag_PadsToItsSize()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, TagsUsage.ID3v2, false, true, Fields(F.Title, "T")).Execute());
            // Writing one short title still gives a 4096-byte tag, so the tag is padded.
            Assert.Equal(4096, Read(mp3).ID3v2.TagSize);
            var tag = new ID3renamer.TagClasses.ID3v2 { Title = "Other" };
            Assert.True(tag.SaveToFile(mp3));
            var file = Read(mp3);
            // Saving a smaller tag over the existing one keeps the 4096 size rather than shrinking
            // the file. The unchanged 5-second duration shows the audio was not shifted or cut.
            Assert.Equal(("Other", 4096, 5L), (file.ID3v2.Title, file.ID3v2.TagSize, file.Duration));
        }

        [Fact]
        public void Read_SkipsAFreeFormatHeaderBeforeTheAudio()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            // The four prepended bytes begin with an MPEG frame sync but carry a zero bitrate
            // field, so no frame length can be computed from them.
            File.WriteAllBytes(mp3, new byte[] { 0xFF, 0xFB, 0x00, 0x00 }.Concat(File.ReadAllBytes(mp3)).ToArray());
            // Reading runs on a task with a 10-second limit, so a scan that never moves past the
            // header fails the test instead of hanging it.
            var read = System.Threading.Tasks.Task.Run(() => Read(mp3));
            Assert.True(read.Wait(10000), "reading never ended");
            Assert.Equal(5, read.Result.Duration);
        }

        [Fact]
        public void Go_ReachesSubfoldersOnlyWhenAsked()
        {
            string dir = NewFolder();
            string sub = Directory.CreateDirectory(Path.Combine(dir, "cd2")).FullName;
            string mp3 = Mp3(sub, "b.mp3");
            // With the third argument false, the file in cd2 is not reached and gets no tag. With
            // it true below, the file is tagged.
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Title, "T")).Execute());
            Assert.False(Read(mp3).ID3v2.Exists);
            OnUiThread(() => new BasicWriting(Dialog(), dir, true, Both, false, true, Fields(F.Title, "T")).Execute());
            Assert.Equal("T", Read(mp3).ID3v2.Title);
        }

        [Fact]
        public void TrackFromFileOrder_NumbersFilesInListedOrder()
        {
            string dir = NewFolder();
            foreach (string name in new[] { "c.mp3", "a.mp3", "b.mp3" }) Mp3(dir, name);
            // The files are created in the order c, a, b but numbered in name order. The ID3v1
            // track byte gets the same numbers.
            OnUiThread(() => new BasicWritingTrackFromFileOrder(Dialog(), dir, false, Both, false, true, Fields()).Execute());
            string[] listed = new[] { "a.mp3", "b.mp3", "c.mp3" }.Select(n => Path.Combine(dir, n)).ToArray();
            Assert.Equal(new[] { "1", "2", "3" }, listed.Select(f => Read(f).ID3v2.Track));
            Assert.Equal(new byte[] { 1, 2, 3 }, listed.Select(f => Read(f).ID3v1.Track));
        }

        [Fact]
        public void TitleFromFile_TakesOneLinePerFile_AndBlankPastTheEnd()
        {
            string dir = NewFolder();
            foreach (string name in new[] { "c.mp3", "a.mp3", "b.mp3" }) Mp3(dir, name);
            string titles = Path.Combine(NewFolder(), "titles.txt");
            File.WriteAllLines(titles, new[] { "One", "Two" });
            // The titles file has two lines for three files. The third file in name order must get
            // an empty title in both tags.
            OnUiThread(() => new BasicWritingTitleFromFile(Dialog(), dir, false, Both, false, true, Fields(), titles).Execute());
            string[] listed = new[] { "a.mp3", "b.mp3", "c.mp3" }.Select(n => Path.Combine(dir, n)).ToArray();
            Assert.Equal(new[] { "One", "Two", "" }, listed.Select(f => Read(f).ID3v2.Title));
            Assert.Equal(new[] { "One", "Two", "" }, listed.Select(f => Read(f).ID3v1.Title));
        }

        [Fact]
        public void RemoveDiacritics_CleansCheckedFieldsOfExistingTags()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            OnUiThread(() =>
            {
                new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Title, "Café Crème", F.Album, "Señor")).Execute();
                // Only the Title field is checked; its empty text is not written as a value. So
                // Album keeps its ñ.
                new RemoveDiacritics(Dialog(), dir, false, Both, false, true, Fields(F.Title, "")).Execute();
            });
            var file = Read(mp3);
            Assert.Equal(("Cafe Creme", "Señor"), (file.ID3v2.Title, file.ID3v2.Album));
            Assert.Equal(("Cafe Creme", "Señor"), (file.ID3v1.Title, file.ID3v1.Album));
        }

        [Theory]
        [InlineData(TagSynchronizingDirection.From1To2)]
        [InlineData(TagSynchronizingDirection.From2To1)]
        public void TagSynchronizing_CopiesCheckedFieldsToTheOtherVersion(TagSynchronizingDirection direction)
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            bool from1 = direction == TagSynchronizingDirection.From1To2;
            OnUiThread(() =>
            {
                // The source values go into one tag version only. Year is written but left
                // unchecked in the sync below, so it must stay only in the source version.
                new BasicWriting(Dialog(), dir, false, from1 ? TagsUsage.ID3v1 : TagsUsage.ID3v2, false, true, Fields(F.Artist, "Source", F.Track, "4/12", F.Genre, "Jazz", F.Year, "1999")).Execute();
                new TagSynchronizing(Dialog(), dir, false, Both, false, true, Fields(F.Artist, "", F.Track, "", F.Genre, ""), direction).Execute();
            });
            var file = Read(mp3);
            // Copying ID3v1 to ID3v2 can only give "4", because ID3v1 holds the track as a single
            // byte. Copying the other way keeps "4/12" in ID3v2 and stores 4 in ID3v1.
            Assert.Equal(("Source", from1 ? "4" : "4/12", "Jazz"), (file.ID3v2.Artist, file.ID3v2.Track, file.ID3v2.Genre));
            Assert.Equal(("Source", (byte)4, "Jazz"), (file.ID3v1.Artist, file.ID3v1.Track, file.ID3v1.GenreName));
            Assert.Equal(from1 ? "" : "1999", file.ID3v2.Year);
            Assert.Equal(from1 ? "1999" : "", file.ID3v1.Year);
        }

        [Fact]
        public void CharacterSubstitution_DialogNeedsBothBoxes_ThenWritesSubstitutedTexts()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            OnUiThread(() =>
            {
                var dialog = new CharacterSubstitutionDialog();
                var ok = dialog.Controls.Find("btnOK", false)[0];
                var from = dialog.Controls.Find("tbFrom", false)[0];
                var to = dialog.Controls.Find("tbTo", false)[0];
                // OK stays disabled until both boxes have text of equal length. "_" with "ab"
                // fails, while "_" with " " passes.
                from.Text = "_";
                Assert.False(ok.Enabled);
                to.Text = "ab";
                Assert.False(ok.Enabled);
                to.Text = " ";
                Assert.True(ok.Enabled);
                // The dialog's strings replace each "_" in the title with a space before writing.
                new CharacterSubstitution(Dialog(), dir, false, Both, false, true, Fields(F.Title, "my_song_title"), dialog.StringFrom, dialog.StringTo).Execute();
            });
            Assert.Equal("my song title", Read(mp3).ID3v2.Title);
            Assert.Equal("my song title", Read(mp3).ID3v1.Title);
        }

        [Fact]
        public void RemoveTag_RemovesBothVersions_AndKeepsTheAudio()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            // The length is taken before any tag is written.
            long length = new FileInfo(mp3).Length;
            OnUiThread(() =>
            {
                new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Title, "T")).Execute();
                new TagRemove(Dialog(), dir, false, Both, false, true, Fields()).Execute();
            });
            var file = Read(mp3);
            Assert.False(file.ID3v1.Exists);
            Assert.False(file.ID3v2.Exists);
            // After both tags are removed, the file returns to its exact original length.
            Assert.Equal(length, new FileInfo(mp3).Length);
        }
    }
}
