/*
 * Turns a song's artist, title and album into a search URL, downloads that search page and pulls
 * the cover image address out of it; getCoverUrl is the only public entry and throws instead of
 * returning an empty result when either step finds nothing.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
namespace getCover
{
    class Douban
    {
        private string _doubanSearchApi = "http://www.douban.com/subject_search?search_text={0}&cat=1003";
        private string _doubanCoverPattern = "<img src=\"http://t.douban.com/spic/s(\\d+).jpg\"";
        private string _doubanCoverAddr = "http://www.douban.com/lpic/s{0}.jpg";
        /**
         * 根据播放器上获取到的singerName, songName, albumName 获取页面URL
         * @param string singerName 歌手姓名
         * @param string songName   歌曲名称
         * @param string albumName  专辑名称 
         */
        private string _getPageUrl(string singerName, string songName, string albumName)
        {
            string searchKey = string.Empty;

            if (singerName != string.Empty)
            {
                searchKey = singerName;
            }

            // The album is preferred over the song title, and the title is used only when the
            // album is empty. Example: artist "A", album "" and title "T" give "A T"; with an
            // empty artist the key starts with a space.
            if (albumName != string.Empty)
            {
                searchKey = searchKey + " " + albumName;
            }
            else
            {
                if (songName != string.Empty)
                {
                    searchKey = searchKey + " " + songName;
                }
            }

            if (searchKey == string.Empty)
            {
                throw new ArgumentException("empty artist, titile or album");
            }

            // Encoding keeps spaces and non-ASCII names valid inside the query string.
            searchKey = System.Web.HttpUtility.UrlEncode(searchKey);

            return string.Format(_doubanSearchApi, searchKey);
        }

        /**
         * 根据singerName, songName, AlbumName
         * 搜索数据，获取专辑图片地址
         * @param string singerName 歌手姓名
         * @param string songName   歌曲名称
         * @param string albumName  专辑名称 
         */
        public string getCoverUrl(string singerName, string songName, string albumName)
        {
            string url = _getPageUrl(singerName, songName, albumName);

            HTTP http = new HTTP(url);
            string html = http.getHTML();

            Regex regex = new Regex(_doubanCoverPattern, RegexOptions.IgnoreCase);
            Match m = regex.Match(html);

            if (m.Success)
            {
                // Only the first match is used; its digit group is placed into the cover address
                // template.
                return string.Format(_doubanCoverAddr, m.Groups[1]);
            }
            else
            {
                throw new Exception("can not found cover");
            }
        }
    }
}
