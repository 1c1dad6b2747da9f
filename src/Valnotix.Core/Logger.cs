/*
 * Static error-logging entry points that forward to the business layer's Log4.LogError; the
 * exception overload appends the exception's string form after a space.
 */
using System;

namespace Valnotix.Core
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Logger
    {
        public static void LogError(object source, string message)
        {
            Valnotix.Business.Log4.LogError(source, message);
        }

        public static void LogError(object source, string message, Exception ex)
        {
            Valnotix.Business.Log4.LogError(source, message + " " + ex);
        }
    }
}
