/*
 * Small lookups and setters over XmlDocument, used by SysConfig to read and update data.config.
 */
using System.Xml;

namespace Valnotix.Business.FileHelper
{
    public static class XmlHelper
    {
        /// <summary>
        /// 第一个同名节点的文本，没有时为空串
        /// </summary>
        public static string GetNodeValue(XmlDocument doc, string nodeName)
        {
            XmlNode node = GetNodeByName(doc, nodeName);
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// 第一个同名节点，没有时为null
        /// </summary>
        public static XmlNode GetNodeByName(XmlDocument doc, string nodeName)
        {
            // Searches the whole document in document order, so the first match may sit under any
            // parent.
            XmlNodeList list = doc.GetElementsByTagName(nodeName);
            return list.Count > 0 ? list[0] : null;
        }

        public static XmlNode CreateNewNode(XmlDocument doc, XmlNode parent, string name, object value)
        {
            XmlNode node = doc.CreateElement(name);
            if (value != null)
                node.InnerText = value.ToString();
            parent.AppendChild(node);
            return node;
        }

        /// <summary>
        /// 设置子节点的值，子节点不存在时创建
        /// </summary>
        public static void SetNodeValue(XmlDocument doc, XmlNode parent, string name, object value)
        {
            // The name is an XPath relative to parent, so only a direct child matches. A null
            // value sets empty text on an existing node, while a newly created node gets no text.
            XmlNode node = parent.SelectSingleNode(name);
            if (node == null)
                CreateNewNode(doc, parent, name, value);
            else
                node.InnerText = value == null ? string.Empty : value.ToString();
        }
    }
}
