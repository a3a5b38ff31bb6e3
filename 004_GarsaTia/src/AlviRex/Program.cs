using System.ServiceProcess;

namespace AlviRex
{
    static class Program
    {
        /// <summary>
        /// The service's entry point, for the service host (mono-service or the Windows service
        /// control manager).
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new WinService() });
        }
    }
}
