/*
 * Drives the window: the browse button lets the user pick a folder and fills the list with every
 * MP3 path under it, and the start button runs doProcess on a background thread that walks that
 * list in order. For each file it reads the trailing tag, asks Douban for a cover URL, downloads
 * the image, embeds it in the file and shows it as a preview. The worker touches controls only
 * through Invoke, and both buttons are re-enabled only after it finishes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace getCover
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The title shows the name and version from user-scoped settings.
            this.Text = string.Format("{0} {1} (author@coverfetch.example)",
                getCover.Properties.Settings.Default.name,
                getCover.Properties.Settings.Default.ver);
        }

        /*
         * 01、浏览按钮事件
         */
        private void btn_select_Click(object sender, EventArgs e)
        {
            // Any failure while choosing or scanning is swallowed, leaving the list filled only as
            // far as it got.
            try
            {
                FolderDialog fd = new FolderDialog();
                fd.DisplayDialog("请选择MP3文件所在的文件夹：");
                txb_dir.Text = fd.Path;
                string strBaseDir = txb_dir.Text;
                listbox_file_list.Items.Clear();
                Dir dir = new Dir();
                ArrayList al = dir.getMp3List(strBaseDir);
                status.Text = "共找到MP3文件：" + al.Count + " 个";
                if (al.Count > 0)
                {
                    btn_start.Enabled = true;
                }
                foreach (object o in al)
                {
                    string fileName = o.ToString();
                    listbox_file_list.Items.Add(fileName);
                }
            }
            catch
            {

            }
        }

        /**
         * 02、立即下载封面
         */
        private void btn_start_Click(object sender, EventArgs e)
        {

            if (listbox_file_list.Items.Count <= 0)
            {
                MessageBox.Show("请选择文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            processBar.Visible = true;
            // Both buttons stay disabled until doProcess finishes, so two workers never walk the
            // list at once and the list is not changed under it.
            btn_start.Enabled = false;
            btn_select.Enabled = false;

            // Processing runs off the UI thread so the window keeps responding during network
            // calls, and each access to the controls is invoked on the UI thread. A background
            // thread does not keep the process alive after the form closes.
            Thread thread = new Thread(new ThreadStart(doProcess));
            thread.IsBackground = true;
            thread.Start();

        }

        private void doProcess()
        {
            int count = 0;
            // The item count is read once on the UI thread; the loop below does not see items
            // added later.
            this.Invoke((MethodInvoker)delegate { count = listbox_file_list.Items.Count; });
            for (int i = 0; i < count; i++)
            {
                // Every step for one file sits inside this try, and the empty catch moves on to
                // the next file, so a file without a tag or a failed download leaves the others
                // running; the bar may already show that file's progress.
                try
                {
                    string fileName = null;
                    // Invoke blocks until the delegate has run, so fileName is set before the tag
                    // is read.
                    this.Invoke((MethodInvoker)delegate
                    {
                        listbox_file_list.SelectedIndex = i;
                        fileName = listbox_file_list.Items[i].ToString();
                    });
                    ID3v2 id3 = new ID3v2(fileName);//此MP3文件的绝对路径

                    ID3v2.ID3v2Info info = id3.getInfo();

                    // Example: the second of four files gives (1+1)/4*100 = 50; the float cast
                    // keeps the division from rounding down to 0.
                    float percentage = (float)(i + 1) / count * 100;
                    this.Invoke((MethodInvoker)delegate
                    {
                        processBar.Value = (int)percentage;
                        status.Text = "正在处理：[" + info.artist + "] " + info.title;
                    });

                    Douban api = new Douban();

                    // Throws when the artist, title and album are all empty or no cover is found,
                    // which skips this file.
                    string imgUrl = api.getCoverUrl(info.artist, info.title, info.album);

                    HTTP http = new HTTP(imgUrl);
                    MemoryStream ms = http.getMemoryStream();

                    id3.attachPicture(ms);

                    // The preview is shown only after the picture has been embedded, and the
                    // previous one is released.
                    this.Invoke((MethodInvoker)delegate
                    {
                        Image old = picbox_thumb.Image;
                        picbox_thumb.Image = Image.FromStream(ms);
                        if (old != null)
                        {
                            old.Dispose();
                        }
                    });
                }
                catch
                {
                }
            }
            // Runs after the last file whatever happened to each, restoring the buttons and hiding
            // the bar.
            this.Invoke((MethodInvoker)delegate
            {
                status.Text = "完成";
                btn_start.Enabled = true;
                btn_select.Enabled = true;
                processBar.Visible = false;
            });
            MessageBox.Show("处理完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://blog.coverfetch.example/blog");
        }

        private void picbox_thumb_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }
    }
}
