using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using HotspotService;
using Ixledor.UiElements;
using Xunit;

/// <summary>Starts the program's window the way the program does, against a stand-in it hosts, and pumps the
/// window's messages while it waits. Message boxes are closed as they open and their texts kept.</summary>
internal sealed class WindowTestSupport : IDisposable
{
    public const string Address = "http://127.0.0.1:18731/IxledorWCF";

    public readonly List<string> Messages = new List<string>();
    /// <summary>Answers the other modal dialogs that open.</summary>
    public Action<Form> OnDialog;
    public readonly string DataFile = ServiceClientTests.WriteDataFile();
    public ServiceHost Host;
    public AppController Controller;
    private readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer { Interval = 100 };

    /// <summary>When the last window's threads have surely ended: its monitor sleeps 5 s between polls and,
    /// on exit, waits 5 s in the closing connection's handler.</summary>
    private static DateTime previousWindowDone = DateTime.MinValue;

    public WindowTestSupport(bool serviceUp)
    {
        TimeSpan wait = previousWindowDone - DateTime.Now;
        if (wait > TimeSpan.Zero)
            Thread.Sleep(wait);
        dialogCloser.Tick += delegate { CloseMessageBoxes(); };
        dialogCloser.Start();
        if (serviceUp)
            StartService();
        Controller = new AppController(false);
    }

    public MainForm Form { get { return AppController.MainWindow; } }

    public void StartService()
    {
        Host = HotspotServiceStandIn.Host(Address, DataFile);
    }

    public T Get<T>(string field)
    {
        return Field<T>(Form, field);
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Raises a control's event as its own On... method does.</summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    public HotspotServiceStandIn Service { get { return (HotspotServiceStandIn)Host.SingletonInstance; } }

    /// <summary>Waits until the window has the service's settings and shows the given state.</summary>
    public void WaitUntilLoaded(string state = "Disabled")
    {
        Assert.True(WaitFor(() => Get<ExtensionedTextBox>("ssidBox").Text == "BackEnd-TestNet" && State == state), State);
        Get<PageNavigator>("tabControl").SelectedIndex = 0;
    }

    public string State { get { return typeof(MainForm).GetField("currentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form).ToString(); } }

    /// <summary>Clicks a button of the Wi-Fi page, as the user does: with the page in front.</summary>
    public void Click(string button)
    {
        Get<PageNavigator>("tabControl").SelectedIndex = 0;
        Application.DoEvents();
        Get<Button>(button).PerformClick();
    }

    /// <summary>Selects the item of a combo box whose text starts with the given text.</summary>
    public void Choose(string combo, string text)
    {
        ComboBox box = Get<ComboBox>(combo);
        box.SelectedItem = box.Items.Cast<object>().First(item => item.ToString().StartsWith(text));
        Application.DoEvents();
    }

    /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
    public bool WaitFor(Func<bool> condition, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.Now > end)
                return false;
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return true;
    }

    private void CloseMessageBoxes()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(open));
                open.Close();
            }
            else if (open.Modal && OnDialog != null)
                OnDialog(open);
        }
    }

    public void Dispose()
    {
        Controller.Exit();
        Application.DoEvents();
        previousWindowDone = DateTime.Now.AddSeconds(11);
        dialogCloser.Stop();
        Form.Dispose();
        if (Host != null)
            Host.Close();
    }
}

/// <summary>Keeps what is written to the console while it runs.</summary>
internal sealed class ConsoleCapture : IDisposable
{
    private readonly TextWriter original = Console.Out;
    private readonly StringWriter text = new StringWriter();

    public ConsoleCapture()
    {
        Console.SetOut(TextWriter.Synchronized(text));
    }

    public override string ToString()
    {
        lock (text)
            return text.ToString();
    }

    public void Dispose()
    {
        Console.SetOut(original);
    }
}
