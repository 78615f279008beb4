/*
 * Collects the full paths of every file under a directory tree into one list, then keeps only
 * those whose extension is .mp3 in any letter case; the list and the subdirectory counter live on
 * the instance and keep growing across calls, so each scan needs a fresh Dir.
 */
using System;
using System.IO;
using System.Collections;
namespace getCover
{
    class Dir
    {
        public ArrayList al = new ArrayList();
        public int subDirCount = 0;

        /**
         * 遍历目录
         * 获取目录中的所有文件及文件名称
         */
        public ArrayList GetAllDirList(string strBaseDir)
        {
            DirectoryInfo baseDir = new DirectoryInfo(strBaseDir);//基础目录
            DirectoryInfo[] subDirs = baseDir.GetDirectories();

            // Only the top call, before any subdirectory is counted, adds the base directory's own
            // files. Deeper calls skip them because the loop below already added each
            // subdirectory's files before recursing into it. Example: a.mp3 in the base is added
            // here, sub/b.mp3 is added in the loop, and the recursive call on sub adds nothing
            // again.
            if (subDirCount == 0)
            {
                FileInfo[] files = baseDir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    al.Add(files[i].FullName);
                }
            }
            for (int k = 0; k < subDirs.Length; k++)
            {
                subDirCount++;
                FileInfo[] subDirFiles = subDirs[k].GetFiles();
                for (int j = 0; j < subDirFiles.Length; j++)
                {
                    al.Add(subDirFiles[j].FullName);
                }
                //递归遍历
                GetAllDirList(subDirs[k].FullName);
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
            ArrayList mp3List = new ArrayList();
            for (int i = 0; i < al.Count; i++)
            {
                // The path is lowercased before taking the extension, so "X.MP3" also matches.
                ext = Path.GetExtension(al[i].ToString().ToLower());
                if (ext == ".mp3")
                {
                    mp3List.Add(al[i]);
                }
            }
            return mp3List;
        }
    }
}
