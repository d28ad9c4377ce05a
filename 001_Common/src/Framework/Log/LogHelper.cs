/*
 * Appends each exception, with a timestamp, to one log file per local day in a Log folder under
 * the application base directory, creating the folder when it is needed.
 */
namespace Framework.Log
{
    using System;
    using System.IO;

    /// <summary>
    /// 日志帮助类：异常写入应用程序目录下 Log\yyyy-MM-dd.log
    /// </summary>
    public static class LogHelper
    {
        private static readonly object LockObject = new object();

        /// <summary>
        /// 日志文件所在目录
        /// </summary>
        private static string LogDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void LogException(Exception ex)
        {
            // The lock makes writers in this process take turns, so entries written at the same
            // moment don't interleave in the file; writers in other processes are not covered.
            lock (LockObject)
            {
                Directory.CreateDirectory(LogDirectory);
                string file = Path.Combine(LogDirectory, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
            }
        }
    }
}
