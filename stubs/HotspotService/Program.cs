// STAND-IN for the hotspot service (see HotspotService.cs): hosts it at the address of App.config.
using System;
using System.Configuration;
using System.Threading;

namespace HotspotService
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: HotspotService.exe DATAFILE.xml");
                return 2;
            }
            string address = ConfigurationManager.AppSettings["address"];
            HotspotServiceStandIn.Host(address, args[0]);
            Console.WriteLine("Hotspot service stand-in listening on " + address + " with " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
