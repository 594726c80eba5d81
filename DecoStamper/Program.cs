/*
 * Starts the application only when given exactly one argument naming an existing folder, which is
 * stored in DecoMainForm.albumFolder before the main form runs. Exceptions on the UI thread and
 * those escaping Application.Run both go to ReportError, which shows the message and logs it under
 * that folder. The folder must be assigned first because ReportError reads it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DecoStamper
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                MessageBox.Show("アルバムフォルダが指定されていません。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string albumFolder = args[0];
            if (!Directory.Exists(albumFolder))
            {
                MessageBox.Show(string.Format("フォルダ \"{0}\" は存在しません。", albumFolder), "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DecoMainForm.albumFolder = albumFolder;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribing before Application.Run routes exceptions thrown in form event handlers
            // here instead of to the default Windows Forms error dialog.
            Application.ThreadException += Application_ThreadException;
            try
            {
                Application.Run(new DecoMainForm());
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ReportError(e.Exception);
        }

        private static void ReportError(Exception e)
        {
            MessageBox.Show(e.Message, "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Logging happens after the dialog closes, and WriteLog ignores its own failures.
            Log.WriteLog(DecoMainForm.albumFolder, e);
        }
    }
}
