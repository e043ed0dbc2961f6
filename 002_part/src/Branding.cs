/// <summary>The program's named texts (plain, short).</summary>
internal static class Branding
{
	public const string Alert_LaunchForm_NoDevicesFlow_DEBUGLOG = "The device list is missing.";
	public const string Alert_LaunchForm_NoSharesFlow_DEBUGLOG = "The sharing list is missing.";
	public const string Button_LaunchForm_Active = "Stop Wi-Fi Sharing";
	public const string Button_LaunchForm_Initializing = "Starting...";
	public const string Button_LaunchForm_Reinitializing = "Connecting...";
	public const string Button_LaunchForm_Retry = "Retry";
	public const string Button_LaunchForm_Shutdown = "Restarting...";
	public const string Button_LaunchForm_Start = "Start Wi-Fi Sharing";
	public const string Button_LaunchForm_Stop = "Stop Wi-Fi Sharing";
	public const string Button_LaunchForm_Stopping = "Stopping...";
	public const string ControlPanel_LaunchForm_InterfaceButton_SecuritySeperator = " - ";
	public const string ControlPanel_LaunchForm_InterfaceButton_SettingsAppend = " settings";
	public const string ControlPanel_LaunchForm_NoInterfaces_Combo = "No internet sharing";
	public const string ControlPanel_LaunchForm_NoShareInterface = "No Wi-Fi adapter found";
	public const string ControlPanel_LaunchForm_NowSecurity_Tooltip_Open = "An open network needs no password.";
	public const string ControlPanel_LaunchForm_NowSecurity_Tooltip_WEP = "A WEP key is 5, 10 or 26 hexadecimal digits.";
	public const string ControlPanel_LaunchForm_NullClients_DEBUGLOG = "The service gave no device list.";
	public const string ControlPanel_LaunchForm_VirtualInterface_ListAppend = " (virtual)";
	public const string Header_LaunchForm_Active = "Sharing: ";
	public const string Header_LaunchForm_Active_Network = " network, ";
	public const string Header_LaunchForm_Enable = "Wi-Fi Sharing is off";
	public const string Header_LaunchForm_Initializing = "Please wait...";
	public const string Header_LaunchForm_Pausing = "Wi-Fi Sharing is paused";
	public const string Header_LaunchForm_ServiceDown = "The hotspot service is not running";
	public const string ToolTip_LaunchForm_Active = "Stop sharing this computer's connection.";
	public const string ToolTip_LaunchForm_Pausing = "Stop the paused hotspot.";
	public const string ToolTip_LaunchForm_Reinitializing = "Connecting to the hotspot service.";
	public const string ToolTip_LaunchForm_ServiceDown = "Try to reach the hotspot service again.";
	public const string ToolTip_LaunchForm_Shutdown = "The hotspot is restarting.";
	public const string ToolTip_LaunchForm_Start = "Share this computer's connection over Wi-Fi.";
	public const string ToolTip_LaunchForm_Starting = "The hotspot is starting.";
	public const string ToolTip_LaunchForm_Stopping = "The hotspot is stopping.";
	public const string ControlPanel_LaunchForm_DefaultInterface_Combo = "Automatic";
	public const string Menu_ShowWindow = "Show window";
	public const string Menu_About = "About";
	public const string Menu_License = "Licence";
	public const string Menu_Clone = "Clone a network";
	public const string Menu_Exit = "Exit";

	internal static class Constants
	{
		public const string CompanyName = "Back end";
		public const string IxledorAppName = "Back end";
		public const string Dot11HardcodedWpsPin = "12345670";
		public const string Dot11WPSConfigWpsMode = "wps";
		public const string Dot11WPSConfigAdhocMode = "adhoc";
		public const string Dot11WPSConfigWep40Format = "ssid={0};key={1};cipher=wep40;mode={2}";
		public const string Dot11WPSConfigWep104Format = "ssid={0};key={1};cipher=wep104;mode={2}";
		public const string Dot11WPSConfigWpa2TkipFormat = "ssid={0};key={1};cipher=wpa2-tkip;mode={2}";
		public const string Dot11WPSConfigWpaAecFormat = "ssid={0};key={1};cipher=wpa-aes;mode={2}";
		public const string Dot11WPSStartResult = "WPS PIN session started: ";
		public const string IxledorConnectionOverrridenByUser = " (chosen by the user)";
		public const string IxledorConnectionStateSuffix = " (internet)";
		public const string IxledorConnectionStatusNotConnected = "Not connected to the internet";
		public const string IxledorConnectionStatusOffline = "Internet: limited";
		public const string IxledorConnectionStatusOnline = "Internet: online";
		public const string IxledorNOWConnectionStateSuffix = " (hotspot)";
		public const string IxledorNOWConnectionStatusCannotConnect = "The hotspot cannot start";
		public const string IxledorNOWConnectionStatusCannotSetHotspot = "The Wi-Fi driver cannot host a hotspot";
		public const string IxledorNOWConnectionStatusConnected = " (";
		public const string IxledorNOWConnectionStatusConnected2 = " ";
		public const string IxledorNOWConnectionStatusConnected3 = "device";
		public const string IxledorNOWConnectionStatusConnected4 = "devices";
		public const string IxledorNOWConnectionStatusConnected5 = ")";
		public const string IxledorNOWConnectionStatusOffline = "Wi-Fi Sharing is off";
		public const string IxledorNOWConnectionStatusReady = "Ready for devices";
		public const string IxledorNOWConnectionStatusUnknown = "Status unknown";
		public const string IxledorNOWConnectionStatusWaiting = "Waiting";
		public const string IxledorNOWNoDrives = "No removable drive";
		public const string IxledorNOWPeerConnected = "One device connected";
		public const string IxledorNOWPeersConnected = " devices connected";
		public const string IxledorNOWUnexpectedException = "Unexpected error";
		public const string ManagementConsoleFailedToCheckAdapterCombo = "Could not check the internet connection.";
		public const string ManagementConsoleFailedToCheckApAdapterCombo = "Could not check the Wi-Fi adapter.";
		public const string ManagementConsoleFailedToCheckModeCombo = "Could not check the mode.";
		public const string ManagementConsoleFailedToCheckNetworkPassword = "Could not check the password.";
		public const string ManagementConsoleFailedToCheckSSID = "Could not check the network name.";
		public const string ManagementConsoleInvalidCharacter1 = "'";
		public const string ManagementConsoleInvalidCharacter2 = "' not allowed";
		public const string ManagementConsoleNetworkNameMustBeSet = "Network name must be set";
		public const string ManagementConsoleNetworkNameOver32 = "Network name over 32 characters";
		public const string ManagementConsoleSSIDInvalidCharacterStart = "Network name: '";
		public const string ManagementConsoleSelectDifferentNetworkNameThanCurrent = "Choose a network name other than the current one";
	}
}
