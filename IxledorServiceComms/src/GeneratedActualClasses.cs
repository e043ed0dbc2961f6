using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Ixledor.ServiceComms.IxledorNOWServiceClient
{
    /// <summary>
    /// Driver Lib internal interface state
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="InterfaceState", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum InterfaceState {
        [EnumMember]
        ERROR = 0,
        [EnumMember]
        HARDDISABLED = 1,
        [EnumMember]
        SOFTDISABLED = 2,
        [EnumMember]
        ENABLED = 3,
        [EnumMember]
        Disconnected = 4,
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="NxDomainState", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum NxDomainState { 
        [EnumMember]
        OFF = 0, 
        [EnumMember]
        ON = 1, 
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="PowerManagementState", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum PowerManagementState {
        [EnumMember]
        NONE = 0,
        [EnumMember]
        RUNNING = 1,
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="IxledorNOWServiceClient.IxledorWCF")]
    public interface IxledorWCF {
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetLastResult", ReplyAction="http://tempuri.org/IxledorWCF/GetLastResultResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult GetLastResult();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetDumpLog", ReplyAction="http://tempuri.org/IxledorWCF/GetDumpLogResponse")]
        void GetDumpLog(string directory);

		[OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/Start", ReplyAction = "http://tempuri.org/IxledorWCF/StartResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Start();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/StartWith", ReplyAction="http://tempuri.org/IxledorWCF/StartWithResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult StartWith(Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings options);

		[OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/GetInfo", ReplyAction = "http://tempuri.org/IxledorWCF/GetInfoResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorInfo GetInfo();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/Stop", ReplyAction="http://tempuri.org/IxledorWCF/StopResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Stop();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/Reload", ReplyAction="http://tempuri.org/IxledorWCF/ReloadResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Reload();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/ReloadWith", ReplyAction="http://tempuri.org/IxledorWCF/ReloadWithResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult ReloadWith(Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings options);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetRunning", ReplyAction="http://tempuri.org/IxledorWCF/GetRunningResponse")]
        bool GetRunning();
        
		[OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/GetStatus", ReplyAction = "http://tempuri.org/IxledorWCF/GetStatusResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus GetStatus();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetReporterBrowser", ReplyAction="http://tempuri.org/IxledorWCF/SetReporterBrowserResponse")]
        void SetReporterBrowser(string browser);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/ReportUIEvent", ReplyAction="http://tempuri.org/IxledorWCF/ReportUIEventResponse")]
        void ReportUIEvent(string section, string feature, string action);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetDoNotTrack", ReplyAction="http://tempuri.org/IxledorWCF/SetDoNotTrackResponse")]
        void SetDoNotTrack(bool doNotTrack);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetDoNotTrack", ReplyAction="http://tempuri.org/IxledorWCF/GetDoNotTrackResponse")]
        bool GetDoNotTrack();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/RemoveClientData", ReplyAction="http://tempuri.org/IxledorWCF/RemoveClientDataResponse")]
        void RemoveClientData(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/UpdateClientData", ReplyAction="http://tempuri.org/IxledorWCF/UpdateClientDataResponse")]
        void UpdateClientData(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c);

		[OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/GetState", ReplyAction = "http://tempuri.org/IxledorWCF/GetStateResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorState GetState();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/IsOnVPN", ReplyAction="http://tempuri.org/IxledorWCF/IsOnVPNResponse")]
        bool IsOnVPN();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetUseUPnPServer", ReplyAction="http://tempuri.org/IxledorWCF/SetUseUPnPServerResponse")]
        void SetUseUPnPServer(bool use);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetUPnPForwarding", ReplyAction="http://tempuri.org/IxledorWCF/SetUPnPForwardingResponse")]
        void SetUPnPForwarding(bool use);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetPowerManagement", ReplyAction="http://tempuri.org/IxledorWCF/SetPowerManagementResponse")]
        void SetPowerManagement(PowerManagementState power);

        [OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/SetPausePolicy", ReplyAction = "http://tempuri.org/IxledorWCF/SetPausePolicyResponse")]
        void SetPausePolicy(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorPausePolicy policy);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetNxDomainHandling", ReplyAction="http://tempuri.org/IxledorWCF/SetNxDomainHandlingResponse")]
        void SetNxDomainHandling(NxDomainState state);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetUPnPServer", ReplyAction="http://tempuri.org/IxledorWCF/GetUPnPServerResponse")]
        bool GetUPnPServer();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetPowerManagement", ReplyAction="http://tempuri.org/IxledorWCF/GetPowerManagementResponse")]
        PowerManagementState GetPowerManagement();

        [OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/GetPausePolicy", ReplyAction = "http://tempuri.org/IxledorWCF/GetPausePolicyResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorPausePolicy GetPausePolicy();

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetNxDomainHandling", ReplyAction="http://tempuri.org/IxledorWCF/GetNxDomainHandlingResponse")]
        NxDomainState GetNxDomainHandling();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetUPnPForwarding", ReplyAction="http://tempuri.org/IxledorWCF/GetUPnPForwardingResponse")]
        bool GetUPnPForwarding();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/IsUPnPServerRunning", ReplyAction="http://tempuri.org/IxledorWCF/IsUPnPServerRunningResponse")]
        bool IsUPnPServerRunning();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/HaveUPnPForwardingServer", ReplyAction="http://tempuri.org/IxledorWCF/HaveUPnPForwardingServerResponse")]
        bool HaveUPnPForwardingServer();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/IsNatting", ReplyAction="http://tempuri.org/IxledorWCF/IsNattingResponse")]
        bool IsNatting();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetNATConfigUpstream", ReplyAction="http://tempuri.org/IxledorWCF/GetNATConfigUpstreamResponse")]
        WinPkLib.NAT.InterfaceData GetNATConfigUpstream();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetNATConfigDownstream", ReplyAction="http://tempuri.org/IxledorWCF/GetNATConfigDownstreamResponse")]
        WinPkLib.NAT.InterfaceData GetNATConfigDownstream();
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetClientAccessInternet", ReplyAction="http://tempuri.org/IxledorWCF/SetClientAccessInternetResponse")]
        void SetClientAccessInternet(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c, bool allow);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetClientAccessLocal", ReplyAction="http://tempuri.org/IxledorWCF/SetClientAccessLocalResponse")]
        void SetClientAccessLocal(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c, bool allow);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetClients", ReplyAction="http://tempuri.org/IxledorWCF/GetClientsResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData[] GetClients();
        
		[OperationContractAttribute(Action = "http://tempuri.org/IxledorWCF/GetClonableNetworks", ReplyAction = "http://tempuri.org/IxledorWCF/GetClonableNetworksResponse")]
		Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings[] GetClonableNetworks();

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetPluginSetting", ReplyAction="http://tempuri.org/IxledorWCF/GetPluginSettingResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.PluginSetting GetPluginSetting(string plugin, string setting);
        
        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetPluginSetting", ReplyAction="http://tempuri.org/IxledorWCF/SetPluginSettingResponse")]
        void SetPluginSetting(string plugin, Ixledor.ServiceComms.IxledorNOWServiceClient.PluginSetting setting);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/NotifyIdleState", ReplyAction="http://tempuri.org/IxledorWCF/NotifyIdleStateResponse")]
        void NotifyIdleState(string userGuid, bool isIdle);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/GetDefaultClientAccessRights", ReplyAction="http://tempuri.org/IxledorWCF/GetDefaultClientAccessRightsResponse")]
        Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights GetDefaultClientAccessRights();

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetDefaultClientAccessRights", ReplyAction="http://tempuri.org/IxledorWCF/SetDefaultClientAccessRightsResponse")]
        void SetDefaultClientAccessRights(Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights car);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetClientAccessInternetAll", ReplyAction="http://tempuri.org/IxledorWCF/SetClientAccessInternetAllResponse")]
        void SetClientAccessInternetAll(bool allow);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetClientAccessLocalAll", ReplyAction="http://tempuri.org/IxledorWCF/SetClientAccessLocalAllResponse")]
        void SetClientAccessLocalAll(bool allow);

        [OperationContractAttribute(Action="http://tempuri.org/IxledorWCF/SetDefaultClientAccessRightsRecursive", ReplyAction="http://tempuri.org/IxledorWCF/SetDefaultClientAccessRightsRecursiveResponse")]
        void SetDefaultClientAccessRightsRecursive(Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights car);

    }
}
