// Stand-in for the Douban site, which can't be reached from here: an HTTP server that the
// program reaches as its proxy (http_proxy). It answers the album search and the large cover,
// both computed from catalog.txt and the request. Usage: mono DoubanStandIn.exe PORT
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DoubanStandIn
{
    public static class Site
    {
        // Each line: id|artist|album|song titles...
        private static string[][] _catalog;

        static void Main(string[] args)
        {
            start(int.Parse(args[0]));
            Console.WriteLine("Douban stand-in on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void start(int port)
        {
            List<string[]> entries = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.txt")))
            {
                if (line.Trim() != string.Empty)
                {
                    entries.Add(line.Split('|'));
                }
            }
            _catalog = entries.ToArray();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (true)
                {
                    answer(listener.GetContext());
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private static void answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            byte[] body;
            // Only the request path is matched, so any host reached through the proxy gets the
            // same answer; the real site serves its own hosts only.
            Match cover = Regex.Match(context.Request.Url.AbsolutePath, "^/lpic/s(\\d+)\\.jpg$");
            string[] entry = Array.Find(_catalog, delegate (string[] e) { return cover.Success && e[0] == cover.Groups[1].Value; });
            if (context.Request.Url.AbsolutePath == "/subject_search")
            {
                body = Encoding.UTF8.GetBytes(searchPage(context.Request.QueryString["search_text"] ?? string.Empty));
                response.ContentType = "text/html; charset=utf-8";
            }
            else if (entry != null)
            {
                body = coverImage(entry[2]);
                response.ContentType = "image/jpeg";
            }
            else
            {
                body = Encoding.UTF8.GetBytes("not found");
                response.StatusCode = 404;
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        // One thumbnail for each entry whose artist, album and titles hold every word of the key.
        private static string searchPage(string key)
        {
            StringBuilder html = new StringBuilder("<html><body>\n");
            foreach (string[] entry in _catalog)
            {
                string text = string.Join(" ", entry, 1, entry.Length - 1);
                bool all = true;
                foreach (string word in key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    all = all && text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0;
                }
                if (all)
                {
                    html.AppendFormat("<a href=\"http://www.douban.com/subject/{0}/\"><img src=\"http://t.douban.com/spic/s{0}.jpg\" alt=\"{1}\"/></a>\n", entry[0], entry[2]);
                }
            }
            return html.Append("</body></html>\n").ToString();
        }

        private static byte[] coverImage(string album)
        {
            // The cover is drawn here as a 300×300 steel-blue square with the album title in
            // white, not the album artwork the real site returns.
            using (Bitmap bitmap = new Bitmap(300, 300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 24))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(Color.SteelBlue);
                graphics.DrawString(album, font, Brushes.White, new RectangleF(10, 10, 280, 280));
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
