/*
 * Static switches for the Debug, Error and Warn log levels, of which only Error starts on.
 */
namespace IosManager.Entities
{
    /// <summary>
    /// 日志级别开关
    /// </summary>
    public static class Log4Config
    {
        public static bool Debug;
        public static bool Error = true;
        public static bool Warn;
    }
}
