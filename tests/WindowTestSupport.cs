using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using HotspotService;

/// <summary>Starts the program's window the way the program does, against a stand-in it hosts, and pumps the
/// window's messages while it waits. Message boxes are closed as they open and their texts kept.</summary>
internal sealed class WindowTestSupport : IDisposable
{
    public const string Address = "http://127.0.0.1:18731/IxledorWCF";

    public readonly List<string> Messages = new List<string>();
    public readonly string DataFile = ServiceClientTests.WriteDataFile();
    public ServiceHost Host;
    public AppController Controller;
    private readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer { Interval = 100 };

    public WindowTestSupport(bool serviceUp)
    {
        dialogCloser.Tick += delegate { CloseMessageBoxes(); };
        dialogCloser.Start();
        if (serviceUp)
            StartService();
        Controller = new AppController(true);
    }

    public MainForm Form { get { return AppController.MainWindow; } }

    public void StartService()
    {
        Host = HotspotServiceStandIn.Host(Address, DataFile);
    }

    public T Get<T>(string field)
    {
        return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
    }

    public string State { get { return typeof(MainForm).GetField("currentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form).ToString(); } }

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
        foreach (Form open in new List<Form>(Application.OpenForms.Cast()))
        {
            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(open));
                open.Close();
            }
        }
    }

    public void Dispose()
    {
        Controller.Exit();
        dialogCloser.Stop();
        Form.Dispose();
        if (Host != null)
            Host.Close();
    }
}

internal static class FormCollectionExtensions
{
    public static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form form in forms)
            yield return form;
    }
}
