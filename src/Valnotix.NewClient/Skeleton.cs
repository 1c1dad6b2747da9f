using System;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmMain : BaseForm { }
    public class frmRecordSet : BaseForm { public frmRecordSet(DeviceInfo deviceInfo) { } }
    public class frmShowLogs : BaseForm { public frmShowLogs(string[] logs, string syspfName) { } }
    public class frmDetailDevice : BaseForm { public frmDetailDevice(SummaryDevice summaryDevice) { } }
    public class frmDeviceList : BaseForm { public frmDeviceList() { Name = "frmDeviceList"; } }
    public class frmCloudProtocol : BaseForm { }
}
namespace Valnotix.NewClient.View
{
    public class frmRunSet : BaseForm
    {
        public frmRunSet(DeviceInfo deviceInfo) { }
        public frmRunSet(DeviceInfo deviceInfo, string scriptPath) { }
        public string[] FilesName { get; set; }
        public int TimesCount { get; set; }
    }
}
namespace Valnotix.Client.CheckUpdate
{
    public class frmUpdateConfirm : BaseForm
    {
        public static XmlDocument ServerConfig { get; set; }
    }
}
