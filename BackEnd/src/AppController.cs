using System;
using System.Drawing;
using System.Windows.Forms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.ui;

/// <summary>Holds the program together: the licence, the main window, the tray icon and the window's menu.</summary>
internal sealed class AppController
{
	public static MainForm MainWindow;

	/// <summary>Window state kept between showings.</summary>
	public static class WindowSize
	{
		public static int height;
	}

	private readonly LicenseManager licenseManager;
	private readonly NotifyIcon trayIcon;
	private ContextMenuStrip contextMenu;
	private LicenseForm licenseForm;
	private IxledorNOWStatus status;
	private bool internet;
	private int clientCount;

	public AppController(bool minimized)
	{
		// The service proxy is called from the window's thread; under Mono a request waits for its reply on
		// the caller's synchronization context, which the window's thread would block.
		WindowsFormsSynchronizationContext.AutoInstall = false;
		licenseManager = new LicenseManager();
		MainWindow = new MainForm(this, minimized, licenseManager);
		trayIcon = new NotifyIcon();
		trayIcon.Icon = SystemIcons.Application;
		trayIcon.ContextMenuStrip = MainWindow.TrayContextMenu;
		trayIcon.MouseClick += delegate (object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) MainWindow.ShowWindow(); };
		UpdateTray();
		trayIcon.Visible = true;
		if (!minimized)
			MainWindow.ShowWindow();
	}

	/// <summary>The menu of the window's logo: show the window, About, Licence, clone a network, exit.</summary>
	public ContextMenuStrip GetContextMenu()
	{
		if (contextMenu == null)
		{
			contextMenu = new ContextMenuStrip();
			contextMenu.Items.Add(Branding.Menu_ShowWindow, null, delegate { MainWindow.ShowWindow(); });
			contextMenu.Items.Add(Branding.Menu_About, null, delegate { new AboutForm().Show(); });
			contextMenu.Items.Add(Branding.Menu_License, null, delegate { GetLicenseForm().Show(); });
			contextMenu.Items.Add(Branding.Menu_Clone, null, delegate { MainWindow.SetValues(); });
			contextMenu.Items.Add(Branding.Menu_Exit, null, delegate { Exit(); });
		}
		return contextMenu;
	}

	internal LicenseForm GetLicenseForm()
	{
		if (licenseForm == null)
			licenseForm = new LicenseForm(licenseManager);
		return licenseForm;
	}

	public void UpdateIxledorNetworkStatus(IxledorNOWStatus status, bool internet, int clientCount)
	{
		this.status = status;
		this.internet = internet;
		this.clientCount = clientCount;
		UpdateTray();
	}

	public void NotifyHostStatus() { UpdateTray(); }
	public void NotifyStatusOrError() { UpdateTray(); }
	public void NotifyApStateChanged() { UpdateTray(); }
	public void UpdateAdaptList() { UpdateTray(); }
	public void UpdateApList() { UpdateTray(); }
	public void RefreshState() { UpdateTray(); }
	public void RefreshClients() { UpdateTray(); }

	/// <summary>Only the tray is refreshed; the hotspot keeps running.</summary>
	public void RefreshTray() { UpdateTray(); }

	/// <summary>The tray tooltip: the program, the hotspot's status, the internet and the devices.</summary>
	private void UpdateTray()
	{
		if (trayIcon == null)
			return;
		string text = AppInfo.GetInstance().NameShort + ": " + StatusText(status) + (internet ? ", internet" : string.Empty) + ", " + clientCount + " devices";
		trayIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
	}

	private static string StatusText(IxledorNOWStatus status)
	{
		switch (status)
		{
			case IxledorNOWStatus.Enabled: return Branding.Constants.IxledorNOWConnectionStatusReady;
			case IxledorNOWStatus.Disabled: return Branding.Constants.IxledorNOWConnectionStatusOffline;
			case IxledorNOWStatus.Starting:
			case IxledorNOWStatus.Stopping:
			case IxledorNOWStatus.Restarting: return Branding.Header_LaunchForm_Initializing;
			case IxledorNOWStatus.Paused: return Branding.Constants.IxledorNOWConnectionStatusWaiting;
			case IxledorNOWStatus.Failure: return Branding.Constants.IxledorNOWConnectionStatusCannotConnect;
			case IxledorNOWStatus.BAD_VISTA_DRIVER: return Branding.Constants.IxledorNOWConnectionStatusCannotSetHotspot;
			default: return Branding.Constants.IxledorNOWConnectionStatusUnknown;
		}
	}

	/// <summary>Ends the program: the monitor thread stops and closes the connection, the tray icon goes.</summary>
	public void Exit()
	{
		MainForm.pendingCleanup = true;
		MainForm.isRunning = false;
		trayIcon.Visible = false;
		trayIcon.Dispose();
		Application.ExitThread();
	}
}
