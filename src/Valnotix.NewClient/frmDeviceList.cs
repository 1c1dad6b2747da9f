using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmDeviceList : BaseForm { public frmDeviceList() { Name = "frmDeviceList"; } }
}
