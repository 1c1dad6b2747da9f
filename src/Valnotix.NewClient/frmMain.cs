using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmMain : BaseForm { }
}
