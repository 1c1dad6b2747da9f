/*
 * Runs adb for one device by putting -s and its serial number in front of each device command.
 * One-shot commands run synchronously, capturing standard output as bytes and treating a non-zero
 * exit code as failure. Long-running commands are started, tracked in a list and killed together
 * by Stop. Standard error is read asynchronously and discarded so adb cannot block on a full error
 * pipe.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Valnotix.Business.Shell
{
    /// <summary>
    /// 通过adb操作一台设备（adb -s 序列号 ...）
    /// </summary>
    public class DeviceShell
    {
        /// <summary>
        /// Holds the processes from StartProcess, which Stop kills and clears; both use this list
        /// as their lock.
        /// </summary>
        private readonly List<Process> processes = new List<Process>();

        public string SerialNumber { get; private set; }

        public DeviceShell(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// 执行adb命令，返回标准输出；adb出错时返回null
        /// </summary>
        public static string Adb(string args)
        {
            byte[] output = AdbBytes(args);
            // Decoded as UTF-8; callers that need binary output such as PNG use AdbBytes.
            return output == null ? null : Encoding.UTF8.GetString(output);
        }

        public static byte[] AdbBytes(string args)
        {
            try
            {
                using (Process p = Process.Start(NewStartInfo(args)))
                {
                    p.ErrorDataReceived += delegate { };
                    p.BeginErrorReadLine();
                    MemoryStream ms = new MemoryStream();
                    // Standard output is read as raw bytes, so binary output such as screencap PNG
                    // stays intact.
                    p.StandardOutput.BaseStream.CopyTo(ms);
                    p.WaitForExit();
                    // A command that exits with an error returns null even if it printed output.
                    return p.ExitCode == 0 ? ms.ToArray() : null;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Only a failure to launch adb, such as adb not being found, is caught here; other
                // exceptions reach the caller.
                Log4.LogError(typeof(DeviceShell), ex);
                return null;
            }
        }

        private static ProcessStartInfo NewStartInfo(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("adb", args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            return psi;
        }

        /// <summary>
        /// 在本设备上执行adb命令
        /// </summary>
        public string Execute(string args)
        {
            return Adb("-s " + SerialNumber + " " + args);
        }

        /// <summary>
        /// 启动持续输出的adb命令（如 shell getevent），Stop()时结束
        /// </summary>
        public Process StartProcess(string args)
        {
            // Unlike AdbBytes, standard output is left for the caller to read and the process is
            // not waited on.
            Process p = Process.Start(NewStartInfo("-s " + SerialNumber + " " + args));
            p.ErrorDataReceived += delegate { };
            p.BeginErrorReadLine();
            lock (processes)
                processes.Add(p);
            return p;
        }

        /// <summary>
        /// 截屏，返回PNG数据
        /// </summary>
        public byte[] ShotScreenImage(int mode)
        {
            // exec-out passes the PNG bytes without shell line-ending translation.
            return AdbBytes("-s " + SerialNumber + " exec-out screencap -p");
        }

        /// <summary>
        /// 结束本设备上启动的adb命令
        /// </summary>
        public void Stop()
        {
            lock (processes)
            {
                foreach (Process p in processes)
                {
                    try
                    {
                        // Kill errors, for example from a process that exits in between, are
                        // ignored so every tracked process is still tried.
                        if (!p.HasExited)
                            p.Kill();
                    }
                    catch
                    {
                    }
                }
                processes.Clear();
            }
        }
    }
}
