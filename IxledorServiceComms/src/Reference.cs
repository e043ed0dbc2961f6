namespace Ixledor.ServiceComms.IxledorNOWServiceClient
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorNOWClientData", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorNOWClientData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MacStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights accessRightsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dateconnectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime datefirstseenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string displayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hostnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iconField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ulong receivedSignalStrengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ulong secondsConnectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientState stateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ulong totalConnectionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool userSetIconField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vendorField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                if ((object.ReferenceEquals(this.IPField, value) != true)) {
                    this.IPField = value;
                    this.RaisePropertyChanged("IP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MacString {
            get {
                return this.MacStringField;
            }
            set {
                if ((object.ReferenceEquals(this.MacStringField, value) != true)) {
                    this.MacStringField = value;
                    this.RaisePropertyChanged("MacString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights accessRights {
            get {
                return this.accessRightsField;
            }
            set {
                if ((object.ReferenceEquals(this.accessRightsField, value) != true)) {
                    this.accessRightsField = value;
                    this.RaisePropertyChanged("accessRights");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dateconnected {
            get {
                return this.dateconnectedField;
            }
            set {
                if ((this.dateconnectedField.Equals(value) != true)) {
                    this.dateconnectedField = value;
                    this.RaisePropertyChanged("dateconnected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime datefirstseen {
            get {
                return this.datefirstseenField;
            }
            set {
                if ((this.datefirstseenField.Equals(value) != true)) {
                    this.datefirstseenField = value;
                    this.RaisePropertyChanged("datefirstseen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.displayNameField, value) != true)) {
                    this.displayNameField = value;
                    this.RaisePropertyChanged("displayName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                if ((object.ReferenceEquals(this.hostnameField, value) != true)) {
                    this.hostnameField = value;
                    this.RaisePropertyChanged("hostname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string icon {
            get {
                return this.iconField;
            }
            set {
                if ((object.ReferenceEquals(this.iconField, value) != true)) {
                    this.iconField = value;
                    this.RaisePropertyChanged("icon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ulong receivedSignalStrength {
            get {
                return this.receivedSignalStrengthField;
            }
            set {
                if ((this.receivedSignalStrengthField.Equals(value) != true)) {
                    this.receivedSignalStrengthField = value;
                    this.RaisePropertyChanged("receivedSignalStrength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ulong secondsConnected {
            get {
                return this.secondsConnectedField;
            }
            set {
                if ((this.secondsConnectedField.Equals(value) != true)) {
                    this.secondsConnectedField = value;
                    this.RaisePropertyChanged("secondsConnected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientState state {
            get {
                return this.stateField;
            }
            set {
                if ((this.stateField.Equals(value) != true)) {
                    this.stateField = value;
                    this.RaisePropertyChanged("state");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ulong totalConnections {
            get {
                return this.totalConnectionsField;
            }
            set {
                if ((this.totalConnectionsField.Equals(value) != true)) {
                    this.totalConnectionsField = value;
                    this.RaisePropertyChanged("totalConnections");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool userSetIcon {
            get {
                return this.userSetIconField;
            }
            set {
                if ((this.userSetIconField.Equals(value) != true)) {
                    this.userSetIconField = value;
                    this.RaisePropertyChanged("userSetIcon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vci {
            get {
                return this.vciField;
            }
            set {
                if ((object.ReferenceEquals(this.vciField, value) != true)) {
                    this.vciField = value;
                    this.RaisePropertyChanged("vci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                if ((object.ReferenceEquals(this.vendorField, value) != true)) {
                    this.vendorField = value;
                    this.RaisePropertyChanged("vendor");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedField, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedField, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientAccessRights", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class ClientAccessRights : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InternetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocalField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Internet {
            get {
                return this.InternetField;
            }
            set {
                if ((this.InternetField.Equals(value) != true)) {
                    this.InternetField = value;
                    this.RaisePropertyChanged("Internet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Local {
            get {
                return this.LocalField;
            }
            set {
                if ((this.LocalField.Equals(value) != true)) {
                    this.LocalField = value;
                    this.RaisePropertyChanged("Local");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedField, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedField, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorState", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorState : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWInterfaceData[] adaptListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWInterfaceData[] apListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings dataField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWInterfaceData[] adaptList {
            get {
                return this.adaptListField;
            }
            set {
                if ((object.ReferenceEquals(this.adaptListField, value) != true)) {
                    this.adaptListField = value;
                    this.RaisePropertyChanged("adaptList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWInterfaceData[] apList {
            get {
                return this.apListField;
            }
            set {
                if ((object.ReferenceEquals(this.apListField, value) != true)) {
                    this.apListField = value;
                    this.RaisePropertyChanged("apList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedField, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedField, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IxledorWCFClient : System.ServiceModel.ClientBase<IxledorWCF>, IxledorWCF {
        
        public IxledorWCFClient() {
        }
        
        public IxledorWCFClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IxledorWCFClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxledorWCFClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxledorWCFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult GetLastResult() {
            return base.Channel.GetLastResult();
        }
        
        public void GetDumpLog(string directory) {
            base.Channel.GetDumpLog(directory);
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Start() {
            return base.Channel.Start();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult StartWith(Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings options) {
            return base.Channel.StartWith(options);
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorInfo GetInfo() {
            return base.Channel.GetInfo();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Stop() {
            return base.Channel.Stop();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult Reload() {
            return base.Channel.Reload();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWResult ReloadWith(Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings options) {
            return base.Channel.ReloadWith(options);
        }
        
        public bool GetRunning() {
            return base.Channel.GetRunning();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus GetStatus() {
            return base.Channel.GetStatus();
        }
        
        public void SetReporterBrowser(string browser) {
            base.Channel.SetReporterBrowser(browser);
        }
        
        public void ReportUIEvent(string section, string feature, string action) {
            base.Channel.ReportUIEvent(section, feature, action);
        }
        
        public void SetDoNotTrack(bool doNotTrack) {
            base.Channel.SetDoNotTrack(doNotTrack);
        }
        
        public bool GetDoNotTrack() {
            return base.Channel.GetDoNotTrack();
        }
        
        public void RemoveClientData(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c) {
            base.Channel.RemoveClientData(c);
        }
        
        public void UpdateClientData(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c) {
            base.Channel.UpdateClientData(c);
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorState GetState() {
            return base.Channel.GetState();
        }
        
        public bool IsOnVPN() {
            return base.Channel.IsOnVPN();
        }
        
        public void SetUseUPnPServer(bool use) {
            base.Channel.SetUseUPnPServer(use);
        }
        
        public void SetUPnPForwarding(bool use) {
            base.Channel.SetUPnPForwarding(use);
        }
        
        public void SetPowerManagement(Ixledor.ServiceComms.IxledorNOWServiceClient.PowerManagementState power) {
            base.Channel.SetPowerManagement(power);
        }
        
        public void SetPausePolicy(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorPausePolicy policy) {
            base.Channel.SetPausePolicy(policy);
        }
        
        public void SetNxDomainHandling(Ixledor.ServiceComms.IxledorNOWServiceClient.NxDomainState state) {
            base.Channel.SetNxDomainHandling(state);
        }
        
        public bool GetUPnPServer() {
            return base.Channel.GetUPnPServer();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.PowerManagementState GetPowerManagement() {
            return base.Channel.GetPowerManagement();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorPausePolicy GetPausePolicy() {
            return base.Channel.GetPausePolicy();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.NxDomainState GetNxDomainHandling() {
            return base.Channel.GetNxDomainHandling();
        }
        
        public bool GetUPnPForwarding() {
            return base.Channel.GetUPnPForwarding();
        }
        
        public bool IsUPnPServerRunning() {
            return base.Channel.IsUPnPServerRunning();
        }
        
        public bool HaveUPnPForwardingServer() {
            return base.Channel.HaveUPnPForwardingServer();
        }
        
        public bool IsNatting() {
            return base.Channel.IsNatting();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.WinPkLib.NAT.InterfaceData GetNATConfigUpstream() {
            return base.Channel.GetNATConfigUpstream();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.WinPkLib.NAT.InterfaceData GetNATConfigDownstream() {
            return base.Channel.GetNATConfigDownstream();
        }
        
        public void SetClientAccessInternet(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c, bool allow) {
            base.Channel.SetClientAccessInternet(c, allow);
        }
        
        public void SetClientAccessLocal(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData c, bool allow) {
            base.Channel.SetClientAccessLocal(c, allow);
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData[] GetClients() {
            return base.Channel.GetClients();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings[] GetClonableNetworks() {
            return base.Channel.GetClonableNetworks();
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.PluginSetting GetPluginSetting(string plugin, string setting) {
            return base.Channel.GetPluginSetting(plugin, setting);
        }
        
        public void SetPluginSetting(string plugin, Ixledor.ServiceComms.IxledorNOWServiceClient.PluginSetting setting) {
            base.Channel.SetPluginSetting(plugin, setting);
        }
        
        public void NotifyIdleState(string userGuid, bool isIdle) {
            base.Channel.NotifyIdleState(userGuid, isIdle);
        }
        
        public Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights GetDefaultClientAccessRights() {
            return base.Channel.GetDefaultClientAccessRights();
        }
        
        public void SetDefaultClientAccessRights(Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights car) {
            base.Channel.SetDefaultClientAccessRights(car);
        }
        
        public void SetClientAccessInternetAll(bool allow) {
            base.Channel.SetClientAccessInternetAll(allow);
        }
        
        public void SetClientAccessLocalAll(bool allow) {
            base.Channel.SetClientAccessLocalAll(allow);
        }
        
        public void SetDefaultClientAccessRightsRecursive(Ixledor.ServiceComms.IxledorNOWServiceClient.ClientAccessRights car) {
            base.Channel.SetDefaultClientAccessRightsRecursive(car);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorAPEncrypt", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum IxledorAPEncrypt {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WPA2 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEP = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 2,
        
        Open = NONE,
        IxledorAPEncryptNone = NONE,
        WPA2_PSK = WPA2,
        WPA_PSK = WPA2,
        Encrypt_WPAWPA2Mixed = WPA2,
        MODE_DOT11_CIPHER_ALGO_WPA_USE_GROUP = WPA2,
        MODE_DOT11_CIPHER_ALGO_WEP40 = WEP,
        MODE_DOT11_CIPHER_ALGO_WEP104 = WEP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorAPMode", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum IxledorAPMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AP = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ADHOC = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hosted = 2,
        
        AccessPoint = AP,
        MODE_DOT11_BSS_TYPE_INFRASTRUCTURE = AP,
        IxledorAPModeSmart = AP,
        MODE_DOT11_BSS_TYPE_INDEPENDENT = ADHOC,
        IxledorAPModeSimple = ADHOC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorNOWClientState", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum IxledorNOWClientState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removed = 2,
        
        Disassociated = Disconnected,
        Deleted = Removed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorNOWStatus", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum IxledorNOWStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Starting = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopping = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restarting = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paused = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BAD_VISTA_DRIVER = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 8,
        
        Active = Enabled,
        ONLINE = Enabled,
        Complete = Disabled,
        OFFLINE = Disabled,
        Retry = Restarting,
        WAITING = Paused,
        CANNOT_GO_ONLINE = Failure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IxledorPausePolicy", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public enum IxledorPausePolicy {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEVER = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ONNOINTERNET = 1,
    }
}
