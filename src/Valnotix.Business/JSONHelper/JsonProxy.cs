using System.Net;
using Valnotix.Business.JSONHelper.Entitys;

namespace Valnotix.Business.JSONHelper
{
    /// <summary>
    /// 与云平台通信，结果以窗口消息发给所有打开的窗体
    /// </summary>
    public class JsonProxy
    {
        private static readonly JsonProxy _instance = new JsonProxy();

        public static JsonProxy Instance
        {
            get { return _instance; }
        }

        public void Start()
        {
        }

        public static void Login(string email, string password)
        {
        }

        public static void AppModelNumByMd5Req(AppModelNumByMd5Req req)
        {
        }

        public static void GetSpecimensReq(GetSpecimensReq req)
        {
        }

        public static void GetPackageUrlByMd5(string md5)
        {
        }

        public static void FileUploadAsync(int mode, string testId, string reserved, string serialNumber, int fileKind, string filePath, string deviceSerial)
        {
        }

        public static void AutoAdaptReq(AddAdaptReq req)
        {
        }

        public static void ProxySetting(HttpWebRequest request)
        {
        }
    }
}
