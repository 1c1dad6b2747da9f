/*
 * Records a test script by running adb shell getevent -lt on a background thread and feeding each
 * output line to RecordCommand. RecordCommand turns raw touch and key events into numbered steps
 * timed from the start of recording. ScriptRecorder owns the thread, the getevent process, a
 * one-second timer, optional per-step screenshots and the text log, and reports to the main window
 * with the MSG_RECORD_ ids. Start resets state and launches the thread. Stop sets IsStopRecord and
 * kills the process, after which the thread sends MSG_RECORD_END unless the device was unplugged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptEvents;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 脚本录制：读取设备的触控与按键事件（adb shell getevent -lt），生成脚本步骤
    /// </summary>
    public class ScriptRecorder
    {
        protected DeviceInfo deviceInfo;

        public event EventHandler RecordShotImage;
        /// <summary>
        /// True while idle: Start clears it, Stop sets it, and the recording thread checks it
        /// between lines.
        /// </summary>
        public bool IsStopRecord { get; set; }
        /// <summary>
        /// Holds the screenshots taken per step while RecordShotType is 1; it is replaced with a
        /// new list on each Start.
        /// </summary>
        public List<ScriptImageInfo> ImageList { get; set; }
        /// <summary>
        /// Replaced on each Start so a new recording begins with no steps and fresh parser state,
        /// sized from the device's DpiWidth and DpiHeight.
        /// </summary>
        public RecordCommand RecordCmd { get; set; }

        private StringBuilder sbLogs = new StringBuilder();
        private Stopwatch watch = new Stopwatch();
        /// <summary>
        /// The getevent process; killing it is what makes the blocking ReadLine in Record return
        /// null.
        /// </summary>
        private Process process;

        public ScriptRecorder(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
            ImageList = new List<ScriptImageInfo>();
            RecordCmd = new RecordCommand(deviceInfo.SummaryDevice.DpiWidth, deviceInfo.SummaryDevice.DpiHeight);
            IsStopRecord = true;
        }

        /// <summary>
        /// 开始录制（新的测试编号、脚本、截图与日志）
        /// </summary>
        public virtual void Start()
        {
            RecordCmd = new RecordCommand(deviceInfo.SummaryDevice.DpiWidth, deviceInfo.SummaryDevice.DpiHeight);
            ImageList = new List<ScriptImageInfo>();
            sbLogs = new StringBuilder();
            // Each recording gets a new TestId and a zeroed length. ShowTimeout updates the length
            // every second, and it is set a final time when recording ends normally.
            deviceInfo.SummaryRequire.TestId = Guid.NewGuid().ToString("N");
            deviceInfo.SummaryRequire.RecordTimeLen = 0;
            IsStopRecord = false;
            watch = Stopwatch.StartNew();
            Thread thread = new Thread(Record);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 结束录制，录制线程结束后通知界面
        /// </summary>
        public virtual void Stop()
        {
            // Setting the flag alone would not end a ReadLine waiting for device output, hence the
            // kill; errors from a process exiting at the same moment are ignored.
            IsStopRecord = true;
            try
            {
                if (process != null && !process.HasExited)
                    process.Kill();
            }
            catch
            {
            }
        }

        private void Record()
        {
            Timer timer = null;
            try
            {
                // The screenshot control stays disabled until getevent is running and is then
                // enabled.
                SendMessage(Const.MSG_RECORD_SHOT_ENABLE, 0, null);
                SendMessage(Const.MSG_RECORD_AUTO_IMAGE, -1, null);
                AddLog("开始录制脚本：" + deviceInfo.SummaryDevice.BrandName + " " + deviceInfo.SummaryDevice.ModelName, 0);
                // The app is launched before getevent starts, so input during launch is not
                // captured. A launch failure reports ERROR_SCRIPT, but recording continues.
                StartApplication();

                process = deviceInfo.DeviceShell.StartProcess("shell getevent -lt");
                timer = new Timer(ShowTimeout, null, 1000, 1000);
                SendMessage(Const.MSG_RECORD_SHOT_ENABLE, 1, null);
                AddLog("请在设备上操作", 0);

                string line;
                // The loop ends when Stop sets the flag or the output stream closes, which happens
                // after the kill or when the adb connection drops.
                while (!IsStopRecord && (line = process.StandardOutput.ReadLine()) != null)
                    ReadEvent(line);

                timer.Dispose();
                // An end of stream without Stop means the device was lost; while paused this case
                // is not reported.
                if (!IsStopRecord && !deviceInfo.IsPause)
                {
                    AddLog("设备连接已断开，录制中止", 2);
                    SendMessage(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_DEVICE, null);
                }
            }
            catch (Exception ex)
            {
                Log4.LogError(this, ex);
                AddLog("录制出错：" + ex.Message, 2);
                SendMessage(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_DEVICE, null);
            }
            // Covers the path where an exception skipped the earlier Dispose; disposing a Timer
            // twice has no further effect.
            if (timer != null)
                timer.Dispose();
            // 出错后等到页面结束录制（Stop）；设备已拔出则自行结束，由页面的提示框恢复界面
            // 不在finally中等待：程序退出时Mono要中止后台线程，finally中的线程中止不了
            while (!IsStopRecord && DeviceController.DevicesManager.Instance.GetDevicesList().Contains(deviceInfo))
                Thread.Sleep(100);
            // If the wait ended because the device left the list rather than because Stop was
            // called, the flag is still false, and the end messages are skipped.
            bool unplugged = !IsStopRecord;
            // Called in both cases so the getevent process is killed before being disposed.
            Stop();
            if (process != null)
                process.Dispose();
            if (unplugged)
                return;
            // The final length is read from the stopwatch here, so it includes any time spent
            // waiting for Stop after an error.
            deviceInfo.SummaryRequire.RecordTimeLen = (int)watch.ElapsedMilliseconds;
            AddLog("录制结束", 0);
            SendMessage(Const.MSG_RECORD_SHOT_ENABLE, 1, null);
            SendMessage(Const.MSG_RECORD_END, 0, null);
        }

        /// <summary>
        /// 启动被测应用，不能启动时提示应用错误
        /// </summary>
        private void StartApplication()
        {
            SummaryApplication app = deviceInfo.SummaryApplication;
            if (app == null || string.IsNullOrEmpty(app.PackageName) || string.IsNullOrEmpty(app.StartPath))
                return;
            AddLog("启动应用：" + app.AppName, 0);
            // am start reports failure in its output rather than by throwing, so the text is
            // checked for Error; a null output counts as failure too.
            string output = deviceInfo.DeviceShell.Execute("shell am start -n " + app.PackageName + "/" + app.StartPath);
            if (output == null || output.Contains("Error"))
            {
                AddLog("应用不能启动：" + (output ?? string.Empty).Trim(), 2);
                SendMessage(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_SCRIPT, null);
            }
        }

        private void ShowTimeout(object state)
        {
            TimeSpan ts = watch.Elapsed;
            deviceInfo.SummaryRequire.RecordTimeLen = (int)ts.TotalMilliseconds;
            // Runs on a timer thread every second. Hours come from TotalHours so they do not wrap
            // at a day: 3725 seconds shows as 01:02:05.
            SendMessage(Const.MSG_RECORD_TIMEOUT, 0, string.Format("{0:D2}:{1:D2}:{2:D2}", (int)ts.TotalHours, ts.Minutes, ts.Seconds));
        }

        /// <summary>
        /// 处理getevent的一行输出；暂停时不记录
        /// </summary>
        public void ReadEvent(string line)
        {
            // Events during a pause are dropped, and any half-finished touch or held key is
            // forgotten, so a gesture spanning the pause never becomes a step.
            if (deviceInfo.IsPause)
            {
                RecordCmd.ResetInput();
                return;
            }
            RecordCommand.Step step;
            try
            {
                step = RecordCmd.AddEvent(line, watch.ElapsedMilliseconds);
            }
            catch (NotSupportedException ex)
            {
                // An unsupported key, or a touch without coordinates, is logged as a warning and
                // signalled as ERROR_COMMON; reading continues with the next line.
                AddLog(ex.Message, 1);
                SendMessage(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_COMMON, null);
                return;
            }
            if (step == null)
                return;
            AddLog(string.Format("第{0}步：{1}", step.Id, step.Describe()), 3);
            // A screenshot follows each completed step only when RecordShotType is 1.
            if (deviceInfo.RecordShotType == 1)
                ShotStepImage(step);
        }

        /// <summary>
        /// 每步截图
        /// </summary>
        private void ShotStepImage(RecordCommand.Step step)
        {
            // The manual screenshot control is disabled during the capture and re-enabled
            // afterwards, even when no image came back.
            SendMessage(Const.MSG_RECORD_SHOT_ENABLE, 0, null);
            byte[] image = deviceInfo.DeviceShell.ShotScreenImage(2);
            if (image != null)
            {
                // Shot marks the step in the JSON as having an image, and ImageList grows in step
                // order because captures follow step completion.
                step.Shot = true;
                ImageList.Add(new ScriptImageInfo { ImageRotated = GetRotateFlag(image), ShowImage = image });
                AddLog(string.Format("第{0}步截图", step.Id), 4);
                if (RecordShotImage != null)
                    RecordShotImage(this, new RecordScriptsShotImageEvent { StepID = step.Id, ImageData = image, TimeStamp = Common.GetTimeStamp() });
            }
            SendMessage(Const.MSG_RECORD_SHOT_ENABLE, 1, null);
        }

        /// <summary>
        /// 录制时手动截图，同时在脚本中增加截图步骤
        /// </summary>
        public virtual byte[] GetImage(ref int rotateFlag)
        {
            byte[] image = deviceInfo.DeviceShell.ShotScreenImage(2);
            if (image == null)
                return null;
            rotateFlag = GetRotateFlag(image);
            // Unlike per-step shots, a manual shot becomes its own step of type shot; it appears
            // in the JSON script but is skipped in the monkey script.
            RecordCommand.Step step = RecordCmd.AddShot(watch.ElapsedMilliseconds);
            AddLog(string.Format("第{0}步：手动截图", step.Id), 4);
            return image;
        }

        /// <summary>
        /// 横屏截图（PNG宽大于高）显示时旋转
        /// </summary>
        private static int GetRotateFlag(byte[] png)
        {
            // Reads the PNG IHDR chunk, whose width is the big-endian 32-bit value at bytes 16 to
            // 19 and height at 20 to 23; the bytes are reversed before BitConverter. Example: a
            // 1920x1080 capture returns 2, while a taller image or non-PNG data returns
            // IMAGE_RORATE_VERTICAL.
            if (png.Length >= 24 && png[12] == 'I' && png[13] == 'H' && png[14] == 'D' && png[15] == 'R'
                && BitConverter.ToUInt32(new byte[] { png[19], png[18], png[17], png[16] }, 0) > BitConverter.ToUInt32(new byte[] { png[23], png[22], png[21], png[20] }, 0))
                return 2;
            return Const.IMAGE_RORATE_VERTICAL;
        }

        public StringBuilder GetLogs()
        {
            return sbLogs;
        }

        /// <summary>
        /// 记录日志并显示到录制页（type：0信息 1警告 2错误 3步骤 4截图）
        /// </summary>
        private void AddLog(string msg, int type)
        {
            // The recording thread and UI-side calls such as GetImage both append, so each append
            // is locked.
            lock (sbLogs)
                sbLogs.AppendLine(DateTime.Now.ToString("HH:mm:ss") + " " + msg);
            SendMessage(Const.MSG_RECORD_LOG, type, msg);
        }

        private static void SendMessage(int msg, int value, string text)
        {
            Messages.MessageData data = new Messages.MessageData();
            // For MSG_RECORD_LOG the number is the log kind and goes into Type; for every other id
            // it goes into IntParam1. Delivery is synchronous on the main window's thread.
            if (msg == Const.MSG_RECORD_LOG)
                data.Type = value;
            else
                data.IntParam1 = value;
            data.StrParam1 = text;
            Messages.SendMessage(GlobalVars.m_main_hwd, msg, data, "");
        }
    }

    /// <summary>
    /// iOS设备脚本录制（未支持的平台，与Android相同）
    /// </summary>
    public class IosScriptRecorder : ScriptRecorder
    {
        /// <summary>
        /// Adds no behaviour of its own; recording runs the base getevent path unchanged.
        /// </summary>
        public IosScriptRecorder(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }
    }

    /// <summary>
    /// 录制的脚本：由触控与按键事件生成的步骤
    /// </summary>
    public class RecordCommand
    {
        /// <summary>
        /// 按住不动超过此时间（毫秒）为长按
        /// </summary>
        public const int LONG_PRESS_TIME = 800;
        /// <summary>
        /// 移动超过此距离（像素）为滑动
        /// </summary>
        public const int MOVE_DISTANCE = 20;

        /// <summary>
        /// 设备按键名 -> Android按键
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<string, int>> KeyCodes = new Dictionary<string, KeyValuePair<string, int>>
        {
            { "KEY_HOME", new KeyValuePair<string, int>("KEYCODE_HOME", 3) },
            { "KEY_BACK", new KeyValuePair<string, int>("KEYCODE_BACK", 4) },
            { "KEY_SEND", new KeyValuePair<string, int>("KEYCODE_CALL", 5) },
            { "KEY_END", new KeyValuePair<string, int>("KEYCODE_ENDCALL", 6) },
            { "KEY_VOLUMEUP", new KeyValuePair<string, int>("KEYCODE_VOLUME_UP", 24) },
            { "KEY_VOLUMEDOWN", new KeyValuePair<string, int>("KEYCODE_VOLUME_DOWN", 25) },
            { "KEY_POWER", new KeyValuePair<string, int>("KEYCODE_POWER", 26) },
            { "KEY_CAMERA", new KeyValuePair<string, int>("KEYCODE_CAMERA", 27) },
            { "KEY_ENTER", new KeyValuePair<string, int>("KEYCODE_ENTER", 66) },
            { "KEY_BACKSPACE", new KeyValuePair<string, int>("KEYCODE_DEL", 67) },
            { "KEY_MENU", new KeyValuePair<string, int>("KEYCODE_MENU", 82) },
            { "KEY_SEARCH", new KeyValuePair<string, int>("KEYCODE_SEARCH", 84) },
            { "KEY_APPSELECT", new KeyValuePair<string, int>("KEYCODE_APP_SWITCH", 187) },
        };

        // [   1234.567890] /dev/input/event1: EV_ABS       ABS_MT_POSITION_X    000001c2
        private static readonly Regex EventLine = new Regex(@"^\[\s*(\d+\.\d+)\]\s+\S+:\s+(\S+)\s+(\S+)\s+(\S+)");

        /// <summary>
        /// Set once a key or touch step is added; ResetInput leaves both flags untouched.
        /// </summary>
        public bool HasKeyCommand { get; set; }
        public bool HasTouchCommand { get; set; }
        /// <summary>
        /// Both scripts stay null until GetScriptInfo fills them.
        /// </summary>
        public string JsScript { get; set; }
        public string MonkeyScript { get; set; }
        public int DpiWidth { get; private set; }
        public int DpiHeight { get; private set; }
        public List<Step> Steps { get; private set; }

        /// <summary>
        /// Kernel timestamp in seconds and recorder elapsed time of the first parsed line; -1 means
        /// no line has been parsed yet.
        /// </summary>
        private double firstSecond = -1;
        private long firstElapsed;
        /// <summary>
        /// Last reported contact position in device pixels, -1 until the first ABS_MT_POSITION
        /// event; the values carry over from one report to the next.
        /// </summary>
        private int posX = -1, posY = -1;
        /// <summary>
        /// A touch start or end has been seen since the last SYN_REPORT, from ABS_MT_TRACKING_ID or
        /// BTN_TOUCH.
        /// </summary>
        private bool pendingDown, pendingUp;
        /// <summary>
        /// touching lasts from the report with the down to the report with the up. moved turns true
        /// once the contact strays more than MOVE_DISTANCE from the down point, and stays true.
        /// </summary>
        private bool touching, moved;
        private double downSecond;
        private int downX, downY;
        /// <summary>
        /// Maps a key name to the kernel timestamp of its DOWN, so the step can be stamped at press
        /// time.
        /// </summary>
        private readonly Dictionary<string, double> keysDown = new Dictionary<string, double>();

        public RecordCommand(int dpiWidth, int dpiHeight)
        {
            DpiWidth = dpiWidth;
            DpiHeight = dpiHeight;
            Steps = new List<Step>();
        }

        /// <summary>
        /// 处理一行事件，返回完成的步骤（没有时为null）；不能使用的事件抛出NotSupportedException。
        /// 步骤时间 = 录制开始后的毫秒数：第一个事件按收到时间elapsedMs，之后按事件时间戳之差。
        /// </summary>
        public Step AddEvent(string line, long elapsedMs)
        {
            // Lines that do not match, such as device headers, return null without changing state.
            // Example: the sample line above gives type EV_ABS, code ABS_MT_POSITION_X and value
            // 000001c2, which sets posX to 450.
            Match m = EventLine.Match(line);
            if (!m.Success)
                return null;
            // The invariant culture keeps decimal-point parsing independent of the machine locale.
            double second = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            if (firstSecond < 0)
            {
                firstSecond = second;
                firstElapsed = elapsedMs;
            }
            string type = m.Groups[2].Value, code = m.Groups[3].Value, value = m.Groups[4].Value;
            int number;
            if (type == "EV_ABS" && code == "ABS_MT_TRACKING_ID")
            {
                // A tracking id of ffffffff, that is -1, ends the contact; any other value starts
                // one.
                if (value == "ffffffff")
                    pendingUp = true;
                else
                    pendingDown = true;
            }
            else if (type == "EV_ABS" && code == "ABS_MT_POSITION_X" && int.TryParse(value, NumberStyles.HexNumber, null, out number))
                posX = number;
            else if (type == "EV_ABS" && code == "ABS_MT_POSITION_Y" && int.TryParse(value, NumberStyles.HexNumber, null, out number))
                posY = number;
            else if (type == "EV_KEY" && code == "BTN_TOUCH")
            {
                // OR-ing lets devices that send only BTN_TOUCH, only tracking ids, or both, set
                // the same flags.
                pendingDown |= value == "DOWN";
                pendingUp |= value == "UP";
            }
            else if (type == "EV_KEY" && code.StartsWith("KEY_"))
                return KeyEvent(code, value, second);
            else if (type == "EV_SYN" && code == "SYN_REPORT")
                return Report(second);
            return null;
        }

        /// <summary>
        /// 一组事件结束（SYN_REPORT）：按下、移动、抬起
        /// </summary>
        private Step Report(double second)
        {
            // Example: a down at 10.000 s at (450,800), moves staying within 20 px, then an up at
            // 10.950 s yields a 950 ms step, which is a longpress. A move to (450,900) before the
            // up would instead make it a swipe ending there.
            Step step = null;
            // A down while already touching, such as a second finger, is ignored, so only the
            // first contact's start counts.
            if (pendingDown && !touching)
            {
                touching = true;
                moved = false;
                downSecond = second;
                downX = posX;
                downY = posY;
            }
            else if (touching && (Math.Abs(posX - downX) > MOVE_DISTANCE || Math.Abs(posY - downY) > MOVE_DISTANCE))
                moved = true;
            // A down and an up in the same report still produce a step, with duration 0, because
            // touching was just set.
            if (pendingUp && touching)
            {
                touching = false;
                step = TouchStep(second);
            }
            // Pending flags apply to one report only, while the position is kept for the next one.
            pendingDown = pendingUp = false;
            return step;
        }

        private Step TouchStep(double upSecond)
        {
            // A touch with no position ever seen cannot be replayed, so the caller gets a
            // NotSupportedException.
            if (downX < 0 || downY < 0)
                throw new NotSupportedException("不能识别的触控事件（没有坐标）");
            // Time is stamped at the down, and Duration is the rounded milliseconds from down to
            // up.
            Step step = new Step { Time = ToElapsed(downSecond), Duration = (int)Math.Round((upSecond - downSecond) * 1000), X = downX, Y = downY, Shot = false };
            if (moved)
            {
                step.Type = "swipe";
                step.X2 = posX;
                step.Y2 = posY;
            }
            else
                step.Type = step.Duration >= LONG_PRESS_TIME ? "longpress" : "tap";
            HasTouchCommand = true;
            return Add(step);
        }

        private Step KeyEvent(string name, string value, double second)
        {
            if (value == "DOWN")
            {
                if (!KeyCodes.ContainsKey(name))
                    throw new NotSupportedException("不支持的按键：" + name);
                // A repeated DOWN for the same key overwrites the earlier press time.
                keysDown[name] = second;
            }
            else if (value == "UP" && keysDown.ContainsKey(name))
            {
                // Stamped at press time. An UP with no recorded DOWN, such as for a key held
                // before recording or a pause, is ignored, and so is any other value such as
                // REPEAT.
                Step step = new Step { Type = "key", Key = KeyCodes[name].Key, Code = KeyCodes[name].Value, Time = ToElapsed(keysDown[name]), Shot = false };
                keysDown.Remove(name);
                HasKeyCommand = true;
                return Add(step);
            }
            return null;
        }

        private long ToElapsed(double second)
        {
            // Converts a kernel timestamp to recording time. Example: the first line at 1234.500 s
            // arrived 2000 ms after Start, so an event at 1236.000 s gives 2000 + 1500 = 3500 ms;
            // earlier timestamps clamp to 0.
            return Math.Max(0, firstElapsed + (long)Math.Round((second - firstSecond) * 1000));
        }

        /// <summary>
        /// 手动截图步骤
        /// </summary>
        public Step AddShot(long elapsedMs)
        {
            return Add(new Step { Type = "shot", Time = elapsedMs });
        }

        private Step Add(Step step)
        {
            lock (Steps)
            {
                // Ids are 1-based in insertion order. The lock keeps numbering consistent when
                // AddShot from the UI races with steps from the recording thread.
                step.Id = Steps.Count + 1;
                Steps.Add(step);
            }
            return step;
        }

        /// <summary>
        /// 放弃未完成的触控与按键（暂停时）
        /// </summary>
        public void ResetInput()
        {
            // moved is left as is because the next down resets it, and posX and posY are kept.
            touching = pendingDown = pendingUp = false;
            keysDown.Clear();
        }

        /// <summary>
        /// 生成JSON脚本与monkey脚本
        /// </summary>
        public void GetScriptInfo()
        {
            lock (Steps)
            {
                // Null fields are omitted, so a tap step carries no x2, y2, key or code.
                JsScript = JsonConvert.SerializeObject(new { dpiWidth = DpiWidth, dpiHeight = DpiHeight, steps = Steps },
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

                StringBuilder sb = new StringBuilder();
                int count = 0;
                long last = 0;
                foreach (Step step in Steps)
                {
                    string command = null;
                    if (step.Type == "tap")
                        command = string.Format("Tap({0},{1})", step.X, step.Y);
                    else if (step.Type == "longpress")
                        command = string.Format("Tap({0},{1},{2})", step.X, step.Y, step.Duration);
                    else if (step.Type == "swipe")
                        command = string.Format("Drag({0},{1},{2},{3},{4})", step.X, step.Y, step.X2, step.Y2, Math.Max(1, step.Duration.Value / 20));
                    else if (step.Type == "key")
                        command = "DispatchPress(" + step.Key + ")";
                    // Shot steps have no monkey command and are skipped without affecting the
                    // waits.
                    if (command == null)
                        continue;
                    // Waits fill the gap from the end of the previous action to this step's start.
                    // Example: a tap at 1000 ms lasting 80 ms, then a key at 1500 ms, gives
                    // UserWait(1000), Tap, UserWait(420), DispatchPress, with count 4.
                    if (step.Time > last)
                    {
                        sb.Append("UserWait(" + (step.Time - last) + ")\n");
                        count++;
                    }
                    sb.Append(command + "\n");
                    count++;
                    // last only grows, so a step overlapping the previous action follows it with
                    // no wait.
                    last = Math.Max(last, step.Time + (step.Duration ?? 0));
                }
                // The header's count is the total number of command lines, waits included.
                MonkeyScript = "type= raw events\ncount= " + count + "\nspeed= 1.0\nstart data >>\n" + sb;
            }
        }

        /// <summary>
        /// 脚本的一步
        /// </summary>
        public class Step
        {
            /// <summary>
            /// Nullable properties let the JSON omit fields a step type does not use.
            /// </summary>
            [JsonProperty("id")] public int Id { get; set; }
            [JsonProperty("type")] public string Type { get; set; }
            [JsonProperty("key")] public string Key { get; set; }
            [JsonProperty("code")] public int? Code { get; set; }
            [JsonProperty("x")] public int? X { get; set; }
            [JsonProperty("y")] public int? Y { get; set; }
            [JsonProperty("x2")] public int? X2 { get; set; }
            [JsonProperty("y2")] public int? Y2 { get; set; }
            [JsonProperty("time")] public long Time { get; set; }
            [JsonProperty("duration")] public int? Duration { get; set; }
            [JsonProperty("shot")] public bool? Shot { get; set; }

            /// <summary>
            /// Any type other than the four handled cases, including shot, is described as a
            /// screenshot.
            /// </summary>
            public string Describe()
            {
                switch (Type)
                {
                    case "tap": return string.Format("点击 ({0},{1})", X, Y);
                    case "longpress": return string.Format("长按 ({0},{1}) {2}毫秒", X, Y, Duration);
                    case "swipe": return string.Format("滑动 ({0},{1}) -> ({2},{3}) {4}毫秒", X, Y, X2, Y2, Duration);
                    case "key": return "按键 " + Key;
                    default: return "截图";
                }
            }
        }
    }

    public class RecordError
    {
        /// <summary>
        /// Sent in IntParam1 of MSG_RECORD_ERROR: ERROR_SCRIPT when the app cannot start,
        /// ERROR_DEVICE when the device is lost or recording throws, and ERROR_COMMON for
        /// unsupported events.
        /// </summary>
        public enum ERROR_TYPE
        {
            ERROR_NONE,
            ERROR_SCRIPT,
            ERROR_DEVICE,
            ERROR_COMMON
        }
    }
}
