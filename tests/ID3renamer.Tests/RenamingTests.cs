/*
 * Renames generated MP3 files by tag formulas and runs the name-changing features, with each job
 * executed on an STA thread over a processing dialog before the folder's file names are checked.
 * Rename builds BasicRenamingWithPathCreating when paths may be created and BasicRenaming
 * otherwise, with the same arguments for both. Test files get their tags from Helpers.Tagged
 * beforehand, and Names sorts file names ordinally so each expected array has one fixed order.
 */
using System.IO;
using System.Linq;
using ID3renamer.Renaming;
using ID3renamer.Renaming.Features;
using ID3renamer.Writing;
using Xunit;
using static ID3renamer.Tests.Helpers;
using F = ID3renamer.FieldsTextsAndUsage;

namespace ID3renamer.Tests
{
    public class RenamingTests
    {
        /// <summary>
        /// Every file gets the album "Album", which the folder formula test reads back.
        /// </summary>
        static string Tagged(string dir, string name, string artist, string title, string track, int frames = 200) =>
            Helpers.Tagged(dir, name, Fields(F.Artist, artist, F.Title, title, F.Track, track, F.Album, "Album"), frames);

        static void Rename(string dir, string formula, bool overwrite = false, bool sameAudio = false, bool ignoreBlanks = false,
            string folderFormula = "", bool renameFolder = false, SpecialChars chars = null, bool createPaths = false, int zeros = 2)
        {
            OnUiThread(() =>
            {
                BasicRenaming job = createPaths
                    ? new BasicRenamingWithPathCreating(Dialog(), formula, dir, false, Both, false, true, overwrite, sameAudio, ignoreBlanks, true, zeros, folderFormula, renameFolder, chars ?? DefaultSpecialChars())
                    : new BasicRenaming(Dialog(), formula, dir, false, Both, false, true, overwrite, sameAudio, ignoreBlanks, true, zeros, folderFormula, renameFolder, chars ?? DefaultSpecialChars());
                job.Execute();
            });
        }

        /// <summary>
        /// Ordinal order puts uppercase before lowercase, so "Same.mp3" sorts ahead of "a.mp3" and
        /// "Tagged.mp3" ahead of "untagged.mp3".
        /// </summary>
        static string[] Names(string dir) => Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal).ToArray();

        [Fact]
        public void Go_RenamesByFormulaWithPaddedTrack_AndRenamesTheFolder()
        {
            string parent = NewFolder();
            string dir = Directory.CreateDirectory(Path.Combine(parent, "old")).FullName;
            Tagged(dir, "x.mp3", "Artist", "Title", "1");
            Rename(dir, "%Track - %Artist - %Title", folderFormula: "%Artist - %Album", renameFolder: true);
            // The folder "old" takes the name "Artist - Album" from the tags, and track 1 is
            // padded to 01 by the default of two digits.
            Assert.Equal(new[] { "01 - Artist - Title.mp3" }, Names(Path.Combine(parent, "Artist - Album")));
        }

        [Fact]
        public void Go_PadsTheTrackToTheChosenLength()
        {
            string dir = NewFolder();
            Tagged(dir, "a.mp3", "A", "T", "7");
            Tagged(dir, "b.mp3", "A", "T", "12");
            Rename(dir, "%Track", zeros: 3);
            // Tracks 7 and 12, padded to three digits, become 007 and 012.
            Assert.Equal(new[] { "007.mp3", "012.mp3" }, Names(dir));
        }

        [Fact]
        public void Go_SkipsFileWithBlankUsedField_OnlyWhenIgnoring()
        {
            string dir = NewFolder();
            Tagged(dir, "x.mp3", "", "Title", "1");
            // The artist is blank, so ignoring blanks leaves x.mp3 alone, while without that
            // option the blank adds nothing and the name is just the title.
            Rename(dir, "%Artist%Title", ignoreBlanks: true);
            Assert.Equal(new[] { "x.mp3" }, Names(dir));
            Rename(dir, "%Artist%Title", ignoreBlanks: false);
            Assert.Equal(new[] { "Title.mp3" }, Names(dir));
        }

        [Fact]
        public void Go_LeavesAFileWithoutTagsAsItIs()
        {
            string dir = NewFolder();
            Mp3(dir, "untagged.mp3");
            Tagged(dir, "x.mp3", "A", "Tagged", "1");
            Rename(dir, "%Title");
            Assert.Equal(new[] { "Tagged.mp3", "untagged.mp3" }, Names(dir));
        }

