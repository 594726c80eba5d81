using System;
using System.IO;
using System.Windows.Forms;

namespace MemoriesWallPaperChanger
{
    public static class FileOperation
    {
        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// 拡張子で画像ファイルかどうかを判定
        /// </summary>
        public static bool IsImageFile(string path)
        {
            return Array.IndexOf(imageExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0;
        }

        /// <summary>
        /// Copies each of the NUL-separated full paths into the folder; an existing name is
        /// overwritten only when the user agrees. Returns true when any file was copied.
        /// </summary>
        public static bool CopyFiles(IntPtr owner, string files, string folder)
        {
            bool copied = false;
            foreach (string file in files.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string dest = Path.Combine(folder, Path.GetFileName(file));
                if (File.Exists(dest) &&
                    MessageBox.Show(Control.FromHandle(owner), string.Format("\"{0}\" は既に存在します。上書きしますか？", Path.GetFileName(file)), "確認",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    continue;
                }
                File.Copy(file, dest, true);
                copied = true;
            }
            return copied;
        }
    }
}
