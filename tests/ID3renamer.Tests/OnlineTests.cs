/*
 * Runs each test against a Python stub HTTP server that the constructor starts on a free loopback
 * port and sets as the process-wide web proxy; Dispose kills the server and clears the proxy.
 * Tests rewrite the version file the stub serves to choose the server's version and news. The
 * tests cover NewVersionCheck results, a check that finishes after MainForm is disposed, FreeDB
 * album search, detail and writing through LoadAlbums, LoadAlbumDetail and
 * WriteInfoFromFreeDBToFiles, FreeDBSearchingForm with no album chosen, and an unknown record
 * being refused.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ID3renamer.Configuration;
using ID3renamer.Writing.Features.FreeDB;
using Xunit;
using static ID3renamer.Tests.Helpers;
using F = ID3renamer.FieldsTextsAndUsage;

namespace ID3renamer.Tests
{
    /// <summary>The update check and FreeDB against the stand-ins in stubs/.</summary>
    public class OnlineTests : IDisposable
    {
        /// <summary>
        /// Five folders up from the test binary's folder.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        readonly Process _server;
        /// <summary>
        /// Each instance writes its own version file in a fresh temp folder, so no two tests share
        /// what the server reports.
        /// </summary>
        readonly string _versionFile = Path.Combine(NewFolder(), "version.txt");

        public OnlineTests()
        {
            int port = FreePort();
            File.WriteAllText(_versionFile, "3.0.0\n");
            // The arguments are the port, the version file and the FreeDB data folder, with each
            // path quoted so spaces survive.
            _server = Process.Start(new ProcessStartInfo("python3", $"\"{Stubs}/http/server.py\" {port} \"{_versionFile}\" \"{Stubs}/http/freedb\"") { UseShellExecute = false });
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // Waits for the server for at most 50 × 100 ms, about 5 seconds, then continues even
            // if it never answered.
            for (int i = 0; i < 50 && !Listening(port); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            _server.Kill();
            // DefaultWebProxy is static, so it is reset to keep the killed server's proxy out of
            // later tests.
            WebRequest.DefaultWebProxy = null;
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        [Theory]
        [InlineData("3.1.0", NewVersionCheckResult.LocalVersionOlder)]
        [InlineData("3.0.0", NewVersionCheckResult.SameVersions)]
        [InlineData("2.9.9", NewVersionCheckResult.LocalVersionNewer)]
        public void VersionCheck_ComparesWithTheServersVersion(string latest, NewVersionCheckResult expected)
        {
            File.WriteAllText(_versionFile, latest + "\nnews line\n");
            // The file's first line is the server's version and the later lines are the news; a
            // server version of 3.1.0 against a local 3.0.0 gives LocalVersionOlder.
            Assert.Equal(expected, new NewVersionCheck("3.0.0").Check(out string[] news));
            Assert.Equal(new[] { "news line" }, news);
        }

        [Fact]
        public void VersionCheck_EndingAfterTheWindowClosed_IsDropped()
        {
            OnUiThread(() =>
            {
                // true allows a non-public parameterless constructor; the form is disposed before
                // the callback runs, and the test passes as long as the invoke throws nothing.
                var form = (MainForm)Activator.CreateInstance(typeof(MainForm), true);
                form.Dispose();
                typeof(MainForm).GetMethod("PerformNewVersionCheck_Done", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { NewVersionCheckResult.LocalVersionNewer, new string[0], false });
            });
        }

        [Fact]
        public void VersionCheck_WithoutServer_IsError()
        {
            // A freshly freed port with no server behind it, used as the proxy, makes the request
            // fail, which must give Error and null news.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
            Assert.Equal(NewVersionCheckResult.Error, new NewVersionCheck("3.0.0").Check(out string[] news));
            Assert.Null(news);
        }

        [Fact]
        public void FreeDB_FindsTheAlbum_ReadsItsDetail_AndWritesItIntoTheFiles()
        {
            string dir = NewFolder();
            // three tracks of 300 seconds: the sample record's disc, an exact match
            foreach (string name in new[] { "c.mp3", "b.mp3", "a.mp3" }) Mp3(dir, name, frames: 11511);
            OnUiThread(() =>
            {
                var albums = new LoadAlbums(Dialog(), dir, false, true, "freedb.freedb.org");
                albums.Execute();
                AlbumBasicInfo album = Assert.Single(albums.Result);
                Assert.Equal(("rock", "09038403", "Sample Artist / Sample Album"), (album.Category, album.DiscID, album.Title));

                var detail = new LoadAlbumDetail(Dialog(), album.Category, album.DiscID, "freedb.freedb.org");
                detail.Execute();
                AlbumDetailedInfo info = detail.AlbumInfo;
                Assert.Equal(("Sample Artist", "Sample Album", "2007", "Rock"), (info.Artist, info.AlbumName, info.Year, info.Genre));
                Assert.Equal(new[] { "First Song", "Second Song", "Third Song" }, info.Titles);

                new WriteInfoFromFreeDBToFiles(Dialog(), dir, false, Both, false, true, Fields(F.Artist, "", F.Title, "", F.Genre, "", F.Comment, ""), info).Execute();
            });
            // Taken in name order, a.mp3 must receive the first title even though it was created
            // last.
            string[] listed = new[] { "a.mp3", "b.mp3", "c.mp3" }.Select(n => Path.Combine(dir, n)).ToArray();
            Assert.Equal(new[] { "First Song", "Second Song", "Third Song" }, listed.Select(f => Read(f).ID3v2.Title));
            Assert.Equal(new[] { "first comment", "second comment", "third comment" }, listed.Select(f => Read(f).ID3v1.Comment));
            Assert.All(listed.Select(Read), f => Assert.Equal(("Sample Artist", "Rock"), (f.ID3v1.Artist, f.ID3v1.GenreName)));
        }

        [Fact]
        public void FreeDB_ListsInexactMatches()
        {
            string dir = NewFolder();
            // 300 frames last about 7.8 seconds each (300 × 417 × 8 / 128000), far from the sample
            // disc, yet the same album must still be the single result.
            foreach (string name in new[] { "a.mp3", "b.mp3", "c.mp3" }) Mp3(dir, name, frames: 300);
            OnUiThread(() =>
            {
                var albums = new LoadAlbums(Dialog(), dir, false, true, "freedb.freedb.org");
                albums.Execute();
                Assert.Equal("09038403", Assert.Single(albums.Result).DiscID);
            });
        }

        [Fact]
        public void FreeDBForm_ButtonsDoNothingWithoutAChosenAlbum()
        {
            string dir = NewFolder();
            foreach (string name in new[] { "a.mp3", "b.mp3", "c.mp3" }) Mp3(dir, name);
            OnUiThread(() =>
            {
                var form = new FreeDBSearchingForm(dir, false, Both, false, true, Fields(F.Title, ""), "freedb.freedb.org");
                form.Show();
                var list = (System.Windows.Forms.ListView)form.Controls.Find("listView1", true)[0];
                // The list fills while the form runs, so messages are pumped for up to 100 × 50
                // ms, about 5 seconds, until an item appears.
                for (int i = 0; i < 100 && list.Items.Count == 0; i++) { System.Windows.Forms.Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("Sample Artist / Sample Album", Assert.Single(list.Items.Cast<System.Windows.Forms.ListViewItem>()).Text);
                list.SelectedItems.Clear();
                ((System.Windows.Forms.Button)form.Controls.Find("btnViewAlbumInfo", true)[0]).PerformClick();
                ((System.Windows.Forms.Button)form.Controls.Find("btnContinue", true)[0]).PerformClick();
                // With no item selected, neither button may close the form, and a.mp3 must have no
                // ID3v2 tag afterwards.
                Assert.True(form.Visible);
                form.Close();
            });
            Assert.False(Read(Path.Combine(dir, "a.mp3")).ID3v2.Exists);
        }

        [Fact]
        public void FreeDB_UnknownRecordIsRefused()
        {
            var freedb = new FreeDBClass("freedb.freedb.org");
            // An unknown record must make FreeDBRequest return false with a null response.
            Assert.False(freedb.FreeDBRequest(freedb.CddbRead("rock", "00000000"), out string[] response));
            Assert.Null(response);
        }
    }
}
