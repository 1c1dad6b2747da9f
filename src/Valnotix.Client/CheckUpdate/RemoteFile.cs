/*
 * Wraps one file entry from an XML listing, copying five attributes of the given node into
 * read-only values for path, URL, version string, size and a restart flag.
 */
using System;
using System.Xml;
using System.Runtime.CompilerServices;
using Valnotix.NewClient;
namespace Valnotix.Client.CheckUpdate
{
    public class RemoteFile
    {
        //文件路径
        private string path = "";
        //文件URL
        private string url = "";
        //文件大小
        private int size;
        //文件最后修改时间
        private string lastver = "";
        private bool needRestart;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoteFile(XmlNode node)
        {
            // Every attribute must be present: for a missing one the indexer returns null and the
            // .Value access throws, so the constructor fails instead of building a partial entry.
            path = node.Attributes[StringTable.Get(44820)].Value;
            url = node.Attributes[StringTable.Get(44832)].Value;
            lastver = node.Attributes[StringTable.Get(44842)].Value;
            // Size must parse as a 32-bit integer, and the restart flag must read true or false in
            // any letter case; otherwise Convert throws FormatException.
            size = Convert.ToInt32(node.Attributes[StringTable.Get(44860)].Value);
            needRestart = Convert.ToBoolean(node.Attributes[StringTable.Get(44872)].Value);
        }

        public string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.path;
            }
        }

        public string Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.url;
            }
        }

        public string LastVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lastver;
            }
        }

        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.size;
            }
        }

        public bool NeedRestart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.needRestart;
            }
        }

    }
}
