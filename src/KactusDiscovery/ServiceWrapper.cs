using System;
using System.ServiceModel;

namespace KactusDiscovery
{
    /// <summary>
    /// Builds the session channel to the app server's service: address is the net.tcp base address
    /// (as net.tcp://localhost:8095/), serviceName the service's name under it (as KNmRlivaWCF).
    /// </summary>
    public class ServiceWrapper<T>
    {
        private readonly ChannelFactory<T> factory;

        public ServiceWrapper(string address, string serviceName)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            factory = new ChannelFactory<T>(binding, new EndpointAddress(new Uri(new Uri(address), serviceName)));
        }

        public T Channel
        {
            get { return factory.CreateChannel(); }
        }
    }
}
