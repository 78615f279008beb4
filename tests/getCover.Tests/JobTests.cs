/*
 * Checks the cover fetcher from MP3 listing and ID3v1 reading to cover search, picture embedding
 * and the main and about windows. Each test writes small MP3 files with mp3 into its own temporary
 * folder, which Dispose deletes. Tests that fetch call useStandIn first, which routes every
 * WebRequest to a local Douban server. Parallel runs are off because that proxy setting and the
 * server's port are static and shared by all tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace getCover.Tests
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance of the class for each test, so no two tests share a folder.
        /// </summary>
        private string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public JobTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // Some audio bytes, then the 128-byte ID3v1 trailer, or no trailer when tag is null.
        private string mp3(string name, string tag, string title, string artist, string album)
        {
            byte[] data = new byte[400];
            if (tag != null)
            {
                // With 400 bytes the trailer starts at 400 - 128 = 272: the TAG marker sits at
                // 272, the title at 275, the artist at 305 and the album at 335, each field 30
                // bytes as in ID3v1; bytes not written stay zero and pad the fields.
                int at = data.Length - 128;
                Encoding.Default.GetBytes(tag).CopyTo(data, at);
                Encoding.Default.GetBytes(title).CopyTo(data, at + 3);
                Encoding.Default.GetBytes(artist).CopyTo(data, at + 33);
                Encoding.Default.GetBytes(album).CopyTo(data, at + 63);
            }
            string path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        private static int _standInPort;

        // Starts the Douban stand-in once and sends every WebRequest through it.
        private static void useStandIn()
        {
            // The port is picked once: the system assigns a free loopback port, that listener is
            // closed, and the server then listens on the same number; later calls reuse the
            // running server.
            if (_standInPort == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                _standInPort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                DoubanStandIn.Site.start(_standInPort);
            }
            // Set on every call, so each test that fetches sends its requests through the local
            // server whatever host the URL names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + _standInPort);
        }

        [Fact]
        public void startOpensTheTitledWindowWithItsArt()
        {
            using (Form1 form = new Form1())
            {
                Assert.Equal("MP3 Cover fetcher 1.0 (author@coverfetch.example)", form.Text);
                Assert.NotNull(form.Icon);
            }
        }

        [Fact]
        public void browseListsEachMp3OfAllSubfoldersOnce()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "a", "b"));
            string[] expected = {
                mp3("top.mp3", null, "", "", ""),
                mp3(Path.Combine("a", "UP.MP3"), null, "", "", ""),
                mp3(Path.Combine("a", "b", "deep.mp3"), null, "", "", "")
            };
            mp3(Path.Combine("a", "notes.txt"), null, "", "", "");

            ArrayList found = new Dir().getMp3List(_dir);

            // Both sides are sorted, so listing order doesn't matter, but a file listed twice
            // would make the sequences differ.
            Assert.Equal(expected.OrderBy(p => p), found.Cast<string>().OrderBy(p => p));
        }

        [Fact]
        public void tagsAreReadFromTheId3v1Trailer()
        {
            ID3v2.ID3v2Info info = new ID3v2(mp3("t.mp3", "TAG", "Song", "Artist", "Album")).getInfo();

            Assert.Equal("Song", info.title);
            Assert.Equal("Artist", info.artist);
            Assert.Equal("Album", info.album);
            Assert.Throws<InvalidDataException>(() => new ID3v2(mp3("n.mp3", null, "", "", "")).getInfo());
        }

        [Fact]
        public void attachPictureAddsAFrameAndKeepsTheId3v1Tag()
        {
            string path = mp3("p.mp3", "TAG", "Song", "Artist", "Album");
            byte[] picture = { 0xFF, 0xD8, 1, 2, 3 };
            MemoryStream ms = new MemoryStream();
            ms.Write(picture, 0, picture.Length);

            // The same stream is attached twice, and two separate picture frames are expected, not
            // one replacing the other.
            new ID3v2(path).attachPicture(ms);
            new ID3v2(path).attachPicture(ms);

            using (TagLib.File file = TagLib.File.Create(path, TagLib.ReadStyle.None))
            {
                TagLib.IPicture[] pictures = file.GetTag(TagLib.TagTypes.Id3v2).Pictures;
                Assert.Equal(2, pictures.Length);
                Assert.Equal("image/jpeg", pictures[0].MimeType);
                Assert.Equal(picture, pictures[0].Data.Data);
            }
            // The ID3v1 fields must still read back after the ID3v2 tag was written.
            Assert.Equal("Artist", new ID3v2(path).getInfo().artist);
        }

        [Fact]
        public void fetchEmbedsTheCoverFoundByArtistAndAlbum()
        {
            useStandIn();
            ID3v2 id3 = new ID3v2(mp3("f.mp3", "TAG", "Love of My Life", "Queen", "A Night at the Opera"));
            ID3v2.ID3v2Info info = id3.getInfo();

            string imgUrl = new Douban().getCoverUrl(info.artist, info.title, info.album);
            MemoryStream ms = new HTTP(imgUrl).getMemoryStream();
            id3.attachPicture(ms);

            Assert.Equal("http://www.douban.com/lpic/s1002.jpg", imgUrl);
            using (TagLib.File file = TagLib.File.Create(id3.filePath, TagLib.ReadStyle.None))
            {
                byte[] embedded = file.GetTag(TagLib.TagTypes.Id3v2).Pictures.Single().Data.Data;
                Assert.Equal(ms.ToArray(), embedded);
                // 0xFF 0xD8 is the JPEG start-of-image marker, which the server's JPEG cover
                // begins with.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, embedded.Take(2));
            }
        }

        [Fact]
        public void fetchFromTheWindowTouchesItsControlsOnlyOnTheWindowsThread()
        {
            useStandIn();
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox list = (ListBox)form.Controls.Find("listbox_file_list", true)[0];
                ToolStripItem status = ((StatusStrip)form.Controls.Find("statusStrip1", true)[0]).Items["status"];
                List<int> threads = new List<int>();
                // These handlers record the thread of every list selection and status change, so
                // the last assert can check that all of them ran on the test's own thread.
                list.SelectedIndexChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
                status.TextChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
                list.Items.Add(mp3("w.mp3", "TAG", "Love of My Life", "Queen", "A Night at the Opera"));
                PictureBox thumb = (PictureBox)form.Controls.Find("picbox_thumb", true)[0];
                Image before = thumb.Image;
                Button start = (Button)form.Controls.Find("btn_start", true)[0];
                // PerformClick raises no click on a disabled button, so it is enabled by hand.
                start.Enabled = true;

                start.PerformClick();
                DateTime end = DateTime.Now.AddSeconds(30);
                // No message loop runs here, so DoEvents pumps it; work handed back to the
                // window's thread only runs while it pumps. The wait ends at the expected status
                // text or after 30 seconds.
                while (status.Text != "完成" && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("完成", status.Text);
                Assert.NotSame(before, thumb.Image);
                Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            }
        }

        [Fact]
        public void searchFallsBackToTheTitleAndFailsWhenNothingMatches()
        {
            useStandIn();
            Douban api = new Douban();

            // The album is empty, yet a cover is expected, so the search must fall back to artist
            // and title.
            Assert.Equal("http://www.douban.com/lpic/s1001.jpg", api.getCoverUrl("Beyond", "真的爱你", ""));
            // Assert.Throws matches the exact type, so these need a plain Exception when nothing
            // matches and ArgumentException when every field is empty.
            Assert.Throws<Exception>(() => api.getCoverUrl("Nobody", "Nothing", "Nowhere"));
            Assert.Throws<ArgumentException>(() => api.getCoverUrl("", "", ""));
        }

        [Fact]
        public void aboutShowsNameAndVersion()
        {
            using (AboutBox1 about = new AboutBox1())
            {
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "MP3 Cover fetcher 1.0");
            }
        }
    }
}
