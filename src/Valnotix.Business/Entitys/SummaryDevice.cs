/*
 * A flat record of one device's properties. For a connected Android device, DevicesManager fills
 * it from getprop, wm size, /proc/meminfo, /proc/cpuinfo, df and dumpsys connectivity. The fields
 * it doesn't fill keep their defaults unless something else sets them.
 */
namespace Valnotix.Business.Entitys
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public class SummaryDevice
    {
        public string SerialNumber { get; set; }
        public string Imei { get; set; }
        /// <summary>
        /// 平台名称："android"
        /// </summary>
        public string SyspfName { get; set; }
        /// <summary>
        /// Copied from GlobalVars.m_pc_fingerMark when the device entry is created.
        /// </summary>
        public string FingerMark { get; set; }
        /// <summary>
        /// Set from the ro.serialno property, while SerialNumber holds the serial that adb reports.
        /// </summary>
        public string DeviceMark { get; set; }
        public int SdkVer { get; set; }
        public string ReleaseVer { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// Screen width and height in pixels from `wm size`, both 0 when the output can't be read.
        /// </summary>
        public int DpiWidth { get; set; }
        public int DpiHeight { get; set; }
        /// <summary>
        /// wifi、none 或其它（mobile）
        /// </summary>
        public string NetType { get; set; }
        public string OperatorCode { get; set; }
        /// <summary>
        /// KB
        /// </summary>
        public int MemTotal { get; set; }
        /// <summary>
        /// MemFree and RamAvail both come from the MemFree line of /proc/meminfo, and RamTotal
        /// equals MemTotal; all four are in kB.
        /// </summary>
        public int MemFree { get; set; }
        public int RamTotal { get; set; }
        public int RamAvail { get; set; }
        /// <summary>
        /// ROM sizes in MB from `df /data`, in the same way as the SD card sizes from `df /sdcard`.
        /// </summary>
        public int RomTotal { get; set; }
        public int RomAvail { get; set; }
        /// <summary>
        /// MB
        /// </summary>
        public int sdCardTotal { get; set; }
        public int SdCardAvail { get; set; }
        public string CpuInfo { get; set; }
        /// <summary>
        /// MHz
        /// </summary>
        public int CpuFreq { get; set; }
        /// <summary>
        /// The number of processor entries in /proc/cpuinfo.
        /// </summary>
        public int CpuNumbers { get; set; }
        public string MacAddress { get; set; }
        public string DeviceUserTime { get; set; }
        public string PhoneType { get; set; }
        public string SimCountryIso { get; set; }
        public string NetworkCountryIso { get; set; }
        public string SimOperator { get; set; }
        public string NetworkOperator { get; set; }
        public string SimOperatorName { get; set; }
        public string NetworkOperatorName { get; set; }
        public string SubscriberId { get; set; }
        public string SimSerialNumber { get; set; }
        public string Line1Number { get; set; }
        public string NetworkRoaming { get; set; }
        public int MemOccupyMax { get; set; }
        public int MemOccupyMin { get; set; }
        public int CpuOccupyMax { get; set; }
        public int CpuOccupyMin { get; set; }
        public string Ip { get; set; }
        public float NetSpeedUpMax { get; set; }
        public float NetSpeedUpMin { get; set; }
        public float NetSpeedUp { get; set; }
        public float NetFlow { get; set; }
    }
}
