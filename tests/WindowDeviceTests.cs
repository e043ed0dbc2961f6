using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.UiElements;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, never in parallel with each other.
/// </summary>
[Collection("Window")]
public class WindowDeviceTests
{
    private static string[] Names(ListPanel panel)
    {
        return panel.Controls.Cast<Control>().Select(tile => tile.Text).ToArray();
    }

    private static ClientTile Tile(WindowTestSupport window, string name)
    {
        return window.Get<ListPanel>("clientPanel").Controls.Cast<ClientTile>().Concat(window.Get<ListPanel>("accessPanel").Controls.Cast<ClientTile>()).Single(t => t.Text == name);
    }

    private static string Detail(ClientTile tile)
    {
        return tile.Controls.OfType<Label>().First().Text;
    }

    private static void ClickMenu(ClientTile tile, string item)
    {
        // Matches on the start of the text, so an item is found whatever follows its name.
        tile.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(item)).PerformClick();
    }

    [Fact]
    public void ListsFollowTheDevicesOfEachPoll()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            window.Click("actionButton");
            Assert.True(window.WaitFor(() => window.State == "Enabled"), window.State);
            ListPanel sharing = window.Get<ListPanel>("clientPanel");
            ListPanel past = window.Get<ListPanel>("accessPanel");
            // Data has dev1 Connected and dev2 Disconnected, so each shows in a different panel.
            Assert.Equal(new[] { "dev1" }, Names(sharing));
            Assert.Equal(new[] { "dev2" }, Names(past));
            // Only the connected dev1 is counted.
            Assert.Equal(1, window.Form.GetClientCount());

            File.WriteAllText(window.DataFile, ServiceClientTests.Data
                .Replace("hostname='dev1' state='Connected'", "hostname='dev1' state='Disconnected'")
                .Replace("<device mac='AA-00-00-00-00-02' ip='127.0.0.22' hostname='dev2' state='Disconnected' local='false'/>",
                    "<device mac='AA-00-00-00-00-03' ip='127.0.0.23' hostname='dev3' state='Connected'/><device mac='AA-00-00-00-00-04' ip='127.0.0.24' hostname='dev4' state='Connected'/>"));
            Assert.True(window.WaitFor(() => Names(sharing).Length == 2), string.Join(",", Names(sharing)));
            Assert.Equal(new[] { "dev3", "dev4" }, Names(sharing));
            Assert.Equal(new[] { "dev1" }, Names(past));
            Assert.Equal(2, window.Form.GetClientCount());
            Assert.Contains("(2 devices)", window.Get<Label>("statusLabel").Text);

            File.WriteAllText(window.DataFile, File.ReadAllText(window.DataFile).Replace("<device mac='AA-00-00-00-00-03' ip='127.0.0.23' hostname='dev3' state='Connected'/>", string.Empty));
            Assert.True(window.WaitFor(() => Names(sharing).Length == 1 && Names(sharing)[0] == "dev4"), string.Join(",", Names(sharing)));
            // The condition never holds, so this only lets a few more polls pass. It checks that
            // dev3 does not come back.
            window.WaitFor(() => false, 6);
            Assert.Equal(new[] { "dev4" }, Names(sharing));

            // Every device is now disconnected, so the sharing panel must empty and both devices
            // move to the past list.
            File.WriteAllText(window.DataFile, ServiceClientTests.Data.Replace("state='Connected'", "state='Disconnected'"));
            window.Get<PageNavigator>("tabControl").SelectedIndex = 1;
            Assert.True(window.WaitFor(() => sharing.Controls.Count == 0));
            Assert.True(window.Get<Label>("emptyLabel").Visible);
            Assert.Equal(new[] { "dev1", "dev2" }, Names(past));
            Assert.Equal(0, window.Form.GetClientCount());
        }
    }

    [Fact]
    public void TileMenuSetsRightsRenamesAndForgetsADevice()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            window.Get<PageNavigator>("tabControl").SelectedIndex = 1;
            ClientTile dev1 = Tile(window, "dev1");
            ClickMenu(dev1, "Internet access");
            // GetClients keeps the order of the data file, so index 0 is dev1 and index 1 is dev2.
            Assert.False(window.Service.GetClients()[0].accessRights.Internet);
            Assert.Contains("Internet: no", Detail(dev1));
            ClickMenu(dev1, "Access to this computer");
            Assert.False(window.Service.GetClients()[0].accessRights.Local);
            Assert.Contains("Local: no", Detail(dev1));

            ClickMenu(dev1, "Rename");
            TextBox rename = dev1.Controls.OfType<TextBox>().Single();
            rename.Text = "Living room TV";
            // Leaving the text box is what commits the new name.
            WindowTestSupport.Raise(rename, "OnLeave", EventArgs.Empty);
            Assert.Equal("Living room TV", window.Service.GetClients()[0].displayName);
            Assert.Equal("Living room TV", dev1.Text);

            ClickMenu(Tile(window, "dev2"), "Forget");
            Assert.Equal(IxledorNOWClientState.Removed, window.Service.GetClients()[1].state);
            Assert.Empty(window.Get<ListPanel>("accessPanel").Controls);
            window.WaitFor(() => false, 6);
            Assert.Empty(window.Get<ListPanel>("accessPanel").Controls);
        }
    }

    [Fact]
    public void DefaultAccessIsLockedInFreeModeAndItsButtonsOpenTheirPages()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            window.Get<PageNavigator>("tabControl").SelectedIndex = 1;
            Assert.False(window.Get<CheckBox>("internetCheckBox").Enabled);
            Assert.False(window.Get<CheckBox>("localAccessCheckBox").Enabled);
            Assert.True(window.Get<CheckBox>("internetCheckBox").Checked);
            PictureButton upgrade = window.Get<PictureButton>("upgradeButton");
            Assert.True(upgrade.Visible);
            Assert.True(window.Get<PictureButton>("helpButton").Visible);

            WindowTestSupport.Raise(upgrade, "OnClick", EventArgs.Empty);
            Assert.True(window.WaitFor(() => window.Messages.Count > 0));
            Assert.Contains("https://www.localhost/upgrade", window.Messages[0]);
        }
    }

    [Fact]
    public void ServicesFoundOnADeviceShowOnItsTileAndInTheLog()
    {
        // Listens on dev1's address from Data, port 8080, which the scan reports as "Web
        // (alternate)".
        TcpListener web = new TcpListener(IPAddress.Parse("127.0.0.21"), 8080);
        web.Start();
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            ClientTile dev1 = Tile(window, "dev1");
            ClientManager log = window.Get<ClientManager>("clientManager");
            Assert.True(window.WaitFor(() => Detail(dev1).Contains("Web (alternate)")), Detail(dev1));
            Assert.Contains("dev1 (127.0.0.21): Web (alternate)", log.Controls[0].Text);

            web.Stop();
            // Scans again after the listener stops, so the service must drop from the tile and the
            // log.
            window.Form.ScanClientsForServices();
            Assert.True(window.WaitFor(() => !Detail(dev1).Contains("Web (alternate)")), Detail(dev1));
            Assert.Contains("no services", log.Controls[0].Text);
        }
    }
}
