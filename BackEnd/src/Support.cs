/*
 * Holds small shared pieces of the back end: build properties with the configured base URL, an
 * AppInfo singleton with its Theme of colours and images, message-box helpers, a loader for
 * messages.ini and a registry reader. The message-box helpers first log and then show errors,
 * warnings and messages. They share the mainForm field, which lets a dialog requested from another
 * thread be shown on the window's thread. The message table is read once, when I18nManager is
 * first used, and lookups after that only read the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;

namespace Ixledor
{
	/// <summary>Build-time properties: the hosts of the product's web pages and news.</summary>
	internal sealed class BuildProps
	{
		/// <summary>
		/// Single shared instance; the values themselves are instance fields, so they are read
		/// through Props.
		/// </summary>
		public static readonly BuildProps Props = new BuildProps();

		public readonly string webSub = "www";
		public readonly string newsSub = "news";
		public readonly string newsFile = "news.xml";
		/// <summary>
		/// The AppSettings indexer gives null for a key the config file lacks, so a missing baseUrl
		/// becomes localhost.
		/// </summary>
		public readonly string baseUrl = ConfigurationManager.AppSettings["baseUrl"] ?? "localhost";

		public static bool IsAtLeastWin7()
		{
			OperatingSystem os = Environment.OSVersion;
			// Windows 7 is NT version 6.1, so this is true on Windows 7 and on any later NT
			// version that reports a higher number.
			return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 1);
		}
	}
}

namespace Ixledor.ui
{
	/// <summary>
	/// Hands out one AppInfo and one Theme, both created when the type is first used, so every
	/// caller of GetInstance or GetTheme gets the same objects.
	/// </summary>
	internal sealed class AppInfo
	{
		private static readonly AppInfo instance = new AppInfo();
		private static readonly Ixledor.Branding.Theme theme = new Ixledor.Branding.Theme();

		public readonly string NameShort = "Back end";
		public readonly string NameLong = "Back end Wi-Fi hotspot";
		public readonly string URLModifier = string.Empty;
		public readonly bool ShowBanners = true;

		public static AppInfo GetInstance() { return instance; }
		public static Ixledor.Branding.Theme GetTheme() { return theme; }
	}

	/// <summary>Shows errors, warnings and messages to the user and logs them. Calls from other threads are
	/// shown on the main window's thread once it exists.</summary>
	internal static class Exceptions
	{
		/// <summary>
		/// While this is null, or before its window handle exists, Show displays the box on the
		/// calling thread.
		/// </summary>
		public static Form mainForm;

		public static void ShowError(Errors err, string title, ILog log)
		{
			// The log gets the title followed by the error text, while the dialog shows the text
			// with its hex code.
			log.Error(title + err.errorText);
			Show(ErrorText(err), title, MessageBoxIcon.Error);
		}

		public static void ShowErrorForException(Errors err, string title, ILog log, Exception ex)
		{
			// The exception and its stack go only to the log; the user sees just the error text
			// and code.
			log.Error(err.errorText, ex);
			Show(ErrorText(err), title, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Takes the title before the text, the reverse of ShowMessage's order.
		/// </summary>
		public static void ShowWarning(ILog log, string title, string text)
		{
			log.Warn(text);
			Show(text, title, MessageBoxIcon.Warning);
		}

		public static void ShowMessage(ILog log, string text, string title)
		{
			log.Info(text);
			Show(text, title, MessageBoxIcon.Information);
		}

		private static string ErrorText(Errors err)
		{
			// The code goes on a second line as eight upper-case hex digits, so an errorCode of
			// 255 adds "(0x000000FF)".
			return err.errorText + Environment.NewLine + "(0x" + err.errorCode.ToString("X8") + ")";
		}

		private static void Show(string text, string title, MessageBoxIcon icon)
		{
			Form owner = mainForm;
			// InvokeRequired is true only on a thread other than the window's; Invoke then blocks
			// until the user closes the box. Invoke needs a created handle, so before that the box
			// opens on the current thread.
			if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
			{
				owner.Invoke(new MethodInvoker(delegate { MessageBox.Show(text, title, MessageBoxButtons.OK, icon); }));
				return;
			}
			MessageBox.Show(text, title, MessageBoxButtons.OK, icon);
		}
	}
}

namespace Ixledor.Branding
{
	/// <summary>The colours and images of the window.</summary>
	internal sealed class Theme
	{
		public readonly string NameShort = "Back end";
		/// <summary>Prefix of the network name under the free licence.</summary>
		public readonly string SsidExtension = "BackEnd";

		public readonly Color ColorBackDark = Color.FromArgb(111, 155, 173);
		public readonly Color ColorBackMediumDark = Color.FromArgb(195, 213, 221);
		public readonly Color ColorBackLight = Color.White;
		public readonly Color ColorFontLight = Color.White;
		public readonly Color ColorFontDark = Color.Black;
		public readonly Color ColorTabActive = Color.WhiteSmoke;
		public readonly Color ColorTabInactive = Color.FromArgb(111, 155, 173);
		public readonly Color ColorTabFontActive = Color.Black;
		public readonly Color ColorTabFontInactive = Color.White;
		public readonly Color ColorSettingBorder = Color.FromArgb(111, 155, 173);

		/// <summary>
		/// Every image property returns the same shared blank bitmap from IconLibrary.
		/// </summary>
		public Image MinimizeDefault { get { return IconLibrary.Blank; } }
		public Image MinimizeOver { get { return IconLibrary.Blank; } }
		public Image MinimizeDown { get { return IconLibrary.Blank; } }
		public Image LogoDefault { get { return IconLibrary.Blank; } }
		public Image LogoOver { get { return IconLibrary.Blank; } }
		public Image LogoDown { get { return IconLibrary.Blank; } }
		public Image RefreshDefault { get { return IconLibrary.Blank; } }
		public Image RefreshOver { get { return IconLibrary.Blank; } }
		public Image RefreshDown { get { return IconLibrary.Blank; } }
		public Image RefreshProgress { get { return IconLibrary.Blank; } }
		public Image LogoBox { get { return IconLibrary.Blank; } }
	}
}

namespace Ixledor.i18n
{
	/// <summary>Messages from the shipped messages.ini ([section] and key=text lines).</summary>
	internal static class I18nManager
	{
		/// <summary>
		/// Read once by the type initializer; if messages.ini is missing or unreadable, that
		/// initializer throws and every later use of I18nManager fails with a
		/// TypeInitializationException.
		/// </summary>
		private static readonly Dictionary<string, string> messages = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "messages.ini"));

		public static string LocalizedMessage(string section, string key)
		{
			string text;
			// Lookups use a "section/key" string; an unknown pair returns the key itself, so
			// LocalizedMessage("Errors", "NoAdapter") without such an entry gives "NoAdapter".
			return messages.TryGetValue(section + "/" + key, out text) ? text : key;
		}

		private static Dictionary<string, string> Load(string file)
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			string section = string.Empty;
			// A [name] line sets the section for the lines after it; entries before any header are
			// stored under the empty section, as "/key".
			foreach (string line in File.ReadAllLines(file))
			{
				// A key=text line splits at its first '=', so "a=b=c" stores "b=c" under "a". Keys
				// and texts are not trimmed, a later duplicate key overwrites an earlier one, and
				// lines starting with ';' or lacking '=' are skipped.
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = line.Substring(1, line.Length - 2);
				else if (line.Contains("=") && !line.StartsWith(";"))
					read[section + "/" + line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			}
			return read;
		}
	}
}

namespace Ixledor.Registry
{
	internal static class Helpers
	{
		/// <summary>The value as text, or an empty string where the key or value is missing.</summary>
		public static string ReadString(RegistryKey root, string path, string name)
		{
			// OpenSubKey gives null for a missing path, and using accepts a null key, so nothing
			// is disposed in that case.
			using (RegistryKey key = root.OpenSubKey(path, false))
			{
				object value = key == null ? null : key.GetValue(name);
				// Any value type is turned into text with ToString, so a DWORD of 5 comes back as
				// "5".
				return value == null ? string.Empty : value.ToString();
			}
		}
	}
}
