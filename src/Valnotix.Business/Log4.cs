/*
 * Appends error entries to Logs/error.log under the application base directory, but only while
 * Log4Config.Error is on. The exception overload forwards to the string overload. That overload
 * works out a display name, writes under one lock shared by all threads and swallows any failure
 * in the write.
 */
using System;
using System.IO;
using IosManager.Entities;

namespace Valnotix.Business
{
    /// <summary>
    /// 错误日志，写入程序目录下的 Logs/error.log
    /// </summary>
    public static class Log4
    {
        private static readonly object _lock = new object();

        public static void LogError(object source, Exception ex)
        {
            LogError(source, ex == null ? string.Empty : ex.ToString());
        }

        public static void LogError(object source, string message)
        {
            if (!Log4Config.Error)
                return;
            try
            {
                // A Type logs its full name and a string is used as it is. Null gives an empty
                // name, and any other object logs the full name of its runtime type.
                string name = source is Type ? ((Type)source).FullName : (source is string ? (string)source : source == null ? string.Empty : source.GetType().FullName);
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "error.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} ERROR {1} - {2}{3}", DateTime.Now, name, message, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}
