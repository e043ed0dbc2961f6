// STAND-IN for Scannify (a network service scanner that cannot be had here): probes an address for a
// few well-known TCP services on a worker thread and reports each one through the handler, found or not.
using System.Net.Sockets;
using System.Threading;

namespace Scannify
{
    /// <summary>Called once per probed service: the scanned address, the service and whether it answered.</summary>
    public delegate void ServiceFoundHandler(string address, BaseServiceData serviceData, bool found);

    public class BaseServiceData
    {
        readonly string name;
        public readonly int Port;

        public BaseServiceData(string name, int port)
        {
            this.name = name;
            Port = port;
        }

        public string getName()
        {
            return name;
        }

        public override bool Equals(object obj)
        {
            BaseServiceData other = obj as BaseServiceData;
            return other != null && other.Port == Port && other.name == name;
        }

        public override int GetHashCode()
        {
            return Port;
        }
    }

    public class ServiceScanner
    {
        readonly string address;

        public ServiceScanner(string address)
        {
            this.address = address;
        }

        public void startScan(ServiceFoundHandler handler)
        {
            startScan(null, handler);
        }

        /// <summary>The adapter name is where the real scanner sends its probes; here the system routes them.</summary>
        public void startScan(string adapterName, ServiceFoundHandler handler)
        {
            new Thread(delegate ()
            {
                foreach (BaseServiceData service in Scanner.TcpProbe.WellKnown)
                    handler(address, service, Scanner.TcpProbe.Answers(address, service.Port));
            }) { IsBackground = true }.Start();
        }
    }
}

namespace Scannify.Scanner
{
    public static class TcpProbe
    {
        public static readonly BaseServiceData[] WellKnown =
        {
            new BaseServiceData("FTP", 21), new BaseServiceData("SSH", 22), new BaseServiceData("Web", 80),
            new BaseServiceData("Secure web", 443), new BaseServiceData("File sharing", 445),
            new BaseServiceData("Printer", 631), new BaseServiceData("Remote desktop", 3389),
            new BaseServiceData("Screen sharing", 5900), new BaseServiceData("Web (alternate)", 8080)
        };

        public static bool Answers(string address, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    return client.ConnectAsync(address, port).Wait(500) && client.Connected;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
