/*
 * Wraps FolderBrowserDialog so a caller shows it with a description and then reads the chosen
 * folder from Path. A new dialog is created and disposed for each showing. A cancelled showing
 * leaves Path as it was, so it is empty only while no folder has been picked.
 */
using System.Windows.Forms;

namespace getCover
{
    /**
     * 选择文件夹对话框
     */
    class FolderDialog
    {
        private string _path = string.Empty;
        public string Path
        {
            get { return this._path; }
        }

        /**
         * 显示对话框，取消时 Path 为空
         */
        public void DisplayDialog(string description)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this._path = dialog.SelectedPath;
                }
            }
        }
    }
}
