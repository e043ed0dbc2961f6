using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using HotspotService;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Xunit;

public class ServiceClientTests
{
    internal const string AdapterGuid = "{00000000-0000-4000-8000-0000000000a1}";
    internal const string InterfaceGuid = "{00000000-0000-4000-8000-0000000000b1}";

    /// <summary>The stand-in's data in the tests: adapters and interfaces for each validation rule, two
    /// clonable networks and two devices.</summary>
    internal const string Data = "<hotspot>"
        + "<settings ssid='TestNet' password='test-pass-1' adapter='" + AdapterGuid + "' internet='" + InterfaceGuid + "' mode='AP:WPA2'/>"
        + "<adapter guid='" + AdapterGuid + "' name='Test Adapter' modes='AP:WPA2 AP:NONE ADHOC:WEP Hosted:WPA2'/>"
        + "<adapter guid='{00000000-0000-4000-8000-0000000000a2}' name='Unplugged Adapter' state='Disconnected' modes='AP:WPA2'/>"
        + "<interface guid='" + InterfaceGuid + "' name='Test Uplink' speed='100000000' hasInternet='true'><setting name='DNS' value='automatic'/></interface>"
        + "<interface guid='{00000000-0000-4000-8000-0000000000b2}' name='Slow Uplink' speed='256000' hasInternet='true'/>"
        + "<interface guid='{00000000-0000-4000-8000-0000000000b3}' name='Offline Uplink' warnNoInternet='true'/>"
        + "<interface guid='{00000000-0000-4000-8000-0000000000b4}' name='Virtual Uplink' type='9' hasInternet='true'/>"
        + "<interface guid='" + AdapterGuid + "' name='Adapter Uplink' hasInternet='true'/>"
        + "<network ssid='CoffeeShop' password='latte-2026'/><network ssid='Office' password='office-wifi-9'/>"
        + "<device mac='AA-00-00-00-00-01' ip='127.0.0.21' hostname='dev1' state='Connected'/>"
        + "<device mac='AA-00-00-00-00-02' ip='127.0.0.22' hostname='dev2' state='Disconnected' local='false'/>"
        + "</hotspot>";

    /// <summary>
    /// Each call makes a new temporary file, so every host reads its own copy of Data.
    /// </summary>
    internal static string WriteDataFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, Data);
        return path;
    }

    internal static string FreeAddress()
    {
        // Port 0 lets the system pick a free loopback port. The listener stops at once so the
        // service host can bind that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port + "/IxledorWCF";
    }

    internal static IxledorNOWStatus WaitForStatus(IxledorWCFClient client, IxledorNOWStatus wanted)
    {
        IxledorNOWStatus status = client.GetStatus();
        // Polls up to 50 times, 100 ms apart, about 5 seconds. It returns the last status seen, so
        // a failed assert shows where the status stuck.
        for (int i = 0; i < 50 && status != wanted; i++)
        {
            Thread.Sleep(100);
            status = client.GetStatus();
        }
        return status;
    }

    [Fact]
    public void ClientStartsHotspotAndReadsBackEveryKindOfValue()
    {
        string address = FreeAddress();
        ServiceHost host = HotspotServiceStandIn.Host(address, WriteDataFile());
        IxledorWCFClient client = new IxledorWCFClient(new BasicHttpBinding(), new EndpointAddress(address));
        try
        {
            HotspotSettings settings = new HotspotSettings { ssid = "Started", password = "started-pw", currentAPGuid = AdapterGuid, internetGuid = InterfaceGuid, internet = true };
            settings.currentAPMode.mode = IxledorAPMode.AP;
            settings.currentAPMode.enc = IxledorAPEncrypt.NONE;
            Assert.True(client.StartWith(settings).res);
            // Starting turns into Enabled only after TransitionMilliseconds, so reading the status
            // at once would still give Starting.
            Assert.Equal(IxledorNOWStatus.Enabled, WaitForStatus(client, IxledorNOWStatus.Enabled));
            Assert.True(client.GetLastResult().res);
            IxledorState state = client.GetState();
            Assert.Equal("Started", state.data.ssid);
            Assert.Equal("started-pw", state.data.password);
            Assert.Equal(IxledorAPEncrypt.NONE, state.data.currentAPMode.enc);
            Assert.True(state.data.running);
            Assert.Equal("Test Adapter", state.apList[0].Name);
            // The test adapter lists four modes in Data.
            Assert.Equal(4, state.apList[0].SupportedModes.Length);
            Assert.Equal("Test Uplink", state.adaptList[0].Name);

            client.SetDoNotTrack(true);
            Assert.True(client.GetDoNotTrack());
            client.SetNxDomainHandling(NxDomainState.ON);
            Assert.Equal(NxDomainState.ON, client.GetNxDomainHandling());
            client.SetDefaultClientAccessRights(new ClientAccessRights { Internet = false, Local = true });
            ClientAccessRights rights = client.GetDefaultClientAccessRights();
            Assert.False(rights.Internet);
            Assert.True(rights.Local);
            client.SetPluginSetting("dns", new PluginSetting { name = "mode", value = "manual" });
            Assert.Equal("manual", client.GetPluginSetting("dns", "mode").value);
        }
        finally
        {
            // Abort closes the channel without the closing exchange, so teardown neither waits on
            // it nor throws when the channel has faulted.
            client.Abort();
            host.Close();
        }
    }
}