        [Fact]
        public void Go_OverwritesExistingTargetOnlyAsTheOptionsSay()
        {
            string dir = NewFolder();
            Tagged(dir, "a.mp3", "A", "Same", "1", frames: 200);
            Mp3(dir, "Same.mp3", frames: 400);
            Rename(dir, "%Title");
            Assert.Equal(new[] { "Same.mp3", "a.mp3" }, Names(dir));
            // Overwriting only when the audio is the same still refuses, since the 400-frame file
            // differs from the 200-frame one.
            Rename(dir, "%Title", overwrite: true, sameAudio: true);
            Assert.Equal(new[] { "Same.mp3", "a.mp3" }, Names(dir));
            Rename(dir, "%Title", overwrite: true);
            Assert.Equal(new[] { "Same.mp3" }, Names(dir));
            // 200 frames of 417 bytes at 128 kbps last 200 × 417 × 8 / 128000 ≈ 5.2 seconds,
            // against about 10.4 for the replaced file, so a Duration of 5 shows that a.mp3 took
            // its place.
            Assert.Equal(5, Read(Path.Combine(dir, "Same.mp3")).Duration);
        }

        [Fact]
        public void Go_ReplacesCharactersAFileNameCannotHold()
        {
            string dir = NewFolder();
            Tagged(dir, "a.mp3", "AC/DC", "Live: Now?", "1");
            SpecialChars chars = DefaultSpecialChars();
            chars[1] = "-";
            chars[2] = "";
            // The expected name shows slot 1 turning the slash into "-", slot 2 dropping the
            // colon, and the question mark keeping the default "_".
            Rename(dir, "%Artist %Title", chars: chars);
            Assert.Equal(new[] { "AC-DC Live Now_.mp3" }, Names(dir));
        }

        [Theory]
        [InlineData(@"%Artist\%Album\%Title")]
        [InlineData("%Artist/%Album/%Title")]
        public void AllowCreatingPaths_MovesFilesIntoNewFolders(string formula)
        {
            string dir = NewFolder();
            Tagged(dir, "a.mp3", "Artist", "Title", "1");
            // Backslash and slash both work as separators, giving Artist/Album/Title.mp3 under
            // dir.
            Rename(dir, formula, createPaths: true);
            Assert.True(File.Exists(Path.Combine(dir, "Artist", "Album", "Title.mp3")));
        }

        [Fact]
        public void Features_RenameFilesAndFolder()
        {
            string parent = NewFolder();
            string dir = Directory.CreateDirectory(Path.Combine(parent, "my album")).FullName;
            Mp3(dir, "hello world.mp3");
            // Only the next-to-last flag differs from the later feature runs, and after this run
            // the folder is found as "My Album", so the test follows the new path.
            OnUiThread(() => new CapitalizeFirstLetterOfEachWord(Dialog(), dir, false, false, true, false, false, true, DefaultSpecialChars()).Execute());
            dir = Path.Combine(parent, "My Album");
            Assert.Equal(new[] { "Hello World.mp3" }, Names(dir));

            File.Move(Path.Combine(dir, "Hello World.mp3"), Path.Combine(dir, "Café Crème.mp3"));
            OnUiThread(() => new RemoveDiacritics(Dialog(), dir, false, false, true, false, false, false, DefaultSpecialChars()).Execute());
            Assert.Equal(new[] { "Cafe Creme.mp3" }, Names(dir));

            OnUiThread(() => new CharacterSubstitution(Dialog(), dir, false, false, true, false, false, false, DefaultSpecialChars(), " ", "_").Execute());
            Assert.Equal(new[] { "Cafe_Creme.mp3" }, Names(dir));
        }

        [Fact]
        public void Capitalize_PassesOverANameWithNothingBeforeTheExtension()
        {
            string dir = NewFolder();
            Mp3(dir, ".mp3");
            Mp3(dir, "b c.mp3");
            OnUiThread(() => new CapitalizeFirstLetterOfEachWord(Dialog(), dir, false, false, true, false, false, false, DefaultSpecialChars()).Execute());
            // A name with nothing before the extension stays as it is, while the other file is
            // still capitalized.
            Assert.Equal(new[] { ".mp3", "B C.mp3" }, Names(dir));
        }
    }
}
