using System.Xml;
using Valnotix.NewClient.Controls;

namespace Valnotix.Client.CheckUpdate
{
    public class frmUpdateConfirm : BaseForm
    {
        public static XmlDocument ServerConfig { get; set; }
    }
}
