/*
 * Extends the main form with a WPS push-button session, small state-carrier classes and the
 * delegate and enum types the form uses. Each carrier class has its fields set first, and then its
 * single method runs and reads them. StartWpsSession and DriveExportContext pick templates the
 * same way, from the access point's mode and encryption, and fill them with the SSID and password.
 * ClientStatusUpdater adds or removes a service on every matching client tile, then updates
 * clientManager once. The failure paths either write the exception to the console or report it
 * through Exceptions.ShowErrorForException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ixledor;
using Ixledor.ui;
using Ixledor.UiElements;

using Ixledor.ServiceComms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;

using Scannify;

internal sealed partial class MainForm : System.Windows.Forms.Form
{
	private void StartWpsSession()
	{
		try
		{
			// Stays empty for combinations not listed, for example Simple mode with WPA_PSK.
			// StartWPSPushButton is still called in that case, with an empty string.
			string mode = string.Empty;
			if (ixledorState.data.currentAPMode.mode == IxledorAPMode.IxledorAPModeSmart)
			{
				if (ixledorState.data.currentAPMode.enc == IxledorAPEncrypt.IxledorAPEncryptNone) mode = string.Format(StringTable.Get(-121979210), ixledorState.data.ssid, ixledorState.data.password, StringTable.Get(-121980686));
				else if (ixledorState.data.currentAPMode.enc == IxledorAPEncrypt.WPA_PSK) mode = string.Format(StringTable.Get(-121980771), ixledorState.data.ssid, ixledorState.data.password, StringTable.Get(-121980686));
				else if (ixledorState.data.currentAPMode.enc == IxledorAPEncrypt.WPA2_PSK) mode = string.Format(StringTable.Get(-121980365), ixledorState.data.ssid, ixledorState.data.password, StringTable.Get(-121980686));
			}
			else if (ixledorState.data.currentAPMode.mode == IxledorAPMode.IxledorAPModeSimple && ixledorState.data.currentAPMode.enc == IxledorAPEncrypt.IxledorAPEncryptNone)
				mode = string.Format(StringTable.Get(-121979970), ixledorState.data.ssid, ixledorState.data.password, StringTable.Get(-121975332));

			WPSLib.WPS wps = new WPSLib.WPS();
			// The return value of StartWPSPushButton is only echoed to the console. Failures are
			// caught below and printed, not rethrown.
			Console.WriteLine("WPS Ext. Registrar Started: " + wps.StartWPSPushButton(ixledorState.data.currentAPGuid, ixledorState.data.ssid, mode));
		}
		catch (Exception e) { Console.WriteLine(e.ToString()); }
	}

	/// <summary>
	/// The fields must be set before UpdateClient runs. Every control in clientPanel must be a
	/// ClientTile whose Tag is a IxledorNOWClientData, or the casts throw.
	/// </summary>
	private sealed class ClientStatusUpdater
	{
		public MainForm Owner;
		public string IpAddress;
		public BaseServiceData Service;
		public bool IsActive;

		public void UpdateClient()
		{
			// The extra fragment is added only when IsActive is false, so the log line tells
			// additions from removals.
			MainForm.log.Debug(StringTable.Get(-121963260) + Service.getName() + StringTable.Get(-121963241) + (IsActive ? string.Empty : StringTable.Get(-121963221)) + StringTable.Get(-121963202) + IpAddress);

			IxledorNOWClientData matchedClient = null;
			// Locks on the panel object itself, so this loop runs one at a time with any other
			// code that locks clientPanel.
			lock (Owner.clientPanel)
			{
				foreach (ClientTile tile in Owner.clientPanel.Controls)
				{
					IxledorNOWClientData client = (IxledorNOWClientData)tile.Tag;
					// Tiles whose client has a null IP are skipped. If several tiles share
					// IpAddress, each is updated, but matchedClient ends up as the last one.
					if (client.IP != null && client.IP.Equals(IpAddress))
					{
						matchedClient = client;
						if (IsActive)
							tile.AddService(Service);
						else
							tile.RemoveService(Service);
					}
				}
			}

			// clientManager is changed outside the lock, once, and only when some tile matched.
			if (matchedClient == null)
				return;

			if (IsActive)
			{
				Owner.clientManager.AddService(matchedClient, Service);
				return;
			}
			Owner.clientManager.RemoveService(matchedClient, Service);
		}
	}

	private sealed class UrlOpener
	{
		public string Url;

		public void OpenUrl()
		{
			try
			{
				// Any failure to start the process for Url is shown as an error dialog with the
				// Url in its text, instead of being thrown.
				System.Diagnostics.Process.Start(Url);
			}
			catch (Exception e)
			{
				Errors err = new Errors();
				err.errorText = StringTable.Get(-121963058) + Url;
				err.errorCode = 3473965057u;
				Exceptions.ShowErrorForException(err, StringTable.Get(-121966878), MainForm.log, e);
			}
		}
	}

	private sealed class RefreshContext
	{
		public string ResultText;
		public MainForm Owner;

		public void Fetch()
		{
			// The result arrives through the out parameter, so callers read ResultText only after
			// Fetch returns.
			Owner.FetchStatusText(out ResultText);
		}
	}

	private sealed class StateChangeContext
	{
		public MainForm Owner;
		public MainForm.ConnectionState State;

		public void ApplyState()
		{
			Owner.ApplyState(State);
		}
	}

	private sealed class DriveExportContext
	{
		public DriveInfo Drive;
		public HotspotSettings Settings;

		/// <summary>
		/// Deletes the six earlier files, then ensures the folder exists, copies four files, writes
		/// two generated texts and confirms with a message. An exception at any step shows an
		/// error, and anything already deleted or copied stays as it is.
		/// </summary>
		public void WriteHotspotFiles()
		{
			try
			{
				string settingsText = string.Empty;
				string profileText = string.Empty;
				// WPA_PSK and WPA2_PSK use different settings templates but share one profile
				// template. Unlisted combinations leave both texts empty, so empty files are
				// written.
				if (Settings.currentAPMode.mode == IxledorAPMode.IxledorAPModeSmart)
				{
					if (Settings.currentAPMode.enc == IxledorAPEncrypt.IxledorAPEncryptNone)
					{
						settingsText = string.Format(StringTable.Get(-121963030), Settings.ssid, Settings.password);
						profileText = string.Format(StringTable.Get(-121962512), Settings.ssid, Settings.password);
					}
					else if (Settings.currentAPMode.enc == IxledorAPEncrypt.WPA_PSK)
					{
						settingsText = string.Format(StringTable.Get(-121964131), Settings.ssid, Settings.password);
						profileText = string.Format(StringTable.Get(-121963611), Settings.ssid, Settings.password);
					}
					else if (Settings.currentAPMode.enc == IxledorAPEncrypt.WPA2_PSK)
					{
						settingsText = string.Format(StringTable.Get(-121977420), Settings.ssid, Settings.password);
						profileText = string.Format(StringTable.Get(-121963611), Settings.ssid, Settings.password);
					}
				}
				else if (Settings.currentAPMode.mode == IxledorAPMode.IxledorAPModeSimple && Settings.currentAPMode.enc == IxledorAPEncrypt.IxledorAPEncryptNone)
				{
					settingsText = string.Format(StringTable.Get(-121976905), Settings.ssid, Settings.password);
					profileText = string.Format(StringTable.Get(-121978276), Settings.ssid, Settings.password);
				}

				string root = Drive.RootDirectory.ToString();
				// The first four entries are the File.Copy destinations below, and the last two
				// are the WriteAllText targets. They are deleted first because File.Copy without
				// an overwrite flag throws if the destination exists.
				string[] previousFiles = new string[]
				{
					root + StringTable.Get(-121975704),
					root + StringTable.Get(-121975689),
					root + StringTable.Get(-121975805),
					root + StringTable.Get(-121975765),
					root + StringTable.Get(-121975604),
					root + StringTable.Get(-121975599)
				};
				foreach (string previousFile in previousFiles)
				{
					if (File.Exists(previousFile))
						File.Delete(previousFile);
				}

				string folder = root + StringTable.Get(-121975566);
				if (!File.Exists(folder))
					Directory.CreateDirectory(folder);

				File.Copy(StringTable.Get(-121975678), root + StringTable.Get(-121975704));
				File.Copy(StringTable.Get(-121975640), root + StringTable.Get(-121975689));
				File.Copy(StringTable.Get(-121975473), root + StringTable.Get(-121975805));
				File.Copy(StringTable.Get(-121975442), root + StringTable.Get(-121975765));
				File.WriteAllText(root + StringTable.Get(-121975604), settingsText);
				File.WriteAllText(root + StringTable.Get(-121975599), profileText);

				// The message includes the drive's VolumeLabel.
				MessageBox.Show(StringTable.Get(-121975542) + Drive.VolumeLabel + StringTable.Get(-121975521), StringTable.Get(-121975332), MessageBoxButtons.OK);
			}
			catch (Exception ex)
			{
				Errors err = new Errors();
				err.errorText = StringTable.Get(-121975315);
				err.errorCode = 3473985537u;
				Exceptions.ShowErrorForException(err, StringTable.Get(-121975418), MainForm.log, ex);
			}
		}
	}

	private delegate void UpdateHandler();
	private delegate void RefreshAction();
	public delegate void ShowWindowAction();
	private delegate void ApplyBoolAction(bool value);
	public delegate void CompletedHandler();
	public delegate void SettingsHandler(HotspotSettings settings);
	private delegate void InterfacesHandler(string name, IxledorNOWInterfaceData[] interfaces);
	private delegate void ApplyStatusAction();
	private delegate void InterfacesUpdateHandler(string name, IxledorNOWInterfaceData[] interfaces);
	private delegate void BannerListHandler(List<ListDataWrapper> banners);
	private delegate void StatusAction(IxledorNOWStatus status);

	/// <summary>
	/// The declared order gives values 0 to 9, so an unset StateChangeContext.State is Disabled.
	/// </summary>
	private enum ConnectionState
	{
		Disabled,
		Starting,
		Stopping,
		Enabled,
		Initializing,
		ServiceDown,
		Update,
		Restarting,
		Refreshing,
		Paused
	}
}
