/*
 * Reads and writes a container file that holds named, typed byte items. The layout is the ASCII
 * header from Constant.SCRIPT_FILE_HEADER and an Int32 item count. Each item then has an Int32
 * name length, the UTF-8 name, an Int32 type, an Int32 data length and the data, with integers
 * little-endian as BinaryWriter writes them. Items are gathered in FileIndexInfoList through the
 * *2Bytes methods and written out by MergeAllBytes, or loaded back by ReadAllFiles.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Valnotix.Business.Global;

namespace Valnotix.Business.FileHelper
{
    /// <summary>
    /// 文件中的一项
    /// </summary>
    public class MemFileInfo
    {
        public byte[] FileName { get; set; }
        public int FileType { get; set; }
        public byte[] FileData { get; set; }
    }

    /// <summary>
    /// 脚本(.tri)与执行结果(.trr)文件：文件头、项数，然后每项的名称、类型与数据
    /// </summary>
    public class BinaryFile
    {
        public const string SUMMARY_NAME = "devstate";

        public List<MemFileInfo> FileIndexInfoList { get; set; }

        public BinaryFile()
        {
            FileIndexInfoList = new List<MemFileInfo>();
        }

        /// <summary>
        /// 读取全部文件项，header为空时不检查文件头
        /// </summary>
        public List<MemFileInfo> ReadAllFiles(byte[] data, string header)
        {
            List<MemFileInfo> list = new List<MemFileInfo>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                // The header bytes are always consumed at the constant's length, even when header
                // is empty, so the count is read from the same offset either way.
                string magic = Encoding.ASCII.GetString(reader.ReadBytes(Global.Constant.SCRIPT_FILE_HEADER.Length));
                if (!string.IsNullOrEmpty(header) && magic != header)
                    throw new InvalidDataException("文件头错误");
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    MemFileInfo fi = new MemFileInfo();
                    fi.FileName = ReadBlock(reader);
                    fi.FileType = reader.ReadInt32();
                    fi.FileData = ReadBlock(reader);
                    list.Add(fi);
                }
            }
            // Replaces any items added before, so a later MergeAllBytes writes exactly what was
            // read.
            FileIndexInfoList = list;
            return list;
        }

        private static byte[] ReadBlock(BinaryReader reader)
        {
            // A truncated stream returns fewer bytes than the stated length, which is reported as
            // an EndOfStreamException.
            int length = reader.ReadInt32();
            byte[] bytes = reader.ReadBytes(length);
            if (length < 0 || bytes.Length != length)
                throw new EndOfStreamException("文件不完整");
            return bytes;
        }

        /// <summary>
        /// 摘要（设备、应用、测试信息）作为第一项
        /// </summary>
        public void Summary2Bytes(string xml)
        {
            // Inserted at index 0, so the summary comes first whatever order the other items were
            // added in; it is named "devstate" and has type 0.
            FileIndexInfoList.Insert(0, NewFile(Encoding.UTF8.GetBytes(xml ?? string.Empty), SUMMARY_NAME, 0));
        }

        public void Text2Bytes(string text, string fileName, int fileType)
        {
            FileIndexInfoList.Add(NewFile(Encoding.UTF8.GetBytes(text ?? string.Empty), fileName, fileType));
        }

        public void Text2Bytes(StringBuilder text, string fileName, int fileType)
        {
            Text2Bytes(text == null ? null : text.ToString(), fileName, fileType);
        }

        public void Image2Bytes(byte[] image, string fileName, int fileType)
        {
            FileIndexInfoList.Add(NewFile(image, fileName, fileType));
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        public void MergeAllBytes(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            // File.Create overwrites any existing file at the path.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes(Global.Constant.SCRIPT_FILE_HEADER));
                writer.Write(FileIndexInfoList.Count);
                foreach (MemFileInfo fi in FileIndexInfoList)
                {
                    writer.Write(fi.FileName.Length);
                    writer.Write(fi.FileName);
                    writer.Write(fi.FileType);
                    writer.Write(fi.FileData.Length);
                    writer.Write(fi.FileData);
                }
            }
        }

        private static MemFileInfo NewFile(byte[] data, string fileName, int fileType)
        {
            // Null data becomes an empty array, so MergeAllBytes can always write a length for it.
            return new MemFileInfo { FileName = Encoding.UTF8.GetBytes(fileName), FileType = fileType, FileData = data ?? new byte[0] };
        }
    }
}
