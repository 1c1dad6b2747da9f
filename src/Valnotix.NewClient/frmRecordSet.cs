using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmRecordSet : BaseForm { public frmRecordSet(DeviceInfo deviceInfo) { } }
}
