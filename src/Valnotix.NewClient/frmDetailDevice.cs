using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmDetailDevice : BaseForm { public frmDetailDevice(SummaryDevice summaryDevice) { } }
}
