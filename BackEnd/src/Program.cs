/*
 * Sets up logging and visual styles, creates the AppController and runs a message loop that has no
 * main form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Tests")]

internal static class Program
{
	/// <summary>Starts the program; with /minimized the window waits in the tray.</summary>
	[STAThread]
	private static void Main(string[] args)
	{
		log4net.Config.BasicConfigurator.Configure();
		Application.EnableVisualStyles();
		bool minimized = Array.Exists(args, a => a.Equals("/minimized", StringComparison.OrdinalIgnoreCase));
		new AppController(minimized);
		EventHandler bootstrap = null;
		bootstrap = delegate
		{
			// Unsubscribing first makes Bootstrapper.RunCallbacks run only once, at the first idle
			// moment of the loop.
			Application.Idle -= bootstrap;
			Bootstrapper.RunCallbacks();
		};
		Application.Idle += bootstrap;
		Application.Run();
	}
}
