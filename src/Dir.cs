using System;
using System.IO;
using System.Collections;
namespace getCover
{
    class Dir
    {
        public ArrayList al = new ArrayList();
        /// <summary>
        /// Zero marks the top-level call. It is never reset, so each Dir instance serves one scan
        /// only, and al keeps growing across calls.
        /// </summary>
        public int token = 0;

        /**
         * 遍历目录
         * 获取目录中的所有文件及文件名称
         */
        public ArrayList GetAllDirList(string strBaseDir)
        {
            DirectoryInfo getfile = new DirectoryInfo(strBaseDir);//基础目录
            DirectoryInfo[] getdir = getfile.GetDirectories();

            // Top-level files are added only at depth zero. Each subfolder's files are added by
            // its parent's loop before recursing, so every file appears once.
            if (token == 0)
            {
                FileInfo[] getinfile = getfile.GetFiles();
                for (int i = 0; i < getinfile.Length; i++)
                {
                    al.Add(getinfile[i].FullName);
                }
            }
            for (int k = 0; k < getdir.Length; k++)
            {
                token++;
                DirectoryInfo getfile2 = new DirectoryInfo(getdir[k].FullName);
                DirectoryInfo[] getdir2 = getfile2.GetDirectories();
                FileInfo[] getinfile2 = getfile2.GetFiles();
                for (int j = 0; j < getinfile2.Length; j++)
                {
                    al.Add(getinfile2[j].FullName);
                }
                //递归遍历
                GetAllDirList(getdir[k].FullName);
            }
            return al;
        }

        /**
         * 取得以 MP3结尾的文件
         * 
         */
        public ArrayList getMp3List(string path)
        {
            ArrayList al = GetAllDirList(path);
            string ext;
            ArrayList bl = new ArrayList();
            for (int i = 0; i < al.Count; i++)
            {
                // The path is lowercased first so ".MP3" also matches.
                ext = Path.GetExtension(al[i].ToString().ToLower());
                if (ext == ".mp3")
                {
                    bl.Add(al[i]);
                }
            }
            return bl;
        }
    }
}
