/*
 * Compile-time constants: a sortable timestamp format, the screenshot file type and rotation flag,
 * and the message ids that recording, script runs and cloud tasks send to the main window through
 * Messages. A second class holds the extensions and header of recorded-script and run-result
 * files; TaskManager passes SCRIPT_FILE_HEADER to BinaryFile.ReadAllFiles when opening a
 * downloaded script.
 */
namespace Valnotix.Business.Global
{
    public static class Const
    {
        /// <summary>
        /// Fourteen digits, year first, so strings in this format sort in time order.
        /// </summary>
        public const string FULL_TIME_FORMAT = "yyyyMMddHHmmss";
        /// <summary>
        /// Extension without a leading dot, unlike the file extensions in Constant.
        /// </summary>
        public const string IMAGE_FORMAT_SHOT = "jpg";
        /// <summary>
        /// 竖屏截图（2为横屏，显示时旋转270度）
        /// </summary>
        public const int IMAGE_RORATE_VERTICAL = 0;

        // 后台线程通知主窗口的消息
        public const int MSG_DEVICE_CHANGED = 1300;
        /// <summary>
        /// The main window tells messages apart only by these ids, so each must stay distinct even
        /// though this one sits numerically after the recording range.
        /// </summary>
        public const int MSG_DEVICE_SELECTED = 1307;
        /// <summary>
        /// Sent by ScriptRecorder: for MSG_RECORD_LOG the log kind travels in MessageData.Type, for
        /// the other recording ids the value travels in IntParam1.
        /// </summary>
        public const int MSG_RECORD_LOG = 1301;
        public const int MSG_RECORD_TIMEOUT = 1302;
        public const int MSG_RECORD_ERROR = 1303;
        public const int MSG_RECORD_SHOT_ENABLE = 1304;
        public const int MSG_RECORD_AUTO_IMAGE = 1305;
        public const int MSG_RECORD_END = 1306;
        public const int MSG_RUN_SCRIPT_NAME = 1310;
        public const int MSG_RUN_TIMES = 1311;
        public const int MSG_RUN_TIMEOUT = 1312;
        public const int MSG_RUN_LOG = 1313;
        public const int MSG_RUN_MYLOG = 1314;
        public const int MSG_RUN_CLEAR_IMAGES = 1315;
        public const int MSG_RUN_END = 1316;
        /// <summary>
        /// Sent by TaskManager: MSG_CLOUD_INFO carries status text, MSG_CLOUD_TASK_OK follows a
        /// successfully reported task, and MSG_CLOUD_END follows the worker thread's exit.
        /// </summary>
        public const int MSG_CLOUD_INFO = 1320;
        public const int MSG_CLOUD_TASK_OK = 1321;
        public const int MSG_CLOUD_END = 1322;
    }

    /// <summary>
    /// 脚本与执行结果文件格式
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 录制脚本扩展名
        /// </summary>
        public const string FILE_NAME_NEW_EXTENSION = ".tri";
        /// <summary>
        /// 执行结果扩展名
        /// </summary>
        public const string FILE_NAME_EXTENSION = ".trr";
        /// <summary>
        /// 文件头
        /// </summary>
        public const string SCRIPT_FILE_HEADER = "BA";
        /// <summary>
        /// 保存截图备注的记录文件
        /// </summary>
        public const string SCRIPT_FILE_HEADER_OLD = "RecordText.txt";
    }
}
