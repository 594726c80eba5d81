/*
 * Starts the main form only when no other process with this process's name is running, and routes
 * unhandled UI-thread exceptions to a handler. That handler restores the wallpaper through the
 * form, passes the album folder and the exception to Log.WriteLog, makes the form fully
 * transparent and closes it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DecoStamper;

namespace MemoriesWallPaperChanger
{
    static class Program
    {
        static MemoriesWallPaperChanger mainForm;

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The count includes this process, so 1 means it is alone; otherwise Main returns
            // without showing anything.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length <= 1)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ThreadException += Application_ThreadException;
                mainForm = new MemoriesWallPaperChanger();

                Application.Run(mainForm);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.RestoreWallPaper();

                Log.WriteLog(mainForm.setting.albumFolder, e.Exception);
                mainForm.Opacity = 0;
                mainForm.Close();
            }
        }
    }
}
