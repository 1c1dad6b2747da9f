namespace Valnotix.Business.ScriptHelper.Runner
{
    /// <summary>
    /// 云测试任务
    /// </summary>
    public class TaskManager
    {
        private static readonly TaskManager _instance = new TaskManager();

        public static TaskManager GetInstance()
        {
            return _instance;
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
