/*
 * Performs a GET request for the URL given at construction, either copying the whole response body
 * into memory for image data or reading it as UTF-8 text for pages; errors from GetResponse are
 * not caught here and reach the caller.
 */
using System.Text;
using System.Web;
using System.Net;
using System.IO;
namespace getCover
{
    class HTTP
    {
        private string _url;
        public string url
        {
            set { this._url = value; }
            get { return this._url; }
        }

        public HTTP(string url)
        {
            this._url = url;
        }

        /**
         * http请求图片流数据
         */
        public MemoryStream getMemoryStream()
        {
            WebRequest request = WebRequest.Create(_url);
            request.Method = "GET";

            // The stream starts with 64 KB capacity and grows as needed; the body is copied in 4
            // KB reads until Read returns 0, and the stream's position is left after the last byte
            // written.
            MemoryStream memoryStream = new MemoryStream(1024 * 64);
            using (Stream stream = request.GetResponse().GetResponseStream())
            {
                byte[] buffer = new byte[1024 * 4];
                int byteReceived;
                while ((byteReceived = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, byteReceived);
                }
            }
            return memoryStream;
        }
        /**
         * http请求页面数据
         */
        public string getHTML()
        {
            WebRequest request = WebRequest.Create(_url);
            request.Method = "GET";

            WebResponse response = request.GetResponse();
            // The page is decoded as UTF-8 whatever charset the response declares.
            Encoding encoding = Encoding.GetEncoding("utf-8");
            StreamReader streamReader = new StreamReader
                (response.GetResponseStream(), encoding);

            string text;
            try
            {
                text = streamReader.ReadToEnd();
            }
            finally
            {
                // Closed also when reading fails, so the connection is not held.
                streamReader.Close();
                response.Close();
            }
            return text;

        } 
    }
}
