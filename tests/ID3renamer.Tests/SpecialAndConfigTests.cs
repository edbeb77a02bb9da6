/*
 * Tests for M3U playlist generation and for the persisted user settings, run against real folders
 * and the per-user settings file. The playlist tests tag MP3 files with the Helpers methods, run
 * GenerateM3UPlaylist on the UI thread and compare the lines it writes. The settings tests delete
 * settings.xml under ApplicationData and reload the shared UserConfig.Default. At the end they
 * delete and reload again, so later code reading UserConfig.Default starts from defaults. Because
 * UserConfig.Default is one shared object, anything these tests set stays visible to other tests
 * until that last reload.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ID3renamer.Configuration;
using ID3renamer.Special;
using ID3renamer.Writing;
using Xunit;
using static ID3renamer.Tests.Helpers;
using F = ID3renamer.FieldsTextsAndUsage;

namespace ID3renamer.Tests
{
    public class SpecialAndConfigTests
    {
        // sort: M3UPlaylistSort value
        [Theory]
        [InlineData(1, "c.mp3", "a.mp3", "b.mp3")]
        [InlineData(2, "b.mp3", "c.mp3", "a.mp3")]
        [InlineData(3, "a.mp3", "b.mp3", "c.mp3")]
        [InlineData(4, "c.mp3", "b.mp3", "a.mp3")]
        [InlineData(0, "a.mp3", "b.mp3", "c.mp3")]
        public void Playlist_ListsFilesInTheChosenOrder(int sort, params string[] expected)
        {
            // The three files get different track, title, album and disc values, so each sort
            // value yields its own order. Sort 0 gives the listing order a, b, c.
            string dir = NewFolder();
            // name, track, title, album, disc
            foreach (var (name, track, title, album, disc) in new[] { ("a.mp3", "3", "Zulu", "A", "2"), ("b.mp3", "9", "Alpha", "B", "1"), ("c.mp3", "1", "Mike", "C", "1") })
                Tagged(dir, name, Fields(F.Track, track, F.Title, title, F.Album, album, F.DiscNumber, disc));
            // The playlist goes in a separate new folder, so it is not itself found among the
            // tagged files in dir.
            string playlist = Path.Combine(NewFolder(), "list.m3u");
            OnUiThread(() => new GenerateM3UPlaylist(Dialog(), playlist, dir, Both, new M3UPlaylistOptions((M3UPlaylistSort)sort, M3UPlaylistType.Simple, false), false, true).Execute());
            Assert.Equal(expected, File.ReadAllLines(playlist));
        }

        [Fact]
        public void Playlist_SortsNumberOfTotalTracks_AndKeepsSubfoldersWithoutFullPath()
        {
            string dir = NewFolder();
            // The tracks are given as number/total. Ordering on the text would put "10/12" before
            // "9/12", so the expected b-before-a order shows the number before the slash is
            // compared as a number.
            Tagged(dir, "a.mp3", Fields(F.Track, "10/12"));
            // The second file sits in the cd2 subfolder, so the expected relative entry
            // "cd2/b.mp3" shows that subfolders are scanned.
            Tagged(Directory.CreateDirectory(Path.Combine(dir, "cd2")).FullName, "b.mp3", Fields(F.Track, "9/12"));
            string playlist = Path.Combine(NewFolder(), "list.m3u");
            OnUiThread(() => new GenerateM3UPlaylist(Dialog(), playlist, dir, Both, new M3UPlaylistOptions(M3UPlaylistSort.Track, M3UPlaylistType.Simple, false), true, true).Execute());
            // The last option flag is false here, so entries are relative to dir. In the extended
            // test below it is true and the entry is the full path.
            Assert.Equal(new[] { Path.Combine("cd2", "b.mp3"), "a.mp3" }, File.ReadAllLines(playlist));
        }

        [Fact]
        public void Playlist_ExtendedAddsInfoLines_AndFullPathWhenChecked()
        {
            string dir = NewFolder();
            string mp3 = Mp3(dir, "a.mp3");
            // Artist and title are written first because the #EXTINF line is built from them.
            OnUiThread(() => new BasicWriting(Dialog(), dir, false, Both, false, true, Fields(F.Artist, "Artist", F.Title, "Title")).Execute());
            string playlist = Path.Combine(NewFolder(), "list.m3u");
            OnUiThread(() => new GenerateM3UPlaylist(Dialog(), playlist, dir, Both, new M3UPlaylistOptions(M3UPlaylistSort.Title, M3UPlaylistType.Extended, true), false, true).Execute());
            // The 5 is the duration in seconds that the Mp3 helper's file reads back as. "Artist -
            // Title" joins the two tag fields, and the last line is the absolute path mp3.
            Assert.Equal(new[] { "#EXTM3U", "#EXTINF:5,Artist - Title", mp3 }, File.ReadAllLines(playlist));
        }

        [Fact]
        public void Settings_SavedReadBackAfterReload_AndUnsavedGiveDefaults()
        {
            string file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ID3renamer", "settings.xml");
            // Deleting the file before Reload makes every property fall back to its default, which
            // the next two asserts check.
            File.Delete(file);
            UserConfig.Default.Reload();
            Assert.Equal("_", UserConfig.Default.SpecialChar3);
            Assert.Null(UserConfig.Default.LastSelectedDirectories);

            UserConfig.Default.RenameFormula = "%Track - %Title";
            UserConfig.Default.LastTabIndex = 2;
            UserConfig.Default.NoWarning = true;
            UserConfig.Default.AppWindowSize = new System.Drawing.Size(700, 500);
            UserConfig.Default.LastSelectedDirectories = new List<string> { "/music/a", "/music/b" };
            UserConfig.Default.Save();
            // This change is never saved, so the Reload below must bring back the saved formula.
            UserConfig.Default.RenameFormula = "changed";
            UserConfig.Default.Reload();

            Assert.Equal("%Track - %Title", UserConfig.Default.RenameFormula);
            Assert.Equal(2, UserConfig.Default.LastTabIndex);
            Assert.True(UserConfig.Default.NoWarning);
            Assert.Equal(new System.Drawing.Size(700, 500), UserConfig.Default.AppWindowSize);
            Assert.Equal(new[] { "/music/a", "/music/b" }, UserConfig.Default.LastSelectedDirectories);
            // FreeDBServer was never set, so after saving and reloading it still holds its
            // default.
            Assert.Equal("freedb.freedb.org", UserConfig.Default.FreeDBServer);
            File.Delete(file);
            UserConfig.Default.Reload();
        }

        [Fact]
        public void Preferences_SaveShowsTheValuesAgainOnReopen()
        {
            // The path is kept for the cleanup below, which deletes whatever the Save button
            // wrote.
            string file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ID3renamer", "settings.xml");
            OnUiThread(() =>
            {
                var form = new PreferencesForm();
                // The controls are found by name, searching child containers too, so the test
                // depends on those control names staying the same.
                form.Show();
                ((CheckBox)form.Controls.Find("chBID3v1", true)[0]).Checked = false;
                ((TextBox)form.Controls.Find("tbSpecChar2", true)[0]).Text = "-";
                ((ComboBox)form.Controls.Find("cbFreeDBServers", true)[0]).SelectedIndex = 2;
                ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
                // Reloading before opening the second form makes it read the saved file instead of
                // values still in memory.
                UserConfig.Default.Reload();

                var again = new PreferencesForm();
                again.Show();
                Assert.False(((CheckBox)again.Controls.Find("chBID3v1", true)[0]).Checked);
                Assert.Equal("-", ((TextBox)again.Controls.Find("tbSpecChar2", true)[0]).Text);
                Assert.Equal(2, ((ComboBox)again.Controls.Find("cbFreeDBServers", true)[0]).SelectedIndex);
                // With only the ID3v1 box cleared, the tag usage becomes ID3v2 alone.
                Assert.Equal(TagsUsage.ID3v2, UserConfig.Default.GetTagsUsage());
                // Index 1 is the second special character, the one edited through tbSpecChar2.
                Assert.Equal("-", UserConfig.Default.GetSpecialChars()[1]);
                again.Close();
            });
            File.Delete(file);
            UserConfig.Default.Reload();
        }
    }
}
