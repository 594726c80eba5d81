/*
 * Appends an exception's time stamp, message and stack trace to a text file in a Log subfolder of
 * the given folder, creating that subfolder when missing. Once the current file has reached the
 * size limit it is renamed to the second name, replacing any earlier copy, so at most two log
 * files exist. Any error raised while logging is swallowed, so logging never adds a failure of its
 * own.
 */
using System;
using System.IO;

namespace DecoStamper
{
    class Log
    {
        const string Log1Name = "\\ErrorLog-1.txt";
        const string Log2Name = "\\ErrorLog-2.txt";
        /// <summary>
        /// 131072 bytes is 128 KiB.
        /// </summary>
        const int MAX_LOG_SIZE = 131072;

        public static void WriteLog(string folder, Exception e)
        {
            try
            {
                string logFolder = folder + "\\Log";
                if (!Directory.Exists(logFolder))
                {
                    Directory.CreateDirectory(logFolder);
                }
                string logFile = logFolder + Log1Name;
                // The size is checked before writing, so the file can exceed the limit by one
                // entry before it is moved.
                if (File.Exists(logFile) && new FileInfo(logFile).Length >= MAX_LOG_SIZE)
                {
                    string moveLogFile = logFolder + Log2Name;
                    if (File.Exists(moveLogFile))
                    {
                        File.Delete(moveLogFile);
                    }
                    File.Move(logFile, moveLogFile);
                }
                // Passing true opens the file in append mode and creates it if it does not exist.
                using (StreamWriter writer = new StreamWriter(logFile, true))
                {
                    DateTime dt = DateTime.Now;
                    writer.Write("{0}: {1}", dt.ToString(), e.Message);
                    writer.WriteLine();
                    writer.Write(e.StackTrace);
                    writer.WriteLine();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
