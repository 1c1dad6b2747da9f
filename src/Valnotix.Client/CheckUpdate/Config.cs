/*
 * Holds update-check settings and a list of local file entries, and reads or writes them as an XML
 * document whose root element is Root. XmlSerializer builds the object through the implicit
 * parameterless constructor and fills only the public read/write properties. Enabled, ServerUrl,
 * PublishTime, Version and PublishInfo become child elements, and UpdateFileList becomes a
 * LocalConfigList element holding one LocalConfig element per LocalFile. LoadConfig followed by
 * SaveConfig to the same path rewrites the file from the object's current values.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Valnotix.Client.CheckUpdate
{
    [XmlRoot("Root")]
    public class Config
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Config LoadConfig(string file)
        {
            // Elements missing from the file leave the field initializers in place: no Enabled
            // element yields true, and no Version element yields an empty string. A file that does
            // not exist makes the StreamReader constructor throw, and malformed XML makes
            // Deserialize throw.
            XmlSerializer xmlser = new XmlSerializer(typeof(Config));

            using (StreamReader reader = new StreamReader(file))
                return xmlser.Deserialize(reader) as Config;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveConfig(string file)
        {
            // StreamWriter overwrites any existing file at this path. The buffered XML reaches the
            // disk only when Close flushes it.
            XmlSerializer xmlser = new XmlSerializer(typeof(Config));
            StreamWriter writer = new StreamWriter(file);
            xmlser.Serialize(writer, this);
            writer.Close();
        }

        //是否启用
        private bool enabled = true;
        //CheckOnline接口的URL
        private string serverUrl = string.Empty;
        //最新版本发布时间
        private string publishTime = string.Empty;
        //最新版本
        private string version = string.Empty;
        //版本发行信息
        private string publishInfo = string.Empty;
        UpdateFileList updateFileList = new UpdateFileList();

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                enabled = value;
            }
        }
        public string ServerUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serverUrl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                serverUrl = value;
            }
        }

        public string PublishTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return publishTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                publishTime = value;
            }
        }

        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return version;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                version = value;
            }
        }
        public string PublishInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return publishInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                publishInfo = value;
            }
        }

        [XmlArray("LocalConfigList"), XmlArrayItem("LocalConfig")]
        public UpdateFileList UpdateFileList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return updateFileList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                updateFileList = value;
            }
        }
    }
}
