using System;
using System.ServiceModel;
using System.Threading;

namespace DORBETRA.Elrerio.HaspAPI
{
    /// <summary>
    /// Hosts the licence service (IHaspApiService) at the address that App.config names.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var host = new ServiceHost(typeof(HaspApiService));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
                Console.WriteLine("HaspApiService: " + endpoint.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
