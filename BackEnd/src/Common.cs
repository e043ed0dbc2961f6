using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>Hidden strings of the program. The table behind the ids is not part of this program, so each id
/// stands for itself as a placeholder (for example "#-121975080").</summary>
internal static class StringTable
{
	public static string Get(int id)
	{
		return "#" + id;
	}
}

/// <summary>A named item of a list or combo box; shows its name. data holds a string, a wrapper or a service object.</summary>
[XmlInclude(typeof(ListDataWrapper))]
public class ListDataWrapper
{
	public string name;
	public object data;

	public override string ToString()
	{
		return name;
	}
}

internal enum SystemMetric
{
	VerticalScrollbarWidth = 2
}

internal static class Directories
{
	/// <summary>The program's cache folder, made when first asked for.</summary>
	public static string Cache
	{
		get
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BackEnd", "Cache");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}

/// <summary>The program's plug-ins: none are shipped.</summary>
internal sealed class Plugins
{
	private static readonly Plugins instance = new Plugins();

	public static Plugins GetInstance()
	{
		return instance;
	}
}

/// <summary>Work that waits until the program is up; the start runs it once.</summary>
internal static class Bootstrapper
{
	public delegate void BootstrapCallback();

	private static readonly List<BootstrapCallback> callbacks = new List<BootstrapCallback>();

	public static void AddCallback(BootstrapCallback callback)
	{
		lock (callbacks)
			callbacks.Add(callback);
	}

	public static void RunCallbacks()
	{
		BootstrapCallback[] due;
		lock (callbacks)
		{
			due = callbacks.ToArray();
			callbacks.Clear();
		}
		foreach (BootstrapCallback callback in due)
			callback();
	}
}
