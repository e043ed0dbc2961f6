using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.UiElements;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Every class in the "Window" collection is run one at a time by xUnit. These tests share the
/// machine-wide registry, the news cache file and the open forms list, so running them side by side
/// would mix their results.
/// </summary>
[Collection("Window")]
public class WindowHotspotTests
{
    [Fact]
    public void ActionButtonStartsUpdatesAndStopsTheHotspot()
    {
        // Passing true starts the service together with the window. Passing false leaves it down
        // until StartService is called, as WindowStartTests shows.
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            // Each test waits for the load first, so the boxes already hold the service state
            // before any of them are changed.
            window.WaitUntilLoaded();
            Button action = window.Get<Button>("actionButton");
            window.Click("actionButton");
            // The window state is the failure message, so a timeout reports the state that was
            // reached.
            Assert.True(window.WaitFor(() => window.State == "Enabled"), window.State);
            Assert.Equal("BackEnd-TestNet", window.Service.GetState().data.ssid);
            Assert.StartsWith("BackEnd-TestNet", window.Get<Label>("statusLabel").Text);
            ToolTip toolTip = window.Get<ToolTip>("toolTip");
            Assert.True(window.WaitFor(() => toolTip.GetToolTip(window.Get<Control>("connectionIcon")) == Branding.Constants.IxledorConnectionStatusOnline));
            Assert.Equal(Branding.Button_LaunchForm_Active, action.Text);

            // Editing the SSID while the hotspot runs switches the state to "Update" at once. The
            // next click then applies the new name instead of stopping.
            window.Get<ExtensionedTextBox>("ssidBox").Text = "BackEnd-TestNet2";
            Assert.Equal("Update", window.State);
            window.Click("actionButton");
            // Both the window state and the service status are checked, so the SSID assertion
            // below reads the service only once it is running again.
            Assert.True(window.WaitFor(() => window.State == "Enabled" && window.Service.GetStatus() == IxledorNOWStatus.Enabled), window.State);
            Assert.Equal("BackEnd-TestNet2", window.Service.GetState().data.ssid);

            window.Click("actionButton");
            Assert.True(window.WaitFor(() => window.State == "Disabled"), window.State);
            Assert.Equal(IxledorNOWStatus.Disabled, window.Service.GetStatus());
            // No dialog may appear anywhere in the start, update and stop sequence.
            Assert.Empty(window.Messages);
        }
    }

    [Fact]
    public void StartRefusedByTheServiceIsReportedOnce()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            // Dropping "AP:WPA2" from the adapter's modes makes the service refuse the start.
            File.WriteAllText(window.DataFile, ServiceClientTests.Data.Replace("modes='AP:WPA2 AP:NONE", "modes='AP:NONE"));
            window.Click("actionButton");
            Assert.True(window.WaitFor(() => window.Messages.Count > 0), window.State);
            // This condition never holds, so the wait runs for the whole 11. Any repeated report
            // would arrive before the count is checked.
            window.WaitFor(() => false, 11);
            Assert.Single(window.Messages);
            Assert.Contains("Test Adapter does not support this mode", window.Messages[0]);
            Assert.Equal("Disabled", window.State);
        }
    }

    [Fact]
    public void NetworkNameAndPasswordRulesShowTheirErrors()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            ExtensionedTextBox ssid = window.Get<ExtensionedTextBox>("ssidBox");
            ExtensionedTextBox password = window.Get<ExtensionedTextBox>("passwordBox");
            Func<string> ssidError = () => window.Get<Label>("ssidErrorLabel").Text;
            Func<string> passwordError = () => window.Get<Label>("dataLabel").Text;

            // "BackEnd-" has 8 characters, so adding 25 gives 33, which is one over the 32 limit.
            ssid.Text = "BackEnd-" + new string('n', 25);
            Assert.Equal(Branding.Constants.ManagementConsoleNetworkNameOver32, ssidError());
            Assert.True(window.Get<ErrorBox>("errorBox").Visible);
            // The non-ASCII character is named in the error text.
            ssid.Text = "BackEnd-caf\u00e9";
            Assert.Equal("'\u00e9' not allowed", ssidError());
            ssid.Text = "BackEnd-Cafe Net";
            Assert.Equal(string.Empty, ssidError());
            Assert.False(window.Get<ErrorBox>("errorBox").Visible);

            // In WPA2 mode an empty password, 5 characters and 64 characters are all rejected,
            // while "long-enough" at 11 characters passes.
            password.Text = string.Empty;
            Assert.Equal("Password Empty", passwordError());
            password.Text = "short";
            Assert.Equal("Password Invalid", passwordError());
            Assert.True(window.Get<ErrorBox>("passwordErrorBox").Visible);
            password.Text = new string('p', 64);
            Assert.Equal("Password Invalid", passwordError());
            // The tab is repeated verbatim inside the message.
            password.Text = "tab\there-ok";
            Assert.Equal("Invalid char.\t not allowed", passwordError());
            password.Text = "long-enough";
            Assert.Equal(string.Empty, passwordError());

            // In Ad hoc mode the rules change. 4 characters is too short, 12 is reported by its
            // length, and 10 passes.
            window.Choose("modeCombo", "Ad hoc");
            password.Text = "xyz12";
            Assert.Equal("Password Invalid", passwordError());
            password.Text = "abcd";
            Assert.Equal("Password Too Short", passwordError());
            password.Text = "0123456789ab";
            Assert.Equal("password of invalid length 12", passwordError());
            password.Text = "0123456789";
            Assert.Equal(string.Empty, passwordError());

            // The click still reaches the service even with a short password, and the service's
            // own message is shown while it stays Disabled.
            window.Choose("modeCombo", "Access point - WPA2");
            password.Text = "short";
            window.Click("actionButton");
            Assert.True(window.WaitFor(() => window.Messages.Count > 0));
            Assert.Contains("Password is too short.", window.Messages[0]);
            Assert.Equal(IxledorNOWStatus.Disabled, window.Service.GetStatus());
            Assert.True(window.Service.GetLastResult().res);
        }
    }

    [Fact]
    public void DeviceRulesShowTheirErrorsAndWarnings()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            Func<string> interfaceLabel = () => window.Get<Label>("headerLabel").Text;

            // Each uplink in the test data gives a different header text and error box.
            window.Choose("interfaceCombo", "Automatic");
            Assert.Equal("Device Locked", interfaceLabel());
            Assert.True(window.Get<ErrorBox>("clientErrorBox").Visible);
            window.Choose("interfaceCombo", "Virtual Uplink");
            Assert.Equal("Device Locked", interfaceLabel());
            window.Choose("interfaceCombo", "Offline Uplink");
            Assert.Equal("Info", interfaceLabel());
            Assert.True(window.Get<ErrorBox>("interfaceAddressErrorBox").Visible);
            window.Choose("interfaceCombo", "Slow Uplink");
            Assert.Equal("Warning", interfaceLabel());
            window.Choose("interfaceCombo", "Adapter Uplink");
            Assert.Equal(string.Empty, interfaceLabel());
            // The same uplink that passes for access point mode gives an error in hosted network
            // mode, so the header depends on both combos.
            window.Choose("modeCombo", "Hosted network");
            Assert.Equal("Device Error", interfaceLabel());
            window.Choose("interfaceCombo", "Test Uplink");
            Assert.Equal(string.Empty, interfaceLabel());
            Assert.False(window.Get<ErrorBox>("clientErrorBox").Visible);

            window.Choose("adapterCombo", "Unplugged Adapter");
            Assert.Equal("Priming", window.Get<Label>("footerLabel").Text);
            Assert.True(window.Get<ErrorBox>("profileErrorBox").Visible);
        }
    }

    [Fact]
    public void SettingsButtonShowsTheSelectedInterfacesSettings()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            // The settings row shows for Test Uplink and hides for Slow Uplink.
            Assert.True(window.Get<FlowLayoutPanel>("interfaceSettingsFlow").Visible);
            window.Click("interfaceSettingsButton");
            // Single fails if the settings form did not open, or opened twice.
            Form settings = Application.OpenForms.Cast<Form>().Single(f => f is ClientSettingsForm);
            ListView list = settings.Controls.OfType<ListView>().Single();
            Assert.Equal("DNS", list.Items[0].Text);
            Assert.Equal("automatic", list.Items[0].SubItems[1].Text);
            settings.Close();
            window.Choose("interfaceCombo", "Slow Uplink");
            Assert.False(window.Get<FlowLayoutPanel>("interfaceSettingsFlow").Visible);
        }
    }

    [Fact]
    public void CloneFillsTheChosenNetworkOrReportsThatThereIsNone()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            // The handler runs on every dialog shown from here on. The data lists CoffeeShop
            // before Office, so index 1 picks Office, which is filled in as "BackEnd-Office".
            window.OnDialog = dialog =>
            {
                ComboBox choices = dialog.Controls[0].Controls.OfType<ComboBox>().Single();
                choices.SelectedIndex = 1;
                dialog.DialogResult = DialogResult.OK;
            };
            ToolStripItem clone = window.Controller.GetContextMenu().Items.Cast<ToolStripItem>().Single(i => i.Text == Branding.Menu_Clone);
            clone.PerformClick();
            Assert.True(window.WaitFor(() => window.Get<ExtensionedTextBox>("ssidBox").Text == "BackEnd-Office"));
            Assert.Equal("office-wifi-9", window.Get<ExtensionedTextBox>("passwordBox").Text);

            // Removing both network entries leaves nothing to clone.
            File.WriteAllText(window.DataFile, ServiceClientTests.Data.Replace("<network ssid='CoffeeShop' password='latte-2026'/><network ssid='Office' password='office-wifi-9'/>", string.Empty));
            clone.PerformClick();
            Assert.True(window.WaitFor(() => window.Messages.Count > 0));
            Assert.Contains("found no Wi-Fi network to clone", window.Messages[0]);
        }
    }

    [Fact]
    public void WpsAndResetMenuItemsReachTheirStandInsWhileTheHotspotRuns()
    {
        using (ConsoleCapture console = new ConsoleCapture())
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            // The network menu item stays hidden until the hotspot runs, and then it carries the
            // SSID.
            ToolStripMenuItem network = window.Get<ToolStripMenuItem>("networkMenuItem");
            Assert.False(network.Visible);
            window.Click("actionButton");
            Assert.True(window.WaitFor(() => window.State == "Enabled"), window.State);
            Assert.Equal("BackEnd-TestNet", network.Text);

            // The PIN is the one the user types: the device's own.
            string pin = "12345678";
            // The lambda captures pin itself, so reassigning it below changes what the next dialog
            // receives.
            window.OnDialog = dialog =>
            {
                dialog.Controls[0].Controls.OfType<TextBox>().Single().Text = pin;
                dialog.DialogResult = DialogResult.OK;
            };
            window.Get<ToolStripMenuItem>("wpsPinMenuItem").PerformClick();
            Assert.True(window.WaitFor(() => console.ToString().Contains(Branding.Constants.Dot11WPSStartResult + "False")), console.ToString());
            // After the second PIN and the push-button item, the console must show a True result
            // and the registrar start.
            pin = "86420976";
            window.Get<ToolStripMenuItem>("wpsPinMenuItem").PerformClick();
            window.Get<ToolStripMenuItem>("wpsPushButtonMenuItem").PerformClick();
            Assert.True(window.WaitFor(() => console.ToString().Contains(Branding.Constants.Dot11WPSStartResult + "True")), console.ToString());
            Assert.True(window.WaitFor(() => console.ToString().Contains("WPS Ext. Registrar Started: True")));

            // Do-not-track and local access are set first, so the factory reset has something to
            // clear.
            window.Form.SetDoNotTrack(true);
            window.Service.SetClientAccessLocal(window.Service.GetClients()[0], true);
            window.Get<ToolStripMenuItem>("factoryResetMenuItem").PerformClick();
            Assert.True(window.WaitFor(() => !window.Service.GetDoNotTrack()));
            Assert.True(window.WaitFor(() => !window.Service.GetClients()[0].accessRights.Local));
        }
    }

    [Fact]
    public void ServiceOptionsReachTheServiceAndComeBack()
    {
        using (ConsoleCapture console = new ConsoleCapture())
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            MainForm form = window.Form;
            // Each setter reaches the service before it returns, since the service is read back
            // without waiting.
            form.SetDoNotTrack(true);
            Assert.True(window.Service.GetDoNotTrack());
            Assert.True(form.GetDoNotTrack());
            form.SetNxDomainHandling(NxDomainState.ON);
            Assert.Equal(NxDomainState.ON, window.Service.GetNxDomainHandling());
            Assert.Equal(NxDomainState.ON, form.GetNxDomainHandling());
            form.SetUseUPnPServer(true);
            Assert.True(window.Service.GetUPnPServer());
            Assert.True(form.GetUseUPnPServer());
            form.SetUPnPForwarding(true);
            Assert.True(window.Service.GetUPnPForwarding());
            Assert.True(form.GetUPnPForwarding());

            // With false only the default changes, and the existing client keeps Internet. With
            // true the rights are applied to existing clients too.
            form.SetDefaultClientAccessRights(new ClientAccessRights { Internet = false, Local = true }, false);
            Assert.False(form.GetDefaultClientAccessRights().Internet);
            Assert.True(window.Service.GetClients()[0].accessRights.Internet);
            form.SetDefaultClientAccessRights(new ClientAccessRights { Internet = false, Local = false }, true);
            Assert.False(window.Service.GetClients()[0].accessRights.Internet);

            // Selecting index 2 must log the click on the Log tab.
            window.Get<PageNavigator>("tabControl").SelectedIndex = 2;
            Assert.True(window.WaitFor(() => console.ToString().Contains("UI event: Tabs / Clicked / Log")));
        }
    }

    [Fact]
    public void StartupChecksWarnOfAnOldInstall()
    {
        // These keys sit under LocalMachine, so the test has to run elevated.
        const string service = @"SYSTEM\CurrentControlSet\Services\CnWiredSvc";
        const string uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service))
            key.SetValue("ImagePath", @"C:\Program Files\Ixledor v8\service.exe");
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(uninstall))
            key.SetValue("OldInstallLocation", @"C:\Program Files\Ixledor");
        try
        {
            using (WindowTestSupport window = new WindowTestSupport(true))
            {
                window.WaitUntilLoaded();
                // Two messages are expected, and the old-install warning is the second.
                Assert.True(2 == window.Messages.Count, string.Join(" | ", window.Messages));
                Assert.Contains("Ixledor v8 or prior", window.Messages[1]);
            }
        }
        finally
        {
            // The service key belongs to the test and is removed whole. Uninstall is shared by
            // installed programs, so only the added value is deleted.
            Registry.LocalMachine.DeleteSubKeyTree(service);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(uninstall))
                key.DeleteValue("OldInstallLocation");
        }
    }
}
