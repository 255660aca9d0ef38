using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace KNmRlivaBD.Tests
{
    /// <summary>
    /// Hosts the stand-in app server on a free loopback port for each test, and connects clients
    /// to it as a COM client does.
    /// </summary>
    public abstract class AppServerTest : IDisposable
    {
        protected readonly int Port;
        protected ServiceHost Host;

        protected AppServerTest()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Host = AppServer.Program.Open(Port);
        }

        protected KNmRliva Connect()
        {
            KNmRliva client = new KNmRliva();
            client.Set_Appserver("net.tcp://localhost:" + Port + "/", "KNmRlivaWCF");
            return client;
        }

        protected KNmRliva LogIn()
        {
            KNmRliva client = Connect();
            object dataOut;
            string error;
            client.ProgramLogin(new object[] { "ana", "secreto" }, out dataOut, out error);
            return client;
        }

        public void Dispose()
        {
            Host.Close();
        }
    }
}
