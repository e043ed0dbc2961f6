/*
 * Main window of the hotspot client. It builds and themes the controls, then starts an init thread
 * that connects a WCF client to the background service and then starts a monitor thread. The
 * monitor thread polls the service every five seconds and copies status, settings and client lists
 * into the UI. Worker threads never touch controls directly: they queue work onto the UI thread
 * with BeginInvoke, and only once a window handle exists. The threads share the static working
 * flag (guarded by staticLock), isRunning, isBusy and the service client. The constructor must set
 * isRunning before the init thread starts, because every connection loop exits once that flag is
 * cleared.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.ServiceModel;

using GrayIris.Utilities.UI.Controls;

using Scannify;
using Scannify.Scanner;

using Ixledor;
using Ixledor.Branding;
using Ixledor.UiElements;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.ui;

internal sealed partial class MainForm : Form
{
	/// <summary>
	/// Created on the first ScanClientNetwork call and reused for every later scan, so all scan
	/// results arrive through PostStatusUpdate.
	/// </summary>
	private ServiceFoundHandler serviceFoundHandler;
	private Uri pageUri;
	private bool needsReload;
	/// <summary>
	/// Set by OnUpstreamReady. MonitorService clears it only after it has queued a full refresh
	/// while the status is Active, Failure or Complete, so the refresh waits until the service has
	/// settled.
	/// </summary>
	private bool upstreamCheckPending;
	/// <summary>
	/// Paired with the working flag. When both are set and the service settles, MonitorService
	/// fetches the last result once, shows any error, and then clears this.
	/// </summary>
	private bool isBusy;
	private NxDomainState domainState;
	/// <summary>
	/// Set true after a channel opens or a poll succeeds, and false on any failed connection
	/// attempt or failed poll.
	/// </summary>
	private bool isOnline;
	/// <summary>
	/// Replaced by EnsureServiceConnected whenever it is null, Faulted or Closed. Each new instance
	/// gets its own Closing and Faulted handlers.
	/// </summary>
	private IxledorWCFClient serviceClient;
	/// <summary>
	/// Read and written only through IsWorking and SetWorking, which take staticLock, because both
	/// the UI thread and worker threads change it.
	/// </summary>
	public static bool workingFlag;
	private AppController controller;
	private LicenseManager licenseManager;
	/// <summary>
	/// Assigned by the constructor and returned by GetInstance, so it always refers to the most
	/// recently constructed form.
	/// </summary>
	private static MainForm activeInstance;

	private IContainer components;
	private TableLayoutPanel rootLayout;
	private TableLayoutPanel contentLayout;
	private Label statusLabel;
	private Label detailLabel;
	private ContextMenuStrip newsMenu;
	private ToolStripMenuItem removeNewsItemMenuItem;
	private PictureButton infoButton;
	private ToolStripMenuItem exportMenuItem;
	private ToolStripMenuItem drivePlaceholderMenuItem;
	private ToolStripMenuItem networkMenuItem;
	private ToolStripMenuItem wpsPinMenuItem;
	private ToolStripMenuItem factoryResetMenuItem;
	public ContextMenuStrip TrayContextMenu;
	private ToolTip toolTip;
	private WebBrowser browser;
	private ImageList imageList;
	private ListView bannerList;
	private ColumnHeader primaryColumn;
	private PageNavigator tabControl;
	private YaTabPage networkTab;
	private YaTabPage sharingTab;
	private YaTabPage logTab;
	private StatusView statusView;
	private YaTabPage optionsTab;
	private ClientView clientView;
	private ListPanel accessPanel;
	private ClientManager clientManager;
	private PictureButton refreshButton;
	private PictureButton minimizeButton;
	private TableLayoutPanel statusLayout;
	private TableLayoutPanel detailsLayout;
	private FlatComboBox interfaceCombo;
	private ExtensionedTextBox passwordBox;
	private ExtensionedTextBox ssidBox;
	private FooterView footerView;
	private Button actionButton;
	private Label advancedLabel;
	private TableLayoutPanel bottomLayout;
	private FlatComboBox modeCombo;
	private FlatComboBox adapterCombo;
	private PictureBox logoBox;
	private FlowLayoutPanel warningPanel;
	private Label ssidLabel;
	private ErrorBox errorBox;
	private FlowLayoutPanel passwordFlow;
	private Label passwordLabel;
	private ErrorBox passwordErrorBox;
	private Label dataLabel;
	private Label ssidErrorLabel;
	private Label headerLabel;
	private Label footerLabel;
	private FlowLayoutPanel profileFlow;
	private Label adapterLabel;
	private ErrorBox profileErrorBox;
	private FlowLayoutPanel bandFlow;
	private Label modeLabel;
	private ErrorBox channelErrorBox;
	private ErrorBox bandErrorBox;
	private ErrorBox adapterErrorBox;
	private PictureBox leftIcon;
	private PictureBox connectionIcon;
	private TableLayoutPanel clientLayout;
	private FlowLayoutPanel clientFlow;
	private Label interfaceLabel;
	private ErrorBox clientErrorBox;
	private ErrorBox interfaceAddressErrorBox;
	private FlowLayoutPanel securityFlow;
	private FlowLayoutPanel interfaceSettingsFlow;
	private Button interfaceSettingsButton;
	private TableLayoutPanel footerLayout;
	private Panel overlayPanel;
	private TableLayoutPanel listLayout;
	private ListPanel clientPanel;
	private Label emptyLabel;
	private CheckBox internetCheckBox;
	private TableLayoutPanel checkLayout;
	private CheckBox localAccessCheckBox;
	private PictureButton upgradeButton;
	private PictureButton helpButton;

	private ConnectionState currentState;
	public IxledorState ixledorState;
	public IxledorNOWClientData[] clients;
	private int clientCount;
	private bool hasInternet;
	public IxledorInfo ixledorInfo;
	private IxledorNOWStatus nowStatus;
	private bool useUPnPServer;
	private bool upnpForwarding;

	[DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
	private static extern int GetSystemMetrics(SystemMetric metric);

	[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
	public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);

	/// <summary>
	/// When false, OnIdleTick shows the news list instead of starting a page load. ShowNewsList
	/// sets it back to true.
	/// </summary>
	private bool browserReady = true;
	/// <summary>
	/// Starts at 1000 so that the very first idle tick is already past the threshold of 5 in
	/// OnIdleTick.
	/// </summary>
	private int idleTicks = 1000;
	private System.Timers.Timer heartbeatTimer = new System.Timers.Timer();
	public DateTime lastShownTime = DateTime.Now;
	/// <summary>
	/// MonitorService fetches banners again once more than 48 hours have passed since this time.
	/// Because it starts at MinValue, that check is true on the first pass unless something updates
	/// the value first.
	/// </summary>
	public DateTime lastBannerFetch = DateTime.MinValue;
	/// <summary>
	/// Held by MonitorService for the whole service-talking part of each poll pass.
	/// </summary>
	private object syncLock = new object();
	/// <summary>
	/// One-shot timer, set to 30 seconds in the constructor. Connection failures start it, and a
	/// successful open stops it. Its Elapsed handler runs a single RefreshStatus attempt, so the
	/// client retries every 30 seconds for as long as failures keep restarting it.
	/// </summary>
	private System.Timers.Timer retryTimer = new System.Timers.Timer();
	private System.Timers.Timer pollTimer = new System.Timers.Timer();
	public bool autoStart = true;

	private static bool isInitialized = false;
	public static object staticLock = new object();
	/// <summary>
	/// Loop condition for MonitorService and for EnsureServiceConnected. Clearing it stops both at
	/// their next check.
	/// </summary>
	public static bool isRunning = false;
	/// <summary>
	/// Checked only after MonitorService's loop ends, to decide whether that thread closes the
	/// service connection.
	/// </summary>
	public static bool pendingCleanup = false;
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainForm));
	private static string advisoryTag = "I_Am_None_89510cb8161f46acb516d54e5315330";
	private static int maxBannerCount = 3;

	internal MainForm(AppController appController, bool minimized, LicenseManager licenseManager)
	{
		// Set before anything else runs, so GetInstance returns this form for the rest of
		// construction.
		activeInstance = this;
		this.licenseManager = licenseManager;
		InitializeComponent();

		string extension;
		// Without license type 4 the SSID box gets a fixed prefix. A theme extension replaces the
		// default only if it has at least 5 characters, and it always ends with '-'. For example,
		// "Abcde" becomes "Abcde-", "Abcd-" stays as it is, and "Abc" is too short, so the default
		// string is kept.
		if (!licenseManager.IsTypeAllowed(4))
		{
			extension = StringTable.Get(-121975080);
			if (!string.IsNullOrEmpty(AppInfo.GetTheme().SsidExtension) && AppInfo.GetTheme().SsidExtension.Length >= 5)
			{
				extension = AppInfo.GetTheme().SsidExtension;
				if (extension[extension.Length - 1] != '-')
				{
					extension = extension + '-';
				}
			}
			ssidBox.SetExtension(extension);
			ssidBox.SetPrepend(true);
		}

		ApplyTheme();
		pollTimer.Enabled = true;
		pollTimer.Start();
		// Forces the window handle to exist even if the form is never shown, so the
		// IsHandleCreated checks on worker threads pass and their BeginInvoke calls can run.
		if (!this.IsHandleCreated)
		{
			this.CreateHandle();
		}
		this.CreateControl();
		Ixledor.ui.Exceptions.mainForm = this;

		// Both entries carry null data; the second one, with the default interface text, starts
		// selected until UpdateFromState fills in the real list.
		ListDataWrapper item = new ListDataWrapper();
		item.name = StringTable.Get(-121975066);
		item.data = null;
		interfaceCombo.Items.Add(item);
		item = new ListDataWrapper();
		item.name = GetDefaultInterfaceText();
		item.data = null;
		interfaceCombo.Items.Add(item);
		interfaceCombo.SelectedItem = item;

		// An empty settings object, so UpdateFromState can read ssid and password before the
		// service has replied.
		ixledorState = new IxledorState();
		ixledorState.data = new HotspotSettings();
		SetWorking(false);
		controller = appController;

		toolTip.SetToolTip(ssidBox, StringTable.Get(-121975156));
		toolTip.SetToolTip(ssidLabel, StringTable.Get(-121975156));
		toolTip.SetToolTip(passwordLabel, StringTable.Get(-121974966));
		toolTip.SetToolTip(passwordBox, StringTable.Get(-121974966));
		toolTip.SetToolTip(actionButton, StringTable.Get(-121975013));
		toolTip.SetToolTip(interfaceLabel, StringTable.Get(-121974984));
		toolTip.SetToolTip(interfaceCombo, StringTable.Get(-121974984));
		toolTip.SetToolTip(adapterLabel, StringTable.Get(-121974811));
		toolTip.SetToolTip(adapterCombo, StringTable.Get(-121974811));
		toolTip.SetToolTip(modeLabel, StringTable.Get(-121974871));
		toolTip.SetToolTip(modeCombo, StringTable.Get(-121974871));
		toolTip.SetToolTip(refreshButton, StringTable.Get(-121976722));
		toolTip.SetToolTip(minimizeButton, StringTable.Get(-121976711));
		toolTip.SetToolTip(localAccessCheckBox, StringTable.Get(-121976788));
		toolTip.SetToolTip(internetCheckBox, StringTable.Get(-121976624));

		// Without license type 8, both access checkboxes are locked and the upgrade and help
		// buttons are shown instead.
		if (!licenseManager.IsTypeAllowed(8))
		{
			internetCheckBox.Enabled = false;
			localAccessCheckBox.Enabled = false;
			upgradeButton.Visible = true;
			helpButton.Visible = true;
		}
		else
		{
			upgradeButton.Visible = false;
			helpButton.Visible = false;
		}

		infoButton.ContextMenuStrip = appController.GetContextMenu();
		logoBox.ContextMenuStrip = appController.GetContextMenu();

		// Must be true before the init thread starts. Otherwise EnsureServiceConnected and
		// MonitorService would exit at once.
		isRunning = true;
		isBusy = false;
		SetWorking(true);

		try
		{
			RequestState(ConnectionState.Initializing);
			// AutoReset is false, so the timer fires only once per Start. Every failure path has
			// to start it again to get another retry.
			retryTimer.Enabled = false;
			retryTimer.Interval = 30000d;
			retryTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnRetryElapsed);
			retryTimer.AutoReset = false;
			ResizeNewsList();
			ClearBrowser();
			Bootstrapper.AddCallback(new Bootstrapper.BootstrapCallback(OnUpstreamReady));
			// Connecting can sleep between attempts, so it runs on its own thread and the
			// constructor returns without waiting for the service.
			Thread initThread = new Thread(new ThreadStart(InitializeServiceAsync));
			initThread.Start();
		}
		catch (Exception ex)
		{
			// If setup fails, the error is reported and the window is shown, so the user is not
			// left with only a tray icon.
			Errors er = new Errors();
			er.errorText = StringTable.Get(-121976647);
			er.errorCode = 3473969153u;
			Ixledor.ui.Exceptions.ShowErrorForException(er, StringTable.Get(-121966878), log, ex);
			ShowWindow();
		}

		// The startup checks and the banner fetch each have their own try block, so a failure in
		// one is only logged and construction still finishes.
		try
		{
			RunStartupChecks();
			log.Debug(StringTable.Get(-121976495));
		}
		catch (Exception ex)
		{
			log.Error(StringTable.Get(-121976458), ex);
		}

		try
		{
			FetchBanners();
		}
		catch (Exception ex)
		{
			log.Error(StringTable.Get(-121976558), ex);
		}

		log.Debug(StringTable.Get(-121976528));
		Plugins.GetInstance();
	}

	private void RemoveClient(IxledorNOWClientData data)
	{
		// Every tile whose Tag equals the removed data is refreshed, so more than one matching
		// tile is handled.
		clientManager.RemoveClient(data);
		foreach (ClientTile row in clientPanel.Controls)
		{
			if (row.Tag.Equals(data))
			{
				row.RefreshClient();
			}
		}
	}

	private void PostStatusUpdate(string nic, BaseServiceData serviceData, bool found)
	{
		// The results are packed into a context object so that its Apply method can run later on
		// the UI thread. If no handle exists yet, the update is dropped.
		ServiceFoundContext context = new ServiceFoundContext();
		context.Nic = nic;
		context.ServiceData = serviceData;
		context.Found = found;
		context.Form = this;
		if (this.IsHandleCreated)
		{
			this.BeginInvoke(new RefreshAction(context.Apply));
		}
	}

	public void ScanClientNetwork(ClientTile row, IxledorNOWClientData service)
	{
		if (service == null || service.accessRights.Local == false) // scan local services only
		{
			return;
		}
		if (serviceFoundHandler == null)
		{
			// Wraps PostStatusUpdate, which moves each scan result onto the UI thread.
			serviceFoundHandler = new ServiceFoundHandler(this.PostStatusUpdate);
		}
		log.Debug("Scan for client icon ran: " + service.IP);
		ServiceScanner scanner = new ServiceScanner(service.IP);
		scanner.startScan(row.GetAdapterName(), serviceFoundHandler);
	}

	private void StartWorkerThread()
	{
		// Every call starts a new thread running NavigateToPage, and nothing waits for it to
		// finish.
		Thread t = new Thread(new ThreadStart(NavigateToPage));
		t.Start();
	}

	private void ResetRefreshState()
	{
		idleTicks = 1000;
		needsReload = true;
	}

	private void ShowNewsList()
	{
		// ClearBrowser drops the browser, so there may be none to hide.
		if (browser != null)
		{
			browser.Visible = false;
		}
		bannerList.Visible = true;
		browserReady = true;
		idleTicks = 0;
	}

	private void OnIdleTick()
	{
		idleTicks++;
		// Counter is reset to 0 by ShowNewsList and set to 1000 by ResetRefreshState, so a
		// reset triggers the check on the next tick while ShowNewsList waits six ticks.
		if (idleTicks > 5)
		{
			try
			{
				if (this.Visible)
				{
					// Falls back to the news list when the browser was cleared, has gone offline,
					// or is not ready. Otherwise it loads the page on a worker thread.
					if (!this.browserReady || browser == null || browser.IsOffline)
					{
						ShowNewsList();
					}
					else
					{
						this.StartWorkerThread();
					}
				}
			}
			catch (Exception ex)
			{
				log.Error("Could not check if have a connection", ex);
			}
		}
	}

	private void OnHeartbeatElapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		// System.Timers.Timer raises Elapsed on a thread-pool thread, so the tick is queued onto
		// the UI thread. It is skipped while no handle exists.
		if (this.IsHandleCreated)
		{
			this.BeginInvoke(new MethodInvoker(OnIdleTick), new object[] { });
		}
	}

	public void ClearBrowser()
	{
		// With the reference gone, the next qualifying OnIdleTick takes the news-list path.
		browser = null;
		bannerList.Visible = false;
	}

	private void OnBrowserNavigating(object sender, ref object URL, ref object Flags, ref object TargetFrameName, ref bool Cancel)
	{
		log.Debug("WcCredsAllowed method was called, plumbing WC not to show user dialog");
		// Any navigation switches the view back to the news list.
		ShowNewsList();
	}

	private void OnFormClosing(object sender, CancelEventArgs e)
	{
		// Closing the window is always cancelled, so the form is hidden rather than closed by the
		// user.
		e.Cancel = true;
		SaveHeightAndHide();
	}

	private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
	{
		// Invoke blocks this handler until ShowBrowserWhenReady has finished on the UI thread.
		this.Invoke(new RefreshAction(ShowBrowserWhenReady));
	}

	private void OnBrowserNewWindow(ref object ppDisp, ref bool Cancel, uint Flags, string UrlContext, string Url)
	{
		// The URL is opened on a separate thread, so this event handler returns without waiting.
		// Failing to start that thread only shows an error.
		UrlOpener opener = new UrlOpener();
		opener.Url = Url;

		try
		{
			System.Console.WriteLine(opener.Url);
			new Thread(new ThreadStart(opener.OpenUrl)).Start();
		}
		catch (Exception ex)
		{
			Errors err = new Errors();
			err.errorText = "Unable to open a new window.";
			err.errorCode = 3473965057u;
			Ixledor.ui.Exceptions.ShowErrorForException(err, StringTable.Get(-121966878), log, ex);
		}
	}

	public static bool IsWorking()
	{
		bool retVal;
		// The lock keeps reads consistent with SetWorking calls made on the init and monitor
		// threads.
		lock (staticLock)
		{
			retVal = workingFlag;
		}
		return retVal;
	}

	public static void SetWorking(bool bSet)
	{
		lock (staticLock)
		{
			workingFlag = bSet;
		}
	}

	public static MainForm GetInstance()
	{
		return activeInstance;
	}

	private void ApplyTheme()
	{
		// Copies colours and images from the current theme. Note that refreshButton's ActiveImage
		// is the progress image, so the button shows progress while it is active.
		Theme t = AppInfo.GetTheme();
		bannerList.BackColor = t.ColorBackLight;
		minimizeButton.ActiveImage = t.MinimizeDefault;
		minimizeButton.HoverImage = t.MinimizeOver;
		minimizeButton.Image = t.MinimizeDefault;
		minimizeButton.PressedImage = t.MinimizeDown;
		minimizeButton.RestImage = t.MinimizeDefault;

		statusLabel.ForeColor = t.ColorFontLight;
		detailLabel.ForeColor = t.ColorFontLight;

		infoButton.ActiveImage = t.LogoDefault;
		infoButton.HoverImage = t.LogoOver;
		infoButton.Image = t.LogoDefault;
		infoButton.PressedImage = t.LogoDown;
		infoButton.RestImage = t.LogoDefault;

		refreshButton.ActiveImage = t.RefreshProgress;
		refreshButton.HoverImage = t.RefreshOver;
		refreshButton.Image = t.RefreshDefault;
		refreshButton.PressedImage = t.RefreshDown;
		refreshButton.RestImage = t.RefreshDefault;

		tabControl.SetBackActiveColor(t.ColorTabActive);
		tabControl.BackColor = t.ColorBackLight;
		tabControl.SetBorderColor(t.ColorBackDark);
		tabControl.SetBackInactiveColor(t.ColorTabInactive);
		tabControl.SetBackNormColor(t.ColorBackDark);

		tabControl.SetFontActiveColor(t.ColorTabFontActive);
		tabControl.SetFontInactiveColor(t.ColorTabFontInactive);


		footerView.BackColor = t.ColorBackMediumDark;

		advancedLabel.ForeColor = t.ColorFontDark;
		modeLabel.ForeColor = t.ColorFontDark;
		adapterLabel.ForeColor = t.ColorFontDark;
		emptyLabel.ForeColor = t.ColorFontDark;

		accessPanel.BackColor = t.ColorBackLight;

		this.BackColor = t.ColorBackDark;
		logoBox.Image = t.LogoBox;

		ssidBox.BorderColor = t.ColorSettingBorder;
		passwordBox.BorderColor = t.ColorSettingBorder;
		interfaceCombo.BorderColor = t.ColorSettingBorder;
		adapterCombo.BorderColor = t.ColorSettingBorder;
		modeCombo.BorderColor = t.ColorSettingBorder;

		clientPanel.BorderColor = t.ColorSettingBorder;
		accessPanel.BorderColor = t.ColorSettingBorder;
	}

	private void OnUpstreamReady()
	{
		// Bootstrap callback. It flags MonitorService to do a full refresh later and checks
		// internet access right away.
		log.Debug(StringTable.Get(-121976358));
		upstreamCheckPending = true;
		CheckUpstream();
	}

	private void CheckUpstream()
	{
		// Reports no internet whenever the info, or its upstream interface, is not available yet.
		if (GetIxledorInfo() != null && GetIxledorInfo().upstreamInterface != null)
		{
			SetHasInternet(HasInternet(GetIxledorInfo().upstreamInterface));
			return;
		}
		SetHasInternet(false);
	}

	private void OnRetryElapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		// A single connection attempt. If it fails, RefreshStatus starts the one-shot timer again.
		RefreshStatus();
	}

	private void CheckServiceUpgrade()
	{
		try
		{
			// Any exception while reading the value or checking it is only logged, and the warning
			// is skipped.
			string checkUpgrade = Ixledor.Registry.Helpers.ReadString(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\CnWiredSvc", "ImagePath");
			// A service ImagePath containing "Ixledor v8" means an older install still owns that
			// service, and the user is warned to resolve it.
			if (checkUpgrade.Contains("Ixledor v8"))
			{
				MessageBox.Show(StringTable.Get(-121976401) + AppInfo.GetTheme().NameShort + StringTable.Get(-121976396), "Upgrade Issue",
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			else
			{
				log.Debug("Upgrade from v8 is OK");
			}
		}
		catch (Exception ex)
		{
			log.Error("Unable to validate upgrade", ex);
		}
	}

	private void CheckOlderInstalls()
	{
		log.Debug("Checking v8 installs");
		// Only the value names directly on the Uninstall key are scanned, not its subkeys. The
		// first InstallLocation value mentioning Ixledor raises one warning, and the scan stops
		// there.
		RegistryKey downLevelCheck = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", false);
		if (downLevelCheck != null)
		{
			string[] names = downLevelCheck.GetValueNames();
			string s;
			foreach (string thisName in names)
			{

				if (thisName.Contains("InstallLocation"))
				{
					s = (string)downLevelCheck.GetValue(thisName);
					if (s.Contains("Ixledor"))
					{
						Ixledor.ui.Exceptions.ShowWarning(log, "False", "We have detected an installation of Ixledor v8 or prior on your system.  Please uninstall" +
												" this version before opening v9");
						break;
					}
				}
			}
			downLevelCheck.Close();
		}
	}

	private void RefreshStatus()
	{
		// Makes one connection attempt. On failure EnsureServiceConnected has already set
		// ServiceDown and started the retry timer.
		if (!EnsureServiceConnected(1))
		{
			return;
		}

		try
		{
			RefreshServiceData();
			if (this.IsHandleCreated)
			{
				// UpdateFromState gets false here, so SSID and password edits are kept while the
				// state is Update.
				ApplyBoolAction del = new ApplyBoolAction(this.UpdateFromState);
				this.BeginInvoke(del, false);
				this.BeginInvoke(new ApplyStatusAction(HideRefresh));

			}
		}
		catch (Exception)
		{
			// A failed data load marks the client offline and starts the 30-second retry.
			log.Error("Could not check services");
			isOnline = false;
			retryTimer.Start();
		}
	}

	/// <summary>
	/// With maxConnCheckAttempts of 1, the first failure gives up. With 3, there are two failures
	/// with a 2-second sleep after each (3 goes to 2, then 2 goes to 1), and the third failure
	/// returns false. A value of 0 or less keeps retrying every 2 seconds while isRunning is set.
	/// </summary>
	private bool EnsureServiceConnected(int maxConnCheckAttempts)
	{
		try
		{
			// Test the connection to the service
			while (serviceClient == null || serviceClient.State != CommunicationState.Opened)
			{
				isOnline = false;

				try
				{
					log.Debug("Open status: WCFCClientState is: " + (serviceClient == null ? "null" : serviceClient.State.ToString()));
					// A new client is built only when there is none or the current one is Faulted
					// or Closed. Any other state keeps the existing client.
					if (serviceClient == null || serviceClient.State == CommunicationState.Faulted || serviceClient.State == CommunicationState.Closed)
					{
						log.Debug("Attempting to open IxledorWCFClient");
						serviceClient = new IxledorWCFClient();
						serviceClient.Open();
						// The handlers are attached to each new channel, so a dropped connection
						// triggers a reconnect through RefreshStatus.
						serviceClient.InnerChannel.Closing += this.OnChannelClosing;
						serviceClient.InnerChannel.Faulted += this.OnChannelFaulted;
						this.SetServiceClient(serviceClient);
					}
					log.Debug("Post Open status: WCFClientState is: " + serviceClient.State);
					isOnline = true;
					retryTimer.Stop();
				}
				catch (Exception err)
				{
					log.Error("Could not check connection to service", err);

					if (maxConnCheckAttempts > 0)
					{
						if (maxConnCheckAttempts == 1)
						{
							// We have given the system ample opportunity to be up and running,
							// display a message that the service is not available.
							log.Debug("Client could not open its service handle.");
							isOnline = false;
							// Shows the service-down state and leaves further attempts to the
							// 30-second retry timer.
							RequestState(ConnectionState.ServiceDown);
							retryTimer.Start();
							return false;
						}

						maxConnCheckAttempts--;
					}

					Thread.Sleep(2 * 1000); // 2 seconds.
				}

				// Stop trying once the application is shutting down
				if (!isRunning)
				{
					return false;
				}
			}

			this.SetServiceClient(serviceClient);
		}
		catch (Exception ex)
		{
			Errors er = new Errors();
			er.errorText = "Unable to open a handle to the system service.";
			er.errorCode = 3473969153u;
			Ixledor.ui.Exceptions.ShowErrorForException(er, StringTable.Get(-121966878), log, ex);
		}
		return true;
	}

	private void OnChannelClosing(object sender, System.EventArgs e)
	{
		// Try to reconnect
		Thread.Sleep(5 * 1000); // 5 seconds.
		RefreshStatus();
	}

	private void OnChannelFaulted(object sender, System.EventArgs e)
	{
		// Try to reconnect
		Thread.Sleep(5 * 1000); // 5 seconds.
		RefreshStatus();
	}

	private void InitializeServiceAsync()
	{
		try
		{
			// Runs on the thread started by the constructor. It makes one connection attempt and
			// marks the UI as working until data arrives.
			isBusy = false;
			SetWorking(true);

			if (EnsureServiceConnected(1))
			{
				RefreshServiceData();
				if (this.IsHandleCreated)
				{
					ApplyBoolAction del = new ApplyBoolAction(this.UpdateFromState);
					// Passes true to force the update, so the settings fields are filled even
					// while the state is Update.
					this.BeginInvoke(del, true);
					this.BeginInvoke(new ApplyStatusAction(HideRefresh));

				}
				SetWorking(false);
				isOnline = true;	// we have a valid WCF connection now
				try
				{
					// Sends the theme name and license label to the service. A failure here is
					// ignored, because the connection itself is already working.
					serviceClient.SetReporterBrowser(AppInfo.GetTheme().NameShort + StringTable.Get(-121969456) + licenseManager.GetTypeLabel());
					Console.WriteLine(StringTable.Get(-121973435) + AppInfo.GetTheme().NameShort + StringTable.Get(-121969456) + licenseManager.GetTypeLabel());
				}
				catch (Exception)
				{
				}
			}
		}
		catch (Exception ex)
		{
			Errors er = new Errors();
			er.errorText = "Unable to open a handle to the system service.";
			er.errorCode = 3473969153u;
			Ixledor.ui.Exceptions.ShowErrorForException(er, StringTable.Get(-121966878), log, ex);
			ShowWindow();
		}

		try
		{
			// The monitor thread is started whether or not the first connection succeeded. Its
			// failure path calls RefreshStatus, so it can reconnect later.
			Thread statusThread = new Thread(new ThreadStart(MonitorService));
			statusThread.Start();
		}
		catch (Exception exp)
		{
			Errors er = new Errors();
			er.errorText = "Unable to open the status thread.";
			er.errorCode = 3473969153u;
			Ixledor.ui.Exceptions.ShowErrorForException(er, StringTable.Get(-121966878), log, exp);
			ShowWindow();
		}
	}

	private void SetController(AppController appController)
	{
		controller = appController;
	}

	public IxledorNOWStatus GetNowStatus()
	{
		return GetServiceStatus();
	}

	public void MonitorService()
	{
		IxledorNOWStatus previousStatus;
		IxledorNOWResult r;
		IxledorNOWClientData[] clientData;

		// These delegates are created the first time they are needed and reused on every later
		// pass.
		RefreshAction showSettings = null;
		RefreshAction refreshAll = null;
		RefreshAction refreshTray = null;

		// Polls the service every 5 seconds until isRunning is cleared. Each pass holds syncLock
		// while it talks to the service, but the 48-hour news refresh and the sleep run
		// outside the lock.
		while (isRunning)
		{
			lock (syncLock)
			{
				try
				{
					previousStatus = GetServiceStatus();
					SetServiceStatus(serviceClient.GetStatus());
					System.Console.WriteLine("wow status is: " + GetServiceStatus());
					isOnline = true;
					if (GetServiceStatus() == IxledorNOWStatus.Active)
					{
						// The settings tab is shown only when the service moves into Active from
						// one of these states. Polls that go from Active to Active do not show it
						// again. For example, Starting followed by Active queues it once.
						switch (previousStatus)
						{
							case IxledorNOWStatus.Failure:
							case IxledorNOWStatus.Retry:
							case IxledorNOWStatus.Starting:
							case IxledorNOWStatus.Stopping:
							case IxledorNOWStatus.Complete:
								// The hotspot has just been turned on, tell the user
								if (this.IsHandleCreated)
								{
									if (showSettings == null)
									{
										showSettings = new RefreshAction(ShowSettingsTabIfMain);
									}
									this.BeginInvoke(showSettings);
								}
								break;
						}

						// Both flags must be set, which is the pending request started while the
						// service was working. The last result is then fetched once, and any error
						// is reported.
						if (IsWorking() && isBusy)
						{
							r = serviceClient.GetLastResult();
							if (!r.res)
							{
								Ixledor.ui.Exceptions.ShowError(r.err, "App start error: ", log);
							}
							isBusy = false;
						}

						SetWorking(false);
						UpdateIxledorInfo(serviceClient.GetInfo());
						clientData = serviceClient.GetClients();

						if (clientData != null)
						{
							UpdateClients(clientData);
						}
					}
					else if (GetServiceStatus() == IxledorNOWStatus.Starting || GetServiceStatus() == IxledorNOWStatus.Stopping ||
						GetServiceStatus() == IxledorNOWStatus.Retry)
					{
						// If the service is in a transition the UI didn't start, isBusy is
						// cleared, so no start-error result is reported for it later.
						if (!IsWorking())
						{
							isBusy = false;
						}

						SetWorking(true);

						if (this.IsHandleCreated)
						{
							StatusAction show = new StatusAction(this.ApplyServiceStatus);
							this.BeginInvoke(show, GetServiceStatus());
						}
					}
					else if (GetServiceStatus() == IxledorNOWStatus.Failure || GetServiceStatus() == IxledorNOWStatus.Complete)
					{
						if (IsWorking() && isBusy)
						{
							r = serviceClient.GetLastResult();
							if (!r.res)
							{
								Ixledor.ui.Exceptions.ShowError(r.err, "App start error: ", log);
							}
							isBusy = false;
						}

						// Show this thing for information.
						clientData = serviceClient.GetClients();
						if (clientData != null)
						{
							UpdateClients(clientData);
						}

						SetWorking(false);
					}
					else if (GetState() == ConnectionState.ServiceDown || GetState() == ConnectionState.Initializing)
					{
						SetWorking(false);
						RefreshServiceData();

						if (this.IsHandleCreated)
						{
							ApplyBoolAction show = new ApplyBoolAction(this.UpdateFromState);
							this.BeginInvoke(show, true);
						}
					}

					if (upstreamCheckPending)
					{
						// The full refresh waits until the service has reached a stable status;
						// until then the flag stays set and the check repeats on each pass.
						if (GetServiceStatus() == IxledorNOWStatus.Active ||
							GetServiceStatus() == IxledorNOWStatus.Failure ||
							GetServiceStatus() == IxledorNOWStatus.Complete)
						{
							log.Debug("URL loading retry");
							RefreshServiceData();

							if (refreshAll == null)
							{
								refreshAll = new RefreshAction(RefreshAllData);
							}
							this.BeginInvoke(refreshAll);


							upstreamCheckPending = false;
							log.Debug("URL loading retry successful");
						}
					}

					// While the window is hidden, only the tray is refreshed on each pass.
					if (!this.Visible)
					{
						if (refreshTray == null)
						{
							refreshTray = new RefreshAction(RefreshTray);
						}
						this.BeginInvoke(refreshTray);
					}
				}
				catch (Exception ex)
				{
					log.Error("Not able to set-up pages: ", ex);

					//Reset this since we cant access the service
					isOnline = false;

					// A failed poll is recorded as Failure, and then one reconnect attempt is made
					// while syncLock is still held.
					SetWorking(false);

					// To mark as connection fail...
					SetServiceStatus(IxledorNOWStatus.Failure);

					RefreshStatus();
				}
			}

			// Refresh the news list if it is older than 48 hours
			try
			{
				// With lastBannerFetch at MinValue the difference is enormous, so the first pass
				// always fetches.
				TimeSpan ts = DateTime.Now.Subtract(lastBannerFetch);
				if (ts.TotalHours > 48)
				{
					FetchBanners();
				}
			}
			catch (Exception ex)
			{
				log.Error("Unable to force refresh of ap list: ", ex);
			}

			try
			{
				Thread.Sleep(5000);
			}
			catch (Exception ex)
			{
				log.Error(StringTable.Get(-121973169), ex);
			}
		}
		// Runs only after the loop exits, so CloseServiceConnection happens on this worker thread once
		// isRunning is false.
		if (pendingCleanup)
		{
			CloseServiceConnection();
		}
	}

	protected override void SetVisibleCore(bool value)
	{
		base.SetVisibleCore(value);
	}

	public void SetLogoTooltip(string txt)
	{
		toolTip.SetToolTip(infoButton, txt);
	}

	private void ResizeNewsList()
	{
		try
		{
			// The height is the sum of the item heights, clamped between 20 and 120. For example,
			// four 35-pixel items total 140, so the height is 120 and the column narrows by the
			// scrollbar width. Two such items total 70, giving a height of 70 and a width of 250.
			// With no items the height is 20 and the list is hidden.
			int viewHeight = 0;
			foreach (ListViewItem listViewItem in bannerList.Items)
			{
				viewHeight += listViewItem.Bounds.Height;
			}

			bannerList.Height = Math.Min(120, Math.Max(20, viewHeight));
			bannerList.Visible = bannerList.Items.Count > 0;
			if (viewHeight > 120)
			{
				bannerList.Columns[0].Width = 250 - GetSystemMetrics(SystemMetric.VerticalScrollbarWidth);
			}
			else
			{
				bannerList.Columns[0].Width = 250;
			}
		}
		catch (Exception ex)
		{
			log.Error("Unable to calculate list size", ex);
		}
	}

	private void UpdateFromState(bool force)
	{
		// Update the values in the settings screen based on the new information.
		// If the text is different than what we have in our UI, modify our ui
		try
		{
			// An update in progress should not flush the ssid/passphrase
			// unless the refresh is forced.
			if (force || GetState() != ConnectionState.Update)
			{

				// Each field is assigned only when it differs from the service value.
				if (!ssidBox.Text.Equals(ixledorState.data.ssid))
				{
					ssidBox.Text = ixledorState.data.ssid;
				}

				if (!passwordBox.Text.Equals(ixledorState.data.password))
				{
					passwordBox.Text = ixledorState.data.password;
				}

				// Both lists are rebuilt from the latest state, with the current selections passed
				// as GUIDs.
				UpdateAdapterList(ixledorState.data.currentAPGuid, ixledorState.apList);
				this.UpdateInterfaceList(ixledorState.data.internetGuid, ixledorState.adaptList);
			}
		}
		catch (Exception exception)
		{
			log.Error("Unable to update interface dropdown box: ", exception);
		}

		// The three controller notifications run even when the settings update was skipped. Each
		// one has its own try block, so a failure in one does not stop the others.
		try
		{
			controller.NotifyHostStatus();
		}
		catch (Exception ex)
		{
			log.Error("Unable to update interface dropdown box: ", ex);
		}

		try
		{
			controller.NotifyStatusOrError();
		}
		catch (Exception ex)
		{
			log.Error("Unable to update interface dropdown box: ", ex);
		}

		try
		{
			controller.NotifyApStateChanged();
		}
		catch (Exception ex)
		{
			log.Error("Unable to update interface dropdown box: ", ex);
		}
	}
}
