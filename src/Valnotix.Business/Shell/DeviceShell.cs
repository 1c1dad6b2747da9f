namespace Valnotix.Business.Shell
{
    /// <summary>
    /// 通过adb操作一台设备
    /// </summary>
    public class DeviceShell
    {
        public byte[] ShotScreenImage(int mode)
        {
            return null;
        }

        public void Stop()
        {
        }
    }
}
