using System;
using LicenseServer;
using Microsoft.Win32;

internal enum LicenseState
{
	VALID,
	ERROR,
	INVALID,
	LISTED,
	EXPIRED,
	GRACE_PERIOD,
	SOON_TO_EXPIRE
}

/// <summary>The licence: its key and name are kept in the user's settings, and the licence server decides
/// whether a key is valid. Without a valid licence no licence type is allowed (the free mode).</summary>
internal sealed class LicenseManager
{
	private const string SettingsKey = @"Software\BackEnd\License";

	private LicenseState state = LicenseState.INVALID;
	private string statusMessage = "No licence: free mode.";

	public LicenseManager()
	{
		if (GetLicenseKey().Length > 0)
			Validate(GetLicenseKey(), GetLicenseData());
	}

	public string GetLicenseKey() { return Read("Key"); }
	public string GetLicenseData() { return Read("Name"); }
	public LicenseState GetState() { return state; }
	public string GetStatusMessage() { return statusMessage; }

	/// <summary>Asks the licence server whether the key is valid for the name.</summary>
	public bool Validate(string key, string name)
	{
		string message;
		bool valid = LicenseServerClient.Validate(key, name, out message);
		state = valid ? LicenseState.VALID : LicenseState.INVALID;
		statusMessage = message;
		return valid;
	}

	/// <summary>Activates the key with the licence server and keeps it on success.</summary>
	public bool Activate(string key, string name)
	{
		string message;
		bool activated = LicenseServerClient.Activate(key, name, out message);
		statusMessage = message;
		if (!activated)
			return false;
		state = LicenseState.VALID;
		Write(key, name);
		return true;
	}

	public void Deactivate()
	{
		Write(string.Empty, string.Empty);
		state = LicenseState.INVALID;
		statusMessage = "No licence: free mode.";
	}

	public bool IsTypeAllowed(int type) { return state == LicenseState.VALID; }
	public string GetTypeLabel() { return state == LicenseState.VALID ? "Licensed" : "Free"; }

	/// <summary>The server gives no expiry for a licence it has not validated.</summary>
	public bool HasExpiration() { return false; }
	public DateTime GetExpiryDate() { return DateTime.MaxValue; }

	private static string Read(string name)
	{
		return Ixledor.Registry.Helpers.ReadString(Registry.CurrentUser, SettingsKey, name);
	}

	private static void Write(string key, string name)
	{
		using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(SettingsKey))
		{
			settings.SetValue("Key", key);
			settings.SetValue("Name", name);
		}
	}
}
