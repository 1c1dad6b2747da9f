/*
 * Holds two constants: the address of the update server's file list, and the updater's path in
 * upper case for comparison with list paths.
 */
namespace Valnotix.Core
{
    public static class Constants
    {
        /// <summary>
        /// 更新服务器的文件列表
        /// </summary>
        public const string SERVERCONFIG_URL = "https://www.cloudtest.example/update/list.xml";

        /// <summary>
        /// 更新程序（与autoup.xml中Path比较时为大写）
        /// </summary>
        public const string CS_UPDATER = "DATA/UPDATE/UPDATER.EXE";
    }
}
