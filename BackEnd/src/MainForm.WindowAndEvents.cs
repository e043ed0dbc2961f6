/*
 * Ties the main window to the hotspot service: it reads the service's state into ixledorState,
 * builds HotspotSettings from the window's fields, and compares them with the service's settings
 * to move between the Enabled and Update states. The action button's handler marks an operation
 * busy before calling the service, and slow calls (status refresh, opening a page, WPS) run on
 * threads of their own. The window is placed beside the tray at its kept height, and other threads
 * reach it through ShowWindow, which re-posts itself to the window's thread. SetServiceClient must
 * be called before any method here that uses serviceClient.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Ixledor;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.ui;
using Scannify;

internal sealed partial class MainForm : Form
{
	#region Service
	private void SetServiceClient(IxledorWCFClient client)
	{
		serviceClient = client;
	}

	/// <summary>Reads the service's settings, lists, information, devices and status into the form's fields.</summary>
	private void RefreshServiceData()
	{
		// The state is stored first, because other methods in this file read ixledorState.data and
		// its adapter lists.
		ixledorState = serviceClient.GetState();
		UpdateIxledorInfo(serviceClient.GetInfo());
		UpdateClients(serviceClient.GetClients());
		SetServiceStatus(serviceClient.GetStatus());
	}

	/// <summary>Ends the Refreshing state of the refresh button once the data is in.</summary>
	private void HideRefresh()
	{
		if (GetState() != ConnectionState.Refreshing)
			return;
		// Applying the status may already move the state out of Refreshing; if it does not,
		// Disabled ends the refresh.
		ApplyServiceStatus(GetServiceStatus());
		if (GetState() == ConnectionState.Refreshing)
			RequestState(ConnectionState.Disabled);
	}

	/// <summary>Closes the connection to the service once the monitor has stopped.</summary>
	private void CloseServiceConnection()
	{
		try
		{
			serviceClient.Close();
		}
		catch (Exception)
		{
			// Abort ends the connection without the orderly close that has just failed, so no
			// exception leaves this method.
			serviceClient.Abort();
		}
	}

	/// <summary>
	/// The values are passed by ref, so when reading fails the caller's values stay as they were
	/// and the error is only logged.
	/// </summary>
	private void ReadHotspotState(ref bool isActive, ref string operatingMode)
	{
		try
		{
			isActive = serviceClient.GetRunning();
			operatingMode = GetApModeText(serviceClient.GetState().data.currentAPMode.mode);
		}
		catch (Exception ex)
		{
			log.Error("Could not read the hotspot's state", ex);
		}
	}

	/// <summary>Puts the service's options back to their defaults.</summary>
	private void DoFactoryReset()
	{
		try
		{
			// The steps run in order in one try: if one throws, the later ones are skipped and the
			// earlier ones stay applied.
			SetDoNotTrack(false);
			SetNxDomainHandling(NxDomainState.OFF);
			SetUseUPnPServer(false);
			SetUPnPForwarding(false);
			serviceClient.SetPowerManagement(PowerManagementState.NONE);
			serviceClient.SetPausePolicy(IxledorPausePolicy.NEVER);
			SetDefaultClientAccessRights(new ClientAccessRights { Internet = true }, true);
		}
		catch (Exception ex)
		{
			log.Error("Could not reset the service's options", ex);
		}
	}

	private void EnsureServiceFoundHandler()
	{
		// The handler is created once and reused for every later scan.
		if (serviceFoundHandler == null)
			serviceFoundHandler = new ServiceFoundHandler(this.PostStatusUpdate);
	}

	/// <summary>Warns when the hotspot shares an interface that has no internet.</summary>
	private void ShowConnectWarnings()
	{
		IxledorInfo info = GetIxledorInfo();
		// The warning shows only when an upstream interface is known and has no internet; no info
		// or no interface means no warning.
		if (info != null && info.upstreamInterface != null && !HasInternet(info.upstreamInterface))
			Exceptions.ShowWarning(log, AppInfo.GetInstance().NameShort, info.upstreamInterface.Name + " has no internet connection: devices can join the hotspot but not reach the internet.");
	}
	#endregion

	#region Settings in the window
	/// <summary>The settings the window holds, as the service takes them.</summary>
	private HotspotSettings GetEnteredSettings()
	{
		HotspotSettings settings = new HotspotSettings();
		settings.ssid = ssidBox.Text;
		settings.password = passwordBox.Text;
		// The combo items are ListDataWrapper objects, and the data type is checked before the
		// cast, so a placeholder item with other data is skipped.
		ListDataWrapper adapter = adapterCombo.SelectedItem as ListDataWrapper;
		if (adapter != null && adapter.data is IxledorNOWInterfaceData)
			settings.currentAPGuid = ((IxledorNOWInterfaceData)adapter.data).Guid;
		ListDataWrapper mode = modeCombo.SelectedItem as ListDataWrapper;
		if (mode != null && mode.data is IxledorMode)
			settings.currentAPMode = (IxledorMode)mode.data;
		// Three cases: an interface in the item gives its GUID, the default row gives defaultGuid,
		// anything else (including no selection) gives the placeholder string.
		ListDataWrapper iface = interfaceCombo.SelectedItem as ListDataWrapper;
		if (iface != null && iface.data is IxledorNOWInterfaceData)
			settings.internetGuid = ((IxledorNOWInterfaceData)iface.data).Guid;
		else if (iface != null && IsDefaultInterfaceName(iface.name))
			settings.internetGuid = IxledorNOWInterfaceData.defaultGuid;
		else
			settings.internetGuid = StringTable.Get(-121972985);
		// Internet is on unless the else branch above chose the placeholder, so the default row
		// counts as internet on.
		settings.internet = settings.internetGuid != StringTable.Get(-121972985);
		return settings;
	}

	/// <summary>Validates every field; while the hotspot runs, an edit that differs from the service's settings
	/// puts the window in the Update state, and undoing it takes it back.</summary>
	private void ValidatePendingChanges()
	{
		string message;
		ValidateAll(out message);
		// Every field is validated in all states, but the comparison only runs while the hotspot
		// is Enabled or in Update.
		if (GetState() != ConnectionState.Enabled && GetState() != ConnectionState.Update)
			return;
		HotspotSettings edited = GetEnteredSettings();
		HotspotSettings current = ixledorState.data;
		// GUIDs go through GuidsMatch, so "{AB12}" and "ab12" are the same adapter and do not
		// count as an edit.
		bool changed = edited.ssid != current.ssid || edited.password != current.password
			|| !GuidsMatch(edited.currentAPGuid, current.currentAPGuid) || !GuidsMatch(edited.internetGuid, current.internetGuid)
			|| edited.currentAPMode.mode != current.currentAPMode.mode || edited.currentAPMode.enc != current.currentAPMode.enc;
		// Undoing every edit gives changed false and takes the window back from Update to Enabled.
		RequestState(changed ? ConnectionState.Update : ConnectionState.Enabled);
	}

	private bool GuidsMatch(string first, string second)
	{
		// Braces are trimmed from both ends and the case is ignored; two nulls are equal, while
		// null and any string are not.
		return string.Equals(first == null ? null : first.Trim('{', '}'), second == null ? null : second.Trim('{', '}'), StringComparison.OrdinalIgnoreCase);
	}

	private bool HasInternet(IxledorNOWInterfaceData iface)
	{
		return iface != null && iface.hasInternet;
	}

	/// <summary>A link under 1 Mbit/s is slow.</summary>
	private bool IsSlowLink(IxledorNOWInterfaceData iface)
	{
		// A speed of zero or less counts as unknown, not slow: 540000 is slow, 1000000 is not.
		return iface.Speed > 0 && iface.Speed < 1000000;
	}

	private bool IsSlowAdapter(string guid)
	{
		// With no adapter list, or no adapter with that GUID, the adapter is not slow.
		IxledorNOWInterfaceData iface = ixledorState.adaptList == null ? null : ixledorState.adaptList.FirstOrDefault(i => GuidsMatch(i.Guid, guid));
		return iface != null && IsSlowLink(iface);
	}

	/// <summary>The text of the interface row that leaves the choice to the service; it names the licence.</summary>
	private string GetDefaultInterfaceText()
	{
		// IsDefaultInterfaceName compares against this same text, so the row and the check agree
		// only while the licence label is unchanged.
		return Branding.ControlPanel_LaunchForm_DefaultInterface_Combo + " (" + licenseManager.GetTypeLabel() + ")";
	}

	private bool IsDefaultInterfaceName(string name)
	{
		return name == GetDefaultInterfaceText();
	}

	private string GetApModeText(IxledorAPMode mode)
	{
		switch (mode)
		{
			case IxledorAPMode.AP: return "Access point";
			case IxledorAPMode.ADHOC: return "Ad hoc";
			case IxledorAPMode.Hosted: return "Hosted network";
			// An unlisted mode shows its enum name.
			default: return mode.ToString();
		}
	}

	private string GetApEncryptText(IxledorAPEncrypt enc)
	{
		switch (enc)
		{
			case IxledorAPEncrypt.WPA2: return "WPA2";
			case IxledorAPEncrypt.WEP: return "WEP";
			// Every value other than WPA2 and WEP is shown as open.
			default: return "open";
		}
	}

	private void ShowModeControls()
	{
		this.modeLabel.Visible = true;
		this.modeCombo.Visible = true;
	}

	/// <summary>The sharing options show the service's default access rights.</summary>
	private void UpdateSharingControls()
	{
		SyncInternetCheckBox();
		SyncLocalCheckBox();
	}

	/// <summary>Warns beside the network name when the adapter list holds only its placeholder.</summary>
	private void UpdateAdapterListWarning()
	{
		// Only a single item with null data counts as the placeholder; its name becomes the error,
		// and null clears the error.
		ListDataWrapper only = adapterCombo.Items.Count == 1 ? adapterCombo.Items[0] as ListDataWrapper : null;
		adapterErrorBox.SetError(only != null && only.data == null ? only.name : null);
	}

	private void ResetChannelCombo()
	{
		// The interface list is rebuilt from the service's saved internet GUID and adapter list,
		// which drops the user's choice in the combo.
		UpdateInterfaceList(ixledorState.data.internetGuid, ixledorState.adaptList);
	}

	private bool IsRunningAsAdmin()
	{
		// The check uses the role of the current process's Windows identity.
		return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
	}

	private void ApplyButtonTheme(Button button, bool alert)
	{
		button.BackColor = alert ? Color.Firebrick : SystemColors.ButtonFace;
		button.ForeColor = alert ? Color.White : SystemColors.ControlText;
	}

	private void FetchStatusText(out string text)
	{
		text = statusLabel.Text;
	}
	#endregion

	#region Window
	internal void ShowWindow()
	{
		// Calls from other threads are posted to the window's thread with BeginInvoke, which
		// returns at once; the window then runs this method again.
		if (InvokeRequired)
		{
			BeginInvoke(new ShowWindowAction(ShowWindow));
			return;
		}
		// The window is placed before it is shown, so it appears in the corner rather than moving
		// there.
		PositionNearTray();
		Show();
		Activate();
		lastShownTime = DateTime.Now;
	}

	private void SaveHeightAndHide()
	{
		// The saved height is the one PositionNearTray restores when the window is next shown.
		AppController.WindowSize.height = Height;
		Hide();
	}

	/// <summary>Puts the window in the corner of the screen beside the tray, at its kept height.</summary>
	private void PositionNearTray()
	{
		Rectangle area = Screen.PrimaryScreen.WorkingArea;
		// A height of zero means none has been kept yet, and the window keeps its present height.
		if (AppController.WindowSize.height > 0)
			Height = AppController.WindowSize.height;
		// For example, a working area ending at 1920 by 1040 and a 400 by 600 window gives the
		// location 1520, 440.
		Location = new Point(area.Right - Width, area.Bottom - Height);
	}

	private void RunStartupChecks()
	{
		CheckServiceUpgrade();
		CheckOlderInstalls();
	}

	/// <summary>An address of the product's web site.</summary>
	private static string WebPageUrl(string path)
	{
		// The query string is added only when URLModifier is set; the host is webSub and baseUrl
		// joined with a dot.
		return "https://" + BuildProps.Props.webSub + "." + BuildProps.Props.baseUrl + "/" + path + (String.IsNullOrEmpty(AppInfo.GetInstance().URLModifier) ? string.Empty : "?" + AppInfo.GetInstance().URLModifier);
	}

	private static void StartUrlOpener(string url)
	{
		UrlOpener opener = new UrlOpener();
		opener.Url = url;
		// The page opens on a thread of its own, so the window does not wait on it.
		new Thread(new ThreadStart(opener.OpenUrl)).Start();
	}
	#endregion

	#region Event handlers
	/// <summary>The action button: retry the service, start, update or stop the hotspot.</summary>
	private void actionButton_Click(object sender, EventArgs e)
	{
		try
		{
			switch (GetState())
			{
				case ConnectionState.ServiceDown:
					// While the service is down the click only retries on a background thread, and
					// the return skips the GetStatus call below.
					new Thread(new ThreadStart(RefreshStatus)).Start();
					return;
				case ConnectionState.Enabled:
				case ConnectionState.Paused:
					// The busy mark is set before Stop, so the monitor reports the result of this
					// operation.
					BeginServiceOperation();
					serviceClient.Stop();
					break;
				case ConnectionState.Disabled:
				case ConnectionState.Update:
					string message;
					// Invalid fields stop the click before anything is marked busy or sent to the
					// service.
					if (!ValidateAll(out message))
					{
						Exceptions.ShowWarning(log, AppInfo.GetInstance().NameShort, message);
						return;
					}
					HotspotSettings settings = GetEnteredSettings();
					// Update reloads the running hotspot with the window's settings; Disabled
					// starts it with them.
					bool update = GetState() == ConnectionState.Update;
					BeginServiceOperation();
					if (update)
						serviceClient.ReloadWith(settings);
					else
						serviceClient.StartWith(settings);
					// The service's state is read back so that ixledorState matches what the
					// service now holds.
					SetState(serviceClient.GetState());
					break;
				default:
					// In any other state, such as Refreshing, the click does nothing.
					return;
			}
			SetServiceStatus(serviceClient.GetStatus());
		}
		catch (Exception ex)
		{
			// The busy mark is cleared so the window does not stay working after a call that
			// failed.
			isBusy = false;
			SetWorking(false);
			Errors err = new Errors();
			err.errorText = "Unable to reach the hotspot service.";
			err.errorCode = 3473969153u;
			Exceptions.ShowErrorForException(err, StringTable.Get(-121966878), log, ex);
		}
	}

	/// <summary>Marks an operation started here, so that the monitor reports its result once.</summary>
	private void BeginServiceOperation()
	{
		isBusy = true;
		SetWorking(true);
	}

	/// <summary>The refresh button: reads the service's data again and rescans the devices for services.</summary>
	private void OnRefreshRequested(object sender, EventArgs e)
	{
		// The Refreshing state is set before the thread starts; HideRefresh ends it once the data
		// is in.
		RequestState(ConnectionState.Refreshing);
		new Thread(new ThreadStart(RefreshStatus)).Start();
		// The handler must exist before the scan, which reports found services through it.
		EnsureServiceFoundHandler();
		ScanClientsForServices();
	}

	private void ssidBox_TextChanged(object sender, EventArgs e)
	{
		ValidateSsidField();
	}

	private void passwordBox_TextChanged(object sender, EventArgs e)
	{
		ValidatePassword();
	}

	private void interfaceCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateInterfaceListSettingsButton();
		ValidateChannel();
	}

	private void modeCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdatePasswordVisibility();
		UpdateSecurityKeyTooltips();
		ValidateApMode();
	}

	private void adapterCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateSecurityAndSSID();
		ValidateInternet();
	}

	private void OnNewsItemActivate(object sender, EventArgs e)
	{
		// Only items whose Tag is a string are opened; that string is the page's address.
		if (bannerList.SelectedItems.Count > 0 && bannerList.SelectedItems[0].Tag is string)
			StartUrlOpener((string)bannerList.SelectedItems[0].Tag);
	}

	private void CancelIfNoSelection(object sender, CancelEventArgs e)
	{
		// Cancelling here keeps the menu from opening when no news item is selected.
		e.Cancel = bannerList.SelectedItems.Count == 0;
	}

	/// <summary>Removes the selected news item.</summary>
	private void OnRemoveNewsItemClick(object sender, EventArgs e)
	{
		// The selection is copied first, because removing an item changes SelectedItems while it
		// is being walked.
		foreach (ListViewItem item in bannerList.SelectedItems.Cast<ListViewItem>().ToArray())
			bannerList.Items.Remove(item);
		ResizeNewsList();
	}

	private void logoBox_Click(object sender, EventArgs e)
	{
		StartUrlOpener(WebPageUrl(string.Empty));
	}

	private void upgradeButton_Click(object sender, EventArgs e)
	{
		StartUrlOpener(WebPageUrl("upgrade"));
	}

	private void helpButton_Click(object sender, EventArgs e)
	{
		StartUrlOpener(WebPageUrl("client_help/sharing-options"));
	}

	private void HandleFormClosed(object sender, FormClosedEventArgs e)
	{
		// isRunning is the flag AppController.Exit also clears; the timers stop so they no longer
		// fire for a closed window.
		isRunning = false;
		retryTimer.Stop();
		pollTimer.Stop();
	}
	#endregion

	/// <summary>
	/// Carries one found or lost service of a device to the window's thread; Apply passes it to
	/// ClientStatusUpdater, with Found as whether the service is up.
	/// </summary>
	private sealed class ServiceFoundContext
	{
		public string Nic;
		public BaseServiceData ServiceData;
		public bool Found;
		public MainForm Form;

		public void Apply()
		{
			ClientStatusUpdater updater = new ClientStatusUpdater();
			updater.Owner = Form;
			updater.IpAddress = Nic;
			updater.Service = ServiceData;
			updater.IsActive = Found;
			updater.UpdateClient();
		}
	}

	/// <summary>Asks for the removable drive, then writes the hotspot's files to it.</summary>
	private sealed class PleaseInsertWindow : Form
	{
		private readonly DriveInfo drive;
		private readonly HotspotSettings settings;

		public PleaseInsertWindow(DriveInfo drive, HotspotSettings settings)
		{
			this.drive = drive;
			this.settings = settings;
			ChoiceDialog.Layout(this, AppInfo.GetInstance().NameShort, new Label { AutoSize = true, Text = "Insert " + drive.RootDirectory + " and press OK to copy the hotspot's settings to it." });
		}

		public void ShowAndExport()
		{
			// Nothing is written when the user cancels.
			if (ShowDialog() != DialogResult.OK)
				return;
			DriveExportContext export = new DriveExportContext();
			export.Drive = drive;
			export.Settings = settings;
			export.WriteHotspotFiles();
		}
	}

	private ToolStripMenuItem wpsPushButtonMenuItem;

	/// <summary>The tray's submenu of the running network (WPS and reset) shows while the hotspot runs.</summary>
	private void UpdateWpsMenu()
	{
		// The submenu shows only while the hotspot runs or has pending edits, and is titled with
		// the service's network name.
		networkMenuItem.Visible = currentState == ConnectionState.Enabled || currentState == ConnectionState.Update;
		networkMenuItem.Text = ixledorState.data.ssid;
		wpsPinMenuItem.Text = Branding.Menu_WpsPin;
		wpsPushButtonMenuItem.Text = Branding.Menu_WpsPushButton;
		factoryResetMenuItem.Text = Branding.Menu_FactoryReset;
	}

	private void OnWpsPushButtonClick(object sender, EventArgs e)
	{
		// The WPS session runs on a thread of its own, so the tray menu does not wait on it.
		new Thread(new ThreadStart(StartWpsSession)).Start();
	}
}
