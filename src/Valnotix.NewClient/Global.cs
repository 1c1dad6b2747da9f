/*
 * Holds process-wide static state shared across the client; strNewVersionMsg starts empty.
 */
namespace Valnotix.NewClient
{
    public class Global
    {
        /// <summary>
        /// 新版本提示日志（日志列表中不与“My”日志合并）
        /// </summary>
        public static string strNewVersionMsg = string.Empty;
    }
}
