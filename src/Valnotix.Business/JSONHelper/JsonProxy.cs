/*
 * A client for the cloud platform's HTTP JSON API. The public static request methods don't block:
 * each queues a closure on the singleton's BlockingCollection. The single worker started by Start
 * runs the closures in order. Each one posts to ServerUrl plus a path, reads the reply's code
 * field, updates GlobalVars and broadcasts a MessageData to the open forms under a per-call
 * message id. Queued requests wait until Start has been called. GetNextTask, DownloadFile and
 * TaskResult instead run on the caller's thread and throw on failure. Every request shares the
 * same timeout and proxy settings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper.Entitys;

namespace Valnotix.Business.JSONHelper
{
    /// <summary>
    /// 与云平台通信，结果以窗口消息发给所有打开的窗体
    /// </summary>
    public class JsonProxy
    {
        private const int MSG_LOGIN_SUCCESS = 0x506;
        private const int MSG_LOGIN_FAILT = 0x507;
        private const int MSG_FILE_UPLOAD = 1285;
        private const int MSG_PACKAGE_URL = 1288;
        private const int MSG_SPECIMENS = 1289;
        private const int MSG_ADAPT = 1290;
        private const int MSG_APP_MODEL_NUM = 1292;

        /// <summary>
        /// 请求超时（毫秒）
        /// </summary>
        private const int REQUEST_TIMEOUT = 10000;

        private static readonly JsonProxy _instance = new JsonProxy();

        /// <summary>
        /// Pending requests in arrival order. The single worker makes them strictly sequential, so
        /// a slow upload delays every later call.
        /// </summary>
        private readonly BlockingCollection<Action> m_requests = new BlockingCollection<Action>();
        private Thread m_worker;

        public static JsonProxy Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 启动后台线程，按顺序处理请求
        /// </summary>
        public void Start()
        {
            // The lock makes the check and the creation one step, so concurrent Start calls create
            // only one worker.
            lock (m_requests)
            {
                if (m_worker != null)
                    return;
                m_worker = new Thread(Run);
                m_worker.IsBackground = true;
                m_worker.Name = "JsonProxy";
                m_worker.Start();
            }
        }

        private void Run()
        {
            // Blocks while the queue is empty. Nothing in this class calls CompleteAdding, so the
            // loop ends only with the process. An exception from one request is logged, and the
            // next request still runs.
            foreach (Action request in m_requests.GetConsumingEnumerable())
            {
                try
                {
                    request();
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                }
            }
        }

        private static void Queue(Action request)
        {
            // Every static request method feeds the single instance's queue.
            _instance.m_requests.Add(request);
        }

        /// <summary>
        /// 登录：成功0x506；失败0x507（Type 0 用户不存在(StrParam1为空)或密码错误，Type 1 失败次数过多，其他 StrParam1为错误信息）
        /// </summary>
        public static void Login(string email, string password)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                try
                {
                    JObject res = PostJson("/api/login", new { email = email, password = password });
                    // A missing code field throws here and is reported as the connection failure
                    // below.
                    int code = (int)res["code"];
                    if (code == 0)
                    {
                        GlobalVars.m_user_email = email;
                        GlobalVars.m_web_authtoken = (string)res["authtoken"];
                        GlobalVars.m_has_permission = (bool)res["permission"];
                        GlobalVars.m_login_ok = true;
                        Messages.SendMessageToOpenForms(MSG_LOGIN_SUCCESS, md);
                        return;
                    }
                    // Code 3 gives Type 1 (too many attempts). Code 1 gives Type 0 with an empty
                    // StrParam1 (unknown user), and any other non-zero code gives Type 0 with the
                    // email (wrong password).
                    md.Type = code == 3 ? 1 : 0;
                    md.StrParam1 = code == 1 ? string.Empty : email;
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                    // Type 2 carries the message text itself in StrParam1.
                    md.Type = 2;
                    md.StrParam1 = "登录失败，无法连接服务器！";
                }
                Messages.SendMessageToOpenForms(MSG_LOGIN_FAILT, md);
            });
        }

        /// <summary>
        /// 应用已提交的机型数量：1292，Type 0 超出免费数量，1 正常，2 超时
        /// </summary>
        public static void AppModelNumByMd5Req(AppModelNumByMd5Req req)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                try
                {
                    JObject res = PostJson("/api/appModelNum", req);
                    // A non-zero code gives 2; otherwise overFree true gives 0 and false gives 1.
                    md.Type = (int)res["code"] != 0 ? 2 : ((bool)res["overFree"] ? 0 : 1);
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                    md.Type = 2;
                }
                Messages.SendMessageToOpenForms(MSG_APP_MODEL_NUM, md);
            });
        }

        /// <summary>
        /// 机型列表，填入GlobalVars.m_model_list：1289，Type 0 成功
        /// </summary>
        public static void GetSpecimensReq(GetSpecimensReq req)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                try
                {
                    JObject res = PostJson("/api/specimens", req);
                    if ((int)res["code"] == 0)
                    {
                        // The list is deserialized before Clear, so a malformed list throws and
                        // leaves the old models in place. On success Type stays at its default of
                        // 0.
                        List<DeviceModelInfo> models = res["models"].ToObject<List<DeviceModelInfo>>();
                        GlobalVars.m_model_list.Clear();
                        GlobalVars.m_model_list.AddRange(models);
                    }
                    else
                        md.Type = 1;
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                    md.Type = 1;
                }
                Messages.SendMessageToOpenForms(MSG_SPECIMENS, md);
            });
        }

        /// <summary>
        /// 服务器上APP的下载地址：1288，StrParam1 地址，没有时为空
        /// </summary>
        public static void GetPackageUrlByMd5(string md5)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                // Failures are only logged, so an empty StrParam1 can mean either that no package
                // exists or that the request failed.
                md.StrParam1 = string.Empty;
                try
                {
                    JObject res = PostJson("/api/packageUrl", new { md5 = md5 });
                    if ((int)res["code"] == 0)
                        md.StrParam1 = (string)res["url"] ?? string.Empty;
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                }
                Messages.SendMessageToOpenForms(MSG_PACKAGE_URL, md);
            });
        }

        /// <summary>
        /// 上传文件（fileKind 1 APP，2 脚本）：1285，Type为UploadingState，上传中IntParam1为进度，结束StrParam1为远程地址
        /// </summary>
        public static void FileUploadAsync(int mode, string testId, string reserved, string serialNumber, int fileKind, string filePath, string deviceSerial)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                // The start state is sent before the file is read, so forms see it even when
                // reading fails.
                md.Type = (int)Messages.MessageData.UploadingState.开始;
                Messages.SendMessageToOpenForms(MSG_FILE_UPLOAD, md);
                try
                {
                    byte[] data = File.ReadAllBytes(filePath);
                    // Values are URI-escaped, so names containing spaces or & don't break the
                    // query.
                    string path = string.Format("/api/upload?kind={0}&testId={1}&serial={2}&name={3}", fileKind,
                        Uri.EscapeDataString(testId ?? string.Empty), Uri.EscapeDataString(serialNumber ?? string.Empty),
                        Uri.EscapeDataString(Path.GetFileName(filePath)));
                    HttpWebRequest request = CreateRequest("POST", path, REQUEST_TIMEOUT);
                    request.ContentType = "application/octet-stream";
                    request.ContentLength = data.Length;
                    // With buffering off, the body streams straight to the connection, which is
                    // why ContentLength is set beforehand.
                    request.AllowWriteStreamBuffering = false;
                    using (Stream stream = request.GetRequestStream())
                    {
                        // Writes the file in quarters so that progress can be reported. 1000 bytes
                        // give steps of 250 and progress 25, 50, 75, 100, while 10 bytes give
                        // steps of 2 and five reports. An empty file sends nothing and reports no
                        // progress.
                        int step = Math.Max(data.Length / 4, 1);
                        for (int sent = 0; sent < data.Length; )
                        {
                            int count = Math.Min(step, data.Length - sent);
                            stream.Write(data, sent, count);
                            sent += count;
                            md.Type = (int)Messages.MessageData.UploadingState.上传中;
                            // Long arithmetic keeps sent * 100 from overflowing int for files
                            // above about 21 MB.
                            md.IntParam1 = (int)(sent * 100L / data.Length);
                            Messages.SendMessageToOpenForms(MSG_FILE_UPLOAD, md);
                        }
                    }
                    JObject res = ReadJson(request);
                    // A non-zero code is turned into a WebException, so it ends in the failed
                    // state below with an empty address.
                    if ((int)res["code"] != 0)
                        throw new WebException((string)res["msg"]);
                    md.Type = (int)Messages.MessageData.UploadingState.结束;
                    md.StrParam1 = (string)res["url"];
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                    md.Type = (int)Messages.MessageData.UploadingState.失败;
                    md.StrParam1 = string.Empty;
                }
                Messages.SendMessageToOpenForms(MSG_FILE_UPLOAD, md);
            });
        }

        /// <summary>
        /// 创建适配任务：1290，Type 0 成功
        /// </summary>
        public static void AutoAdaptReq(AddAdaptReq req)
        {
            Queue(() =>
            {
                Messages.MessageData md = new Messages.MessageData();
                try
                {
                    JObject res = PostJson("/api/adapt", req);
                    md.Type = (int)res["code"] == 0 ? 0 : 1;
                }
                catch (Exception ex)
                {
                    Log4.LogError(typeof(JsonProxy), ex);
                    md.Type = 1;
                }
                Messages.SendMessageToOpenForms(MSG_ADAPT, md);
            });
        }

        /// <summary>
        /// 云测试：领取适合该设备的下一个任务（taskId, appUrl, packageName, startActivity, scriptUrl），没有时返回null
        /// </summary>
        public static JObject GetNextTask(SummaryDevice device)
        {
            // Runs on the caller's thread, not through the queue.
            JObject res = PostJson("/api/task/next", new
            {
                serial = device.SerialNumber,
                model = device.ModelName,
                brand = device.BrandName,
                syspfName = device.SyspfName,
                dpiWidth = device.DpiWidth,
                dpiHeight = device.DpiHeight
            });
            if ((int)res["code"] != 0)
                throw new WebException((string)res["msg"]);
            // Gives null when the reply has no task object, which means there is nothing to run.
            return res["task"] as JObject;
        }

        /// <summary>
        /// 下载文件（任务的应用与脚本）
        /// </summary>
        public static void DownloadFile(string url, string filePath)
        {
            // Uses the full URL as given instead of ServerUrl, but applies the same timeouts and
            // proxy rules.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = REQUEST_TIMEOUT;
            request.ReadWriteTimeout = REQUEST_TIMEOUT;
            ProxySetting(request);
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (FileStream file = File.Create(filePath))
                stream.CopyTo(file);
        }

        /// <summary>
        /// 上报任务的执行结果（status ok/fail），resultPath为执行结果文件，失败时可为null
        /// </summary>
        public static void TaskResult(string taskId, string status, string resultPath)
        {
            // A null resultPath posts an empty body.
            byte[] data = resultPath == null ? new byte[0] : File.ReadAllBytes(resultPath);
            JObject res = Post(string.Format("/api/task/result?taskId={0}&status={1}", Uri.EscapeDataString(taskId), status),
                data, "application/octet-stream");
            if ((int)res["code"] != 0)
                throw new WebException((string)res["msg"]);
        }

        /// <summary>
        /// 按系统设置使用代理
        /// </summary>
        public static void ProxySetting(HttpWebRequest request)
        {
            SysConfig config = GlobalVars.m_sys_config;
            // 1 applies the configured proxy, with credentials only when a user name is set. 0
            // sets Proxy to null, so the request connects directly, and any other value keeps the
            // default proxy.
            if (config.NetUseProxy == 1)
            {
                WebProxy proxy = new WebProxy(config.NetAddress, config.NetPort);
                if (!string.IsNullOrEmpty(config.NetUserName))
                    proxy.Credentials = new NetworkCredential(config.NetUserName, config.NetPassword, config.NetDomain);
                request.Proxy = proxy;
            }
            else if (config.NetUseProxy == 0)
            {
                request.Proxy = null;
            }
        }

        /// <summary>
        /// 云平台的请求，地址为GlobalVars.m_sys_config.ServerUrl加path
        /// </summary>
        internal static HttpWebRequest CreateRequest(string method, string path, int timeout)
        {
            // Trimming the trailing slash avoids a double slash, since the paths used here start
            // with "/".
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalVars.m_sys_config.ServerUrl.TrimEnd('/') + path);
            request.Method = method;
            // Timeout bounds GetRequestStream and GetResponse, and ReadWriteTimeout bounds each
            // read or write on a stream.
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            ProxySetting(request);
            return request;
        }

        internal static JObject ReadJson(HttpWebRequest request)
        {
            // GetResponse throws a WebException for error HTTP statuses, and JObject.Parse throws
            // unless the body is a JSON object. The queued requests turn both into their failure
            // message.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return JObject.Parse(reader.ReadToEnd());
        }

        private static JObject PostJson(string path, object req)
        {
            // Newtonsoft defaults turn each public member name into a JSON key exactly as written.
            return Post(path, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(req)), "application/json; charset=utf-8");
        }

        private static JObject Post(string path, byte[] data, string contentType)
        {
            HttpWebRequest request = CreateRequest("POST", path, REQUEST_TIMEOUT);
            request.ContentType = contentType;
            // Sets the length up front and writes the whole body before reading the reply.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            return ReadJson(request);
        }
    }
}
