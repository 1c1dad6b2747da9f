using Valnotix.Business.Entitys;
using Valnotix.Business.ScriptHelper;

namespace Valnotix.NewClient.Util
{
    /// <summary>
    /// 录制出错时把日志发送给客服
    /// </summary>
    public class SendMail
    {
        public SendMail(DeviceInfo deviceInfo, RecordError.ERROR_TYPE errorType)
        {
        }
    }
}
