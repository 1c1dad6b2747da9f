using System.Collections.Generic;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;

namespace Valnotix.Business.DeviceController
{
    /// <summary>
    /// 设备管理：监视adb devices
    /// </summary>
    public class DevicesManager
    {
        private static readonly DevicesManager _instance = new DevicesManager();

        public static DevicesManager Instance
        {
            get { return _instance; }
        }

        public void Start()
        {
        }

        public List<DeviceInfo> GetDevicesList()
        {
            return GlobalVars.m_device_list;
        }
    }
}
