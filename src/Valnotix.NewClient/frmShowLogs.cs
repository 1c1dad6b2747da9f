using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    public class frmShowLogs : BaseForm { public frmShowLogs(string[] logs, string syspfName) { } }
}
