// Stands in for the app server: hosts AppService on net.tcp on loopback until it is stopped.
using System;
using System.ServiceModel;
using System.Threading;
using KNmRlivaBD.ServiceReference;

namespace AppServer
{
    public static class Program
    {
        public static ServiceHost Open(int port)
        {
            ServiceHost host = new ServiceHost(typeof(AppService), new Uri("net.tcp://127.0.0.1:" + port + "/"));
            host.AddServiceEndpoint(typeof(IKNmRlivaWCF), new NetTcpBinding(SecurityMode.None), "KNmRlivaWCF");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8095;
            Console.WriteLine("Listening on " + Open(port).BaseAddresses[0] + "KNmRlivaWCF");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
