/*
 * Records one installed file by path, version string and size, shaped for XmlSerializer so each
 * instance is written as an element with Path, LastVer and Size attributes.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace Valnotix.Client.CheckUpdate
{
    public class LocalFile
    {
        //文件路径
        private string path = "";
        //文件版本
        private string lastver = "";
        //文件大小
        private int size;
        [XmlAttribute("Path")]
        public string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                path = value;
            }
        }
        [XmlAttribute("LastVer")]
        public string LastVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lastver;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lastver = value;
            }
        }
        /// <summary>
        /// Size is read as an integer attribute, so a non-numeric value in the file makes
        /// deserialization fail rather than default to zero.
        /// </summary>
        [XmlAttribute("Size")]
        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                size = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalFile(string path, string ver, int size)
        {
            this.path = path;
            this.lastver = ver;
            this.size = size;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while reading.
        /// The fields keep their empty strings and zero until attributes present in the XML
        /// overwrite them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalFile()
        {

        }
    }
}
