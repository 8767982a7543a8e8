using System;
using System.ServiceModel;
using System.Threading;
using AltaVel.Integration;

namespace AltaVel.Host
{
    /// <summary>
    /// Opens AltaVelService from App.config (endpoint, settings, connection strings) and keeps it
    /// open until the process is stopped.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (var host = new ServiceHost(typeof(AltaVelService)))
            {
                host.Open();
                foreach (var address in host.BaseAddresses)
                {
                    Console.WriteLine("AltaVelService listening at " + address);
                }
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
