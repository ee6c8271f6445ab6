namespace RENBETIX.Extensions.StartupSettings
{
    public  static class StartupSettings
    {
        public static void SetStartupSettings()
        {

            System.Net.ServicePointManager.DefaultConnectionLimit = int.MaxValue;
            System.Threading.ThreadPool.SetMinThreads(1000, 1000);
            System.Threading.ThreadPool.SetMaxThreads(int.MaxValue, int.MaxValue);
        }

    }
}
