/*
 * Declares the data contracts passed to and from the hotspot service over WCF: an error record,
 * hotspot settings and mode, interface descriptions, host info and a call result. The Name and
 * Namespace on each contract fix the XML names, and both sides' serializers must agree on them.
 * Only fields marked DataMember travel. IxledorNOWInterfaceData.defaultGuid, the empty GUID in
 * braced form "{00000000-0000-0000-0000-000000000000}", is static and so is never sent.
 */
using System;
using System.Runtime.Serialization;

namespace Ixledor
{
    /// <summary>
    /// Errors uses the Ixledor namespace, while the other contracts use IxledorNOWd or
    /// WinPkLib.NAT; DataContractSerializer only matches elements whose name and namespace are the
    /// same on both sides.
    /// </summary>
    [DataContractAttribute(Name="Errors", Namespace="http://schemas.datacontract.org/2004/07/Ixledor")]
    public class Errors {
        /// <summary>
        /// Exceptions.ErrorText shows this code as eight hex digits after the text.
        /// </summary>
        [DataMember]
        public uint errorCode;
        [DataMember]
        public string errorText;
    }
}

namespace Ixledor.ServiceComms.IxledorNOWServiceClient
{
    [DataContractAttribute(Name="IxledorMode", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorMode {
        [DataMember]
        public IxledorAPMode mode;
        [DataMember]
        public IxledorAPEncrypt enc;
    }

    [DataContractAttribute(Name="HotspotSettings", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class HotspotSettings {
        [DataMember]
        public string ssid;
        [DataMember]
        public string password;
        [DataMember]
        public string currentAPGuid;
        [DataMember]
        public string internetGuid;
        [DataMember]
        public bool internet;
        [DataMember]
        public bool running;
        /// <summary>
        /// DataContractSerializer does not run field initializers when it reads a message, so a
        /// received HotspotSettings has a null mode unless the message carries one; the initializer
        /// only covers instances built with new.
        /// </summary>
        [DataMember]
        public IxledorMode currentAPMode = new IxledorMode();
    }

    [DataContractAttribute(Name="PluginSetting", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class PluginSetting {
        [DataMember]
        public string name;
        [DataMember]
        public string value;
    }

    [DataContractAttribute(Name="IxledorNOWInterfaceData", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorNOWInterfaceData {
        /// <summary>The internet GUID that leaves the choice of the upstream interface to the service.</summary>
        public static string defaultGuid = System.Guid.Empty.ToString("B");

        [DataMember]
        public string Guid;
        [DataMember]
        public string Name;
        [DataMember]
        public string Ip;
        [DataMember]
        public string Mac;
        /// <summary>Link speed in bits per second.</summary>
        [DataMember]
        public ulong Speed;
        [DataMember]
        public InterfaceState State;
        /// <summary>9 is a virtual interface.</summary>
        [DataMember]
        public uint Type;
        /// <summary>
        /// As with currentAPMode, these empty arrays only exist on objects built with new; a
        /// received instance may hold null where the message omits the field.
        /// </summary>
        [DataMember]
        public IxledorMode[] SupportedModes = new IxledorMode[0];
        [DataMember]
        public PluginSetting[] settings = new PluginSetting[0];
        [DataMember]
        public bool hasInternet;
        [DataMember]
        public bool WarnNoInternet;
    }

    [DataContractAttribute(Name="IxledorInfo", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorInfo {
        [DataMember]
        public string hostName;
        [DataMember]
        public string ip;
        /// <summary>Seconds since the hotspot started.</summary>
        [DataMember]
        public ulong upTime;
        [DataMember]
        public IxledorNOWInterfaceData upstreamInterface;
    }

    [DataContractAttribute(Name="IxledorNOWResult", Namespace="http://schemas.datacontract.org/2004/07/IxledorNOWd")]
    public class IxledorNOWResult {
        [DataMember]
        public bool res;
        [DataMember]
        public Ixledor.Errors err;
    }
}

namespace Ixledor.ServiceComms.IxledorNOWServiceClient.WinPkLib.NAT
{
    /// <summary>
    /// Has no data members, so it travels as an empty element.
    /// </summary>
    [DataContractAttribute(Name="InterfaceData", Namespace="http://schemas.datacontract.org/2004/07/WinPkLib.NAT")]
    public class InterfaceData {
    }
}
