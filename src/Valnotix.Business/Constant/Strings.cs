/*
 * Constants shared by the business layer: the users.xml file name, the login result and progress
 * texts shown to the user, the message box title, and the option index used for the login window.
 */
namespace Valnotix.Business.Constant
{
    public static class Strings
    {
        public const string userscfg = "users.xml";
        public const string LOGIN_FAILT_USER_UNEXIST = "登录失败，用户不存在！";
        public const string LOGIN_FAILT_PWD_ERR = "登录失败，密码错误！";
        public const string LOGIN_VISIT_TO_MUCH_INVALID = "登录失败次数过多，请稍后再试！";
        public const string LOGIN_SUCCESS = "您已经登录成功！";
        public const string LOGIN_LOGINNING = "正在登录，请稍候...";
        public const string MSGBOX_TITLE = "信息提示";
    }

    /// <summary>
    /// 窗口类型（系统设置的选项索引）
    /// </summary>
    public static class WindowsType
    {
        public const int WIN_LOGIN = 2;
    }
}
