// STAND-IN for the hotspot service. The real service is a Windows service that drives Wi-Fi hardware;
// it is not rebuilt. This console program hosts the same IxledorWCF contract over basicHttpBinding,
// keeps its state in memory and takes its adapters, interfaces, devices and clonable networks from a
// data file (see sample.xml), which it reads again whenever the file changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Ixledor;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.ServiceComms.IxledorNOWServiceClient.WinPkLib.NAT;

namespace HotspotService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class HotspotServiceStandIn : IxledorWCF
    {
        /// <summary>How long Starting, Stopping and Restarting last before the final status.</summary>
        public const int TransitionMilliseconds = 1000;

        readonly object sync = new object();
        readonly string dataFile;
        DateTime dataFileTime;
        bool onVpn;
        List<IxledorNOWInterfaceData> adapters = new List<IxledorNOWInterfaceData>();
        List<IxledorNOWInterfaceData> interfaces = new List<IxledorNOWInterfaceData>();
        List<IxledorNOWClientData> devices = new List<IxledorNOWClientData>();
        List<HotspotSettings> clonable = new List<HotspotSettings>();
        HotspotSettings settings = new HotspotSettings();
        IxledorNOWStatus status = IxledorNOWStatus.Disabled;
        int transition;
        DateTime startedAt;
        IxledorNOWResult lastResult = new IxledorNOWResult { res = true };
        ClientAccessRights defaultRights = new ClientAccessRights { Internet = true, Local = true };
        bool doNotTrack, useUPnPServer, upnpForwarding;
        PowerManagementState power;
        IxledorPausePolicy pausePolicy;
        NxDomainState nxDomain;
        string reporterBrowser;
        readonly Dictionary<string, bool> idleUsers = new Dictionary<string, bool>();
        readonly Dictionary<string, PluginSetting> pluginSettings = new Dictionary<string, PluginSetting>();

        public HotspotServiceStandIn(string dataFile)
        {
            this.dataFile = Path.GetFullPath(dataFile);
            ReadDataFile(true);
        }

        /// <summary>Hosts a stand-in on the given address (for example http://127.0.0.1:8731/IxledorWCF).</summary>
        public static ServiceHost Host(string address, string dataFile)
        {
            ServiceHost host = new ServiceHost(new HotspotServiceStandIn(dataFile), new Uri(address));
            host.AddServiceEndpoint(typeof(IxledorWCF), new BasicHttpBinding(), string.Empty);
            host.Open();
            return host;
        }

        // ---- data file ----

        void Refresh()
        {
            DateTime time = File.GetLastWriteTimeUtc(dataFile);
            if (time != dataFileTime)
                ReadDataFile(false);
        }

        void ReadDataFile(bool withSettings)
        {
            dataFileTime = File.GetLastWriteTimeUtc(dataFile);
            XElement root;
            try { root = XDocument.Load(dataFile).Root; }
            catch (Exception e) { Console.WriteLine("Cannot read " + dataFile + ": " + e.Message); return; }
            onVpn = (bool?)root.Attribute("vpn") ?? false;
            adapters = root.Elements("adapter").Select(ReadInterface).ToList();
            interfaces = root.Elements("interface").Select(ReadInterface).ToList();
            clonable = root.Elements("network").Select(n => new HotspotSettings { ssid = (string)n.Attribute("ssid"), password = (string)n.Attribute("password") }).ToList();
            List<IxledorNOWClientData> read = new List<IxledorNOWClientData>();
            foreach (XElement d in root.Elements("device"))
            {
                string mac = (string)d.Attribute("mac");
                // A device already known keeps what was set on it here (rights, display name, removal).
                IxledorNOWClientData device = devices.FirstOrDefault(x => x.MacString == mac);
                if (device == null)
                {
                    device = new IxledorNOWClientData { MacString = mac, datefirstseen = DateTime.Now, dateconnected = DateTime.Now };
                    device.accessRights = new ClientAccessRights { Internet = (bool?)d.Attribute("internet") ?? defaultRights.Internet, Local = (bool?)d.Attribute("local") ?? defaultRights.Local };
                    device.displayName = (string)d.Attribute("name");
                }
                device.IP = (string)d.Attribute("ip");
                device.hostname = (string)d.Attribute("hostname");
                device.vendor = (string)d.Attribute("vendor");
                device.receivedSignalStrength = (ulong?)d.Attribute("signal") ?? 0;
                IxledorNOWClientState state = (IxledorNOWClientState)Enum.Parse(typeof(IxledorNOWClientState), (string)d.Attribute("state") ?? "Connected");
                if (device.state != IxledorNOWClientState.Removed || state != IxledorNOWClientState.Disconnected)
                    device.state = state;
                read.Add(device);
            }
            devices = read;
            XElement s = root.Element("settings");
            if (withSettings && s != null)
            {
                settings.ssid = (string)s.Attribute("ssid");
                settings.password = (string)s.Attribute("password");
                settings.currentAPGuid = (string)s.Attribute("adapter");
                settings.internetGuid = (string)s.Attribute("internet");
                settings.internet = settings.internetGuid != null;
                settings.currentAPMode = ParseMode((string)s.Attribute("mode") ?? "AP:WPA2");
            }
        }

        static IxledorNOWInterfaceData ReadInterface(XElement e)
        {
            return new IxledorNOWInterfaceData
            {
                Guid = (string)e.Attribute("guid"),
                Name = (string)e.Attribute("name"),
                Ip = (string)e.Attribute("ip"),
                Mac = (string)e.Attribute("mac"),
                Speed = (ulong?)e.Attribute("speed") ?? 0,
                Type = (uint?)e.Attribute("type") ?? 6,
                hasInternet = (bool?)e.Attribute("hasInternet") ?? false,
                WarnNoInternet = (bool?)e.Attribute("warnNoInternet") ?? false,
                State = (InterfaceState)Enum.Parse(typeof(InterfaceState), (string)e.Attribute("state") ?? "ENABLED"),
                SupportedModes = ((string)e.Attribute("modes") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ParseMode).ToArray(),
                settings = e.Elements("setting").Select(x => new PluginSetting { name = (string)x.Attribute("name"), value = (string)x.Attribute("value") }).ToArray()
            };
        }

        /// <summary>"AP:WPA2" gives mode AP with WPA2 encryption.</summary>
        static IxledorMode ParseMode(string text)
        {
            string[] parts = text.Split(':');
            return new IxledorMode
            {
                mode = (IxledorAPMode)Enum.Parse(typeof(IxledorAPMode), parts[0]),
                enc = (IxledorAPEncrypt)Enum.Parse(typeof(IxledorAPEncrypt), parts[1])
            };
        }

        // ---- hotspot ----

        IxledorNOWResult Apply(HotspotSettings options, IxledorNOWStatus during)
        {
            lock (sync)
            {
                Refresh();
                IxledorNOWInterfaceData adapter = adapters.FirstOrDefault(a => a.Guid == options.currentAPGuid);
                string error = null;
                if (adapter == null)
                    error = "Unknown Wi-Fi adapter " + options.currentAPGuid;
                else if (options.currentAPMode == null || !adapter.SupportedModes.Any(m => m.mode == options.currentAPMode.mode && m.enc == options.currentAPMode.enc))
                    error = adapter.Name + " does not support this mode";
                if (error != null)
                {
                    lastResult = new IxledorNOWResult { res = false, err = new Errors { errorCode = 0xcf200001, errorText = error } };
                    status = IxledorNOWStatus.Failure;
                    transition++;
                    return lastResult;
                }
                settings = options;
                lastResult = new IxledorNOWResult { res = true };
                startedAt = DateTime.Now;
                Transition(during, IxledorNOWStatus.Enabled);
                return lastResult;
            }
        }

        /// <summary>Sets the interim status now and the final one after TransitionMilliseconds, unless another change came first.</summary>
        void Transition(IxledorNOWStatus during, IxledorNOWStatus final)
        {
            status = during;
            int mine = ++transition;
            ThreadPool.QueueUserWorkItem(delegate
            {
                Thread.Sleep(TransitionMilliseconds);
                lock (sync)
                {
                    if (transition == mine)
                        status = final;
                }
            });
        }

        public IxledorNOWResult Start() { return StartWith(settings); }
        public IxledorNOWResult StartWith(HotspotSettings options) { return Apply(options, IxledorNOWStatus.Starting); }
        public IxledorNOWResult Reload() { return ReloadWith(settings); }
        public IxledorNOWResult ReloadWith(HotspotSettings options) { return Apply(options, IxledorNOWStatus.Restarting); }

        public IxledorNOWResult Stop()
        {
            lock (sync)
            {
                lastResult = new IxledorNOWResult { res = true };
                Transition(IxledorNOWStatus.Stopping, IxledorNOWStatus.Disabled);
                return lastResult;
            }
        }

        public IxledorNOWResult GetLastResult() { lock (sync) return lastResult; }
        public IxledorNOWStatus GetStatus() { lock (sync) return status; }
        public bool GetRunning() { lock (sync) return status == IxledorNOWStatus.Enabled; }

        public IxledorState GetState()
        {
            lock (sync)
            {
                Refresh();
                settings.running = status == IxledorNOWStatus.Enabled;
                return new IxledorState { data = settings, apList = adapters.ToArray(), adaptList = interfaces.ToArray() };
            }
        }

        public IxledorInfo GetInfo()
        {
            lock (sync)
            {
                Refresh();
                IxledorNOWInterfaceData adapter = adapters.FirstOrDefault(a => a.Guid == settings.currentAPGuid);
                IxledorNOWInterfaceData upstream = settings.internetGuid == IxledorNOWInterfaceData.defaultGuid
                    ? interfaces.FirstOrDefault(i => i.hasInternet)
                    : interfaces.FirstOrDefault(i => i.Guid == settings.internetGuid);
                return new IxledorInfo
                {
                    hostName = Dns.GetHostName(),
                    ip = adapter == null ? null : adapter.Ip,
                    upTime = status == IxledorNOWStatus.Enabled ? (ulong)(DateTime.Now - startedAt).TotalSeconds : 0,
                    upstreamInterface = upstream
                };
            }
        }

        public HotspotSettings[] GetClonableNetworks() { lock (sync) { Refresh(); return clonable.ToArray(); } }

        // ---- devices ----

        public IxledorNOWClientData[] GetClients() { lock (sync) { Refresh(); return devices.ToArray(); } }

        IxledorNOWClientData Find(IxledorNOWClientData c)
        {
            return devices.FirstOrDefault(d => d.MacString == c.MacString);
        }

        public void SetClientAccessInternet(IxledorNOWClientData c, bool allow)
        {
            lock (sync) { IxledorNOWClientData d = Find(c); if (d != null) d.accessRights.Internet = allow; }
        }

        public void SetClientAccessLocal(IxledorNOWClientData c, bool allow)
        {
            lock (sync) { IxledorNOWClientData d = Find(c); if (d != null) d.accessRights.Local = allow; }
        }

        public void SetClientAccessInternetAll(bool allow)
        {
            lock (sync) { defaultRights.Internet = allow; devices.ForEach(d => d.accessRights.Internet = allow); }
        }

        public void SetClientAccessLocalAll(bool allow)
        {
            lock (sync) { defaultRights.Local = allow; devices.ForEach(d => d.accessRights.Local = allow); }
        }

        public ClientAccessRights GetDefaultClientAccessRights() { lock (sync) return defaultRights; }

        public void SetDefaultClientAccessRights(ClientAccessRights car)
        {
            lock (sync) defaultRights = new ClientAccessRights { Internet = car.Internet, Local = car.Local };
        }

        public void SetDefaultClientAccessRightsRecursive(ClientAccessRights car)
        {
            lock (sync)
            {
                SetDefaultClientAccessRights(car);
                devices.ForEach(d => d.accessRights = new ClientAccessRights { Internet = car.Internet, Local = car.Local });
            }
        }

        public void RemoveClientData(IxledorNOWClientData c)
        {
            lock (sync) { IxledorNOWClientData d = Find(c); if (d != null) d.state = IxledorNOWClientState.Removed; }
        }

        public void UpdateClientData(IxledorNOWClientData c)
        {
            lock (sync)
            {
                IxledorNOWClientData d = Find(c);
                if (d == null)
                    return;
                d.displayName = c.displayName;
                d.icon = c.icon;
                d.userSetIcon = c.userSetIcon;
            }
        }

        // ---- options ----

        public void SetDoNotTrack(bool value) { lock (sync) doNotTrack = value; }
        public bool GetDoNotTrack() { lock (sync) return doNotTrack; }
        public void SetUseUPnPServer(bool use) { lock (sync) useUPnPServer = use; }
        public bool GetUPnPServer() { lock (sync) return useUPnPServer; }
        public bool IsUPnPServerRunning() { lock (sync) return useUPnPServer && status == IxledorNOWStatus.Enabled; }
        public void SetUPnPForwarding(bool use) { lock (sync) upnpForwarding = use; }
        public bool GetUPnPForwarding() { lock (sync) return upnpForwarding; }
        public bool HaveUPnPForwardingServer() { lock (sync) return upnpForwarding; }
        public void SetPowerManagement(PowerManagementState value) { lock (sync) power = value; }
        public PowerManagementState GetPowerManagement() { lock (sync) return power; }
        public void SetPausePolicy(IxledorPausePolicy policy) { lock (sync) pausePolicy = policy; }
        public IxledorPausePolicy GetPausePolicy() { lock (sync) return pausePolicy; }
        public void SetNxDomainHandling(NxDomainState state) { lock (sync) nxDomain = state; }
        public NxDomainState GetNxDomainHandling() { lock (sync) return nxDomain; }
        public void SetReporterBrowser(string browser) { lock (sync) reporterBrowser = browser; Console.WriteLine("Reporter browser: " + browser); }
        public bool IsOnVPN() { lock (sync) { Refresh(); return onVpn; } }
        public bool IsNatting() { lock (sync) return status == IxledorNOWStatus.Enabled && settings.internet; }
        public InterfaceData GetNATConfigUpstream() { return IsNatting() ? new InterfaceData() : null; }
        public InterfaceData GetNATConfigDownstream() { return IsNatting() ? new InterfaceData() : null; }

        public PluginSetting GetPluginSetting(string plugin, string setting)
        {
            lock (sync)
            {
                PluginSetting value;
                return pluginSettings.TryGetValue(plugin + "/" + setting, out value) ? value : null;
            }
        }

        public void SetPluginSetting(string plugin, PluginSetting setting)
        {
            lock (sync) pluginSettings[plugin + "/" + setting.name] = setting;
        }

        public void NotifyIdleState(string userGuid, bool isIdle)
        {
            lock (sync) idleUsers[userGuid] = isIdle;
            Console.WriteLine("Idle state of " + userGuid + ": " + isIdle);
        }

        public void ReportUIEvent(string section, string feature, string action)
        {
            Console.WriteLine("UI event: " + section + " / " + feature + " / " + action);
        }

        public void GetDumpLog(string directory)
        {
            lock (sync)
            {
                List<string> lines = new List<string>
                {
                    "status " + status, "ssid " + settings.ssid, "adapter " + settings.currentAPGuid,
                    "internet " + settings.internetGuid, "reporter " + reporterBrowser, "power " + power,
                    "pause policy " + pausePolicy, "nxdomain " + nxDomain, "do not track " + doNotTrack
                };
                lines.AddRange(devices.Select(d => "device " + d.MacString + " " + d.IP + " " + d.state));
                File.WriteAllLines(Path.Combine(directory, "HotspotService.log"), lines.ToArray());
            }
        }
    }
}
