using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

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
