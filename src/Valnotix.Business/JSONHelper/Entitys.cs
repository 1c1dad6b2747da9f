/*
 * Request and reply shapes for the cloud platform's JSON calls. JsonProxy serializes and
 * deserializes them with Newtonsoft defaults, so the public field names, casing included, are the
 * JSON keys.
 */
namespace Valnotix.Business.JSONHelper.Entitys
{
    public class AppModelNumByMd5Req
    {
        public string md5;
    }

    public class GetSpecimensReq
    {
        public int type;
        public string syspfName;
    }

    /// <summary>
    /// 机型
    /// </summary>
    public class DeviceModelInfo
    {
        /// <summary>
        /// Filled from the "models" array of the specimens reply into GlobalVars.m_model_list.
        /// </summary>
        public int modelId;
        public string modelName;
        public string brandName;
        public string syspfName;
        public string releaseVer;
        public int dpiWidth;
        public int dpiHeight;
        public int isfree;
        public int ischarge;
    }

    /// <summary>
    /// 创建适配任务
    /// </summary>
    public class AddAdaptReq
    {
        /// <summary>
        /// Sent as the body of JsonProxy.AutoAdaptReq, and several apps can go in one request.
        /// </summary>
        public AdaptReqData[] adapts;

        public class AdaptReqData
        {
            public int charge;
            public string syspfName;
            public string packageUrl;
            public string minVer;
            public string appMd5;
            public int appSize;
            public string appName;
            public string appVersion;
            public string userEmail;
            public int[] modelIds;
            public AdaptModel[] adaptModels;
            public int isRec;
            public DpiScriptInfoReqData[] dpiScript;
        }

        public class AdaptModel
        {
            public int modelId;
            public string osVersion;
        }

        public class DpiScriptInfoReqData
        {
            public int dpiWidth;
            public int dpiHeight;
            public string scriptUrl;
        }
    }
}
