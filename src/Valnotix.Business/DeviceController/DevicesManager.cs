/*
 * Keeps the shared device list in step with the Android devices that adb reports. Start runs
 * RefreshDevices once a second on a background thread. Each pass parses `adb devices` and updates
 * the network type of devices still attached. It stops and drops devices that are gone, and builds
 * a DeviceInfo for each new serial from a series of shell reads parsed by the small static
 * helpers. The list is GlobalVars.m_device_list, and each change to it is locked on that list
 * object, so other threads can read it the same way. Each added or removed serial is announced to
 * the main window after the refresh lock is released.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.Shell;

namespace Valnotix.Business.DeviceController
{
    /// <summary>
    /// 设备管理：监视adb devices
    /// </summary>
    public class DevicesManager
    {
        /// <summary>
        /// A single instance that all callers share, together with its one polling thread.
        /// </summary>
        private static readonly DevicesManager _instance = new DevicesManager();
        /// <summary>
        /// Serialises whole refresh passes, so a manual RefreshDevices call and the polling thread
        /// never compare the list at the same time.
        /// </summary>
        private readonly object _refreshLock = new object();
        private Thread _thread;

        public static DevicesManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Returns the shared list itself, not a copy, so callers that enumerate it must lock on it
        /// as RefreshDevices does.
        /// </summary>
        public List<DeviceInfo> GetDevicesList()
        {
            return GlobalVars.m_device_list;
        }

        /// <summary>
        /// 启动后台线程，每秒刷新一次设备列表
        /// </summary>
        public void Start()
        {
            // A call made after the thread exists returns here and leaves the running poller
            // alone.
            if (_thread != null)
                return;
            _thread = new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        // An exception from one pass is logged and the loop goes on. A device
                        // whose info read throws is never added, so it counts as new and is tried
                        // again on the next pass.
                        RefreshDevices();
                    }
                    catch (Exception ex)
                    {
                        Log4.LogError(typeof(DevicesManager), ex);
                    }
                    Thread.Sleep(1000);
                }
            });
            // Marked as background so this loop, which never exits, doesn't keep the process
            // alive.
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// 读取adb devices：加入新连接的设备，移除断开的设备，更新已连接设备的网络类型；
        /// 列表有变化时通知主窗口（MSG_DEVICE_CHANGED，序列号）
        /// </summary>
        public void RefreshDevices()
        {
            // Serials collected here are reported only after the lock is released, so message
            // handling never runs while _refreshLock is held.
            List<string> changed = new List<string>();
            lock (_refreshLock)
            {
                string output = DeviceShell.Adb("devices");
                // When adb gives no output, the pass ends without touching the list.
                if (output == null)
                    return;
                List<string> serials = ParseDevices(output);
                List<DeviceInfo> list = GetDevicesList();
                List<DeviceInfo> known;
                lock (list)
                    known = new List<DeviceInfo>(list);
                foreach (DeviceInfo di in known)
                {
                    string serial = di.SummaryDevice.SerialNumber;
                    // Remove both tests for the serial and consumes it, so after this loop serials
                    // holds only devices not yet in the list. Example: adb reports A and C while
                    // the list holds A and B; A is refreshed, B is dropped, and C is left for the
                    // loop below.
                    if (serials.Remove(serial))
                    {
                        string net = di.DeviceShell.Execute("shell dumpsys connectivity");
                        // A failed connectivity read keeps the previous network type.
                        if (net != null)
                            di.SummaryDevice.NetType = ParseNetType(net);
                        continue;
                    }
                    // The device's shell is stopped before its entry leaves the list.
                    di.DeviceShell.Stop();
                    lock (list)
                        list.Remove(di);
                    changed.Add(serial);
                }
                foreach (string serial in serials)
                {
                    // CreateDeviceInfo runs several shell commands before the entry is added, so a
                    // device appears in the list only once it has been fully read.
                    DeviceInfo di = CreateDeviceInfo(serial);
                    lock (list)
                        list.Add(di);
                    changed.Add(serial);
                }
            }
            foreach (string serial in changed)
                Messages.SendToMain(Const.MSG_DEVICE_CHANGED, serial);
        }

        /// <summary>
        /// 新连接的设备：从手机读取设备信息
        /// </summary>
        private static DeviceInfo CreateDeviceInfo(string serial)
        {
            DeviceInfo di = new DeviceInfo();
            di.DeviceShell = new DeviceShell(serial);
            // Wraps `adb shell` so that a failed command yields an empty string. Every parser
            // below then gets empty text and falls back to its empty result: an empty string, 0,
            // or Size.Empty.
            Func<string, string> shell = delegate (string cmd) { return di.DeviceShell.Execute("shell " + cmd) ?? ""; };
            SummaryDevice sd = di.SummaryDevice;
            sd.SerialNumber = serial;
            sd.SyspfName = "android";
            sd.FingerMark = GlobalVars.m_pc_fingerMark;

            Dictionary<string, string> props = ParseProps(shell("getprop"));
            // Missing properties read as an empty string, and a non-numeric SDK value leaves
            // SdkVer at 0.
            Func<string, string> prop = delegate (string key) { string value; return props.TryGetValue(key, out value) ? value : ""; };
            sd.DeviceMark = prop("ro.serialno");
            sd.BrandName = prop("ro.product.brand");
            sd.ModelName = prop("ro.product.model");
            sd.ReleaseVer = prop("ro.build.version.release");
            int sdk;
            int.TryParse(prop("ro.build.version.sdk"), out sdk);
            sd.SdkVer = sdk;
            sd.OperatorCode = prop("gsm.operator.numeric");
            sd.NetworkOperator = prop("gsm.operator.numeric");
            sd.NetworkOperatorName = prop("gsm.operator.alpha");
            sd.NetworkCountryIso = prop("gsm.operator.iso-country");
            sd.NetworkRoaming = prop("gsm.operator.isroaming");
            sd.SimOperator = prop("gsm.sim.operator.numeric");
            sd.SimOperatorName = prop("gsm.sim.operator.alpha");
            sd.SimCountryIso = prop("gsm.sim.operator.iso-country");
            sd.PhoneType = prop("gsm.current.phone-type");
            sd.DeviceUserTime = prop("persist.sys.timezone");

            Size size = ParseScreenSize(shell("wm size"));
            sd.DpiWidth = size.Width;
            sd.DpiHeight = size.Height;

            Dictionary<string, int> mem = ParseMemInfo(shell("cat /proc/meminfo"));
            int kb;
            // /proc/meminfo values are in kB, so these four fields are in kB too; a missing line
            // leaves its field at 0.
            if (mem.TryGetValue("MemTotal", out kb))
                sd.MemTotal = sd.RamTotal = kb;
            if (mem.TryGetValue("MemFree", out kb))
                sd.MemFree = sd.RamAvail = kb;

            string cpuinfo = shell("cat /proc/cpuinfo");
            // Counts the lines that start with "processor", one for each core listed.
            sd.CpuNumbers = Regex.Matches(cpuinfo, @"^processor\s*:", RegexOptions.Multiline).Count;
            Match hardware = Regex.Match(cpuinfo, @"^Hardware\s*:\s*(.*?)\r?$", RegexOptions.Multiline);
            // Falls back to the ro.boot.hardware property when cpuinfo has no Hardware line.
            sd.CpuInfo = hardware.Success ? hardware.Groups[1].Value : prop("ro.boot.hardware");
            int khz;
            int.TryParse(shell("cat /sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq").Trim(), out khz);
            // The sysfs value is in kHz, so 1804800 becomes 1804 MHz; an unreadable value gives 0.
            sd.CpuFreq = khz / 1000;

            int total, free;
            ParseDf(shell("df /data"), out total, out free);
            sd.RomTotal = total;
            sd.RomAvail = free;
            ParseDf(shell("df /sdcard"), out total, out free);
            sd.sdCardTotal = total;
            sd.SdCardAvail = free;

            sd.NetType = ParseNetType(shell("dumpsys connectivity"));
            sd.MacAddress = shell("cat /sys/class/net/wlan0/address").Trim();
            return di;
        }

        /// <summary>
        /// adb devices 的输出 -> 可用设备的序列号（offline、unauthorized 等状态的不算）
        /// </summary>
        private static List<string> ParseDevices(string text)
        {
            List<string> serials = new List<string>();
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Split(new char[] { '\t', ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                // The header "List of devices attached" splits into words whose second word is
                // "of", so it is skipped. "emulator-5554\tdevice" yields emulator-5554, and lines
                // whose state is offline or unauthorized are left out.
                if (parts.Length >= 2 && parts[1] == "device")
                    serials.Add(parts[0]);
            }
            return serials;
        }

        /// <summary>
        /// getprop 的输出（[key]: [value]）
        /// </summary>
        private static Dictionary<string, string> ParseProps(string text)
        {
            Dictionary<string, string> props = new Dictionary<string, string>();
            // Each "[key]: [value]" line adds one entry, and trailing carriage returns are
            // tolerated; a repeated key keeps its last value. Example: "[ro.build.version.sdk]:
            // [30]" maps ro.build.version.sdk to "30".
            foreach (Match m in Regex.Matches(text, @"^\[(.+?)\]: \[(.*)\]\r*$", RegexOptions.Multiline))
                props[m.Groups[1].Value] = m.Groups[2].Value;
            return props;
        }

        /// <summary>
        /// wm size 的输出（Physical size: 1080x1920）
        /// </summary>
        private static Size ParseScreenSize(string text)
        {
            // Only the "Physical size" line counts. With no match the result is Size.Empty, which
            // is 0 x 0.
            Match m = Regex.Match(text, @"Physical size:\s*(\d+)x(\d+)");
            return m.Success ? new Size(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : Size.Empty;
        }

        /// <summary>
        /// /proc/meminfo（KB）
        /// </summary>
        private static Dictionary<string, int> ParseMemInfo(string text)
        {
            Dictionary<string, int> mem = new Dictionary<string, int>();
            foreach (Match m in Regex.Matches(text, @"^(\w+):\s+(\d+)", RegexOptions.Multiline))
            {
                int kb;
                // A line such as "MemTotal:  3809428 kB" maps MemTotal to 3809428; numbers too
                // large for int are skipped.
                if (int.TryParse(m.Groups[2].Value, out kb))
                    mem[m.Groups[1].Value] = kb;
            }
            return mem;
        }

        /// <summary>
        /// df 的输出：总大小与可用大小（MB）。大小带单位（4.0G、512M、100K），不带单位的是KB
        /// </summary>
        private static void ParseDf(string text, out int totalMb, out int freeMb)
        {
            totalMb = freeMb = 0;
            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length < 2)
                return;
            // The second line is the first mount row, and its columns 1 and 3 are taken as total
            // and free. Example: "/dev/block/dm-0  4.0G  1.2G  2.8G" gives 4096 and 2867 MB.
            // Output with fewer than two lines or four columns leaves both at 0.
            string[] parts = lines[1].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 4)
                return;
            totalMb = SizeToMb(parts[1]);
            freeMb = SizeToMb(parts[3]);
        }

        private static int SizeToMb(string size)
        {
            Match m = Regex.Match(size, @"^([\d.]+)([KMG]?)$");
            if (!m.Success)
                return 0;
            double value = double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            // G multiplies by 1024, M is taken as it is, and K or no suffix is divided by 1024,
            // with the result truncated. So "2.8G" gives 2867, "512M" gives 512, "2048000" gives
            // 2000 and "100K" gives 0. Any other suffix fails the pattern and gives 0.
            switch (m.Groups[2].Value)
            {
                case "G":
                    return (int)(value * 1024);
                case "M":
                    return (int)value;
                default:
                    return (int)(value / 1024);
            }
        }

        /// <summary>
        /// dumpsys connectivity 中已连接的网络：wifi、mobile…；没有时为none
        /// </summary>
        private static string ParseNetType(string text)
        {
            // Takes the first network on a line with state CONNECTED and lowercases its type. So
            // "type: WIFI[], state: CONNECTED/CONNECTED" gives "wifi", and with no such line the
            // result is "none".
            Match m = Regex.Match(text, @"type: (\w+)[^\n]*state: CONNECTED/");
            return m.Success ? m.Groups[1].Value.ToLower() : "none";
        }
    }
}
