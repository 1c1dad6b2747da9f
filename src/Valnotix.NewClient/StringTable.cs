/*
 * Maps integer ids to fixed strings: control names, Chinese label texts, a font name, Android
 * version labels, a format string and a few field names. Get is a pure lookup with no state. An id
 * not listed returns an empty string instead of throwing, so a wrong id shows up only as blank
 * text.
 */
namespace Valnotix.NewClient
{
    /// <summary>
    /// 字符串表：编号为字符串在表中的偏移
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            // Ids are unique but texts are not, so the same string can appear under several ids.
            // Changing one entry therefore affects only the callers that use that id.
            switch (id)
            {
                // "微软雅黑" occurs under many ids; all of them must stay unchanged for every caller
                // to get the font name.
                case 43392: return "微软雅黑";
                case 43404: return "btnExit";
                case 43422: return "关闭";
                case 43430: return "valnotixPanel2";
                case 43458: return "valnotixLabel4";
                case 43486: return "应用程序基本信息";
                case 43506: return "valnotixPanel1";
                case 43534: return "lblFileMd5";
                case 43558: return "微软雅黑";
                case 43570: return "cbInstallAlawys";
                case 43604: return "每次都重新安装";
                case 43622: return "lblMinVer";
                case 43644: return "版本：";
                case 43654: return "lblVersion";
                case 43678: return "lblFileSize";
                case 43704: return "lblScriptPath";
                case 43734: return "微软雅黑";
                case 43746: return "label23";
                case 43764: return "版本号：";
                case 43776: return "lblLocalPath";
                case 43804: return "微软雅黑";
                case 43816: return "label33";
                case 43834: return "应用名称：";
                case 43848: return "lblStartPath";
                case 43876: return "lblAppName";
                case 43900: return "lblPackageName";
                case 43932: return "微软雅黑";
                case 43944: return "label30";
                case 43962: return "本地路径：";
                case 43976: return "微软雅黑";
                case 43988: return "label25";
                case 44006: return "MD5值：";
                case 44020: return "微软雅黑";
                case 44032: return "label32";
                case 44050: return "包名：";
                case 44060: return "微软雅黑";
                case 44072: return "label26";
                case 44090: return "文件大小：";
                case 44104: return "微软雅黑";
                case 44116: return "label31";
                case 44134: return "启动路径：";
                case 44148: return "微软雅黑";
                case 44160: return "label28";
                case 44178: return "脚本文件路径：";
                case 44196: return "frmDetailApp";
                case 44224: return "查看应用详细信息";
                // From here to 44730 the entries come in pairs: a number as text, followed by an
                // Android version label, starting with "0" paired with "无".
                case 44244: return "0";
                case 44250: return "无";
                case 44256: return "1";
                case 44262: return "Android 1.0";
                case 44288: return "2";
                case 44294: return "Android 1.1";
                case 44320: return "3";
                case 44326: return "Android 1.5";
                case 44352: return "4";
                case 44358: return "Android 1.6";
                case 44384: return "5";
                case 44390: return "Android 2.0";
                case 44416: return "6";
                case 44422: return "Android 2.0.1";
                case 44452: return "7";
                case 44458: return "Android 2.1";
                case 44484: return "8";
                case 44490: return "Android 2.2";
                case 44516: return "9";
                case 44522: return "Android 2.3";
                case 44548: return "10";
                case 44556: return "Android 2.3.3";
                case 44586: return "11";
                case 44594: return "Android 3.0";
                case 44620: return "12";
                case 44628: return "Android 3.1";
                case 44654: return "13";
                case 44662: return "Android 3.2";
                case 44688: return "14";
                case 44696: return "Android 4.0";
                case 44722: return "15";
                case 44730: return "Android 4.0.3";
                // The text has one placeholder, so callers must format it with one argument.
                case 44760: return "最低支持的系统版本：{0}";
                case 44790: return "android";
                case 44808: return "微软雅黑";
                case 44820: return "Path";
                case 44832: return "Url";
                case 44842: return "LastVer";
                case 44860: return "Size";
                case 44872: return "NeedRestart";
                case 44898: return "微软雅黑";
                // Unknown ids, including negative ones, fall through to the empty string.
                default: return string.Empty;
            }
        }
    }
}
