/*
 * Checks the window's first load: with the service up, the boxes fill with its settings; with it
 * down, the window offers a retry and recovers once the service starts.
 */
using System.Windows.Forms;
using Ixledor.UiElements;
using Xunit;

[Collection("Window")]
public class WindowStartTests
{
    [Fact]
    public void WindowLoadsTheServiceStateIntoItsBoxes()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            ExtensionedTextBox ssid = window.Get<ExtensionedTextBox>("ssidBox");
            // No WaitUntilLoaded here; once the SSID arrives, the other boxes are already filled.
            Assert.True(window.WaitFor(() => ssid.Text == "BackEnd-TestNet"), ssid.Text);
            Assert.Equal("test-pass-1", window.Get<ExtensionedTextBox>("passwordBox").Text);
            Assert.Equal("Test Adapter", window.Get<FlatComboBox>("adapterCombo").Text);
            Assert.Equal("Test Uplink", window.Get<FlatComboBox>("interfaceCombo").Text);
            Assert.Equal(4, window.Get<FlatComboBox>("modeCombo").Items.Count);
            Assert.True(window.WaitFor(() => window.State == "Disabled"), window.State);
            Assert.Equal(Branding.Button_LaunchForm_Start, window.Get<Button>("actionButton").Text);
            Assert.Empty(window.Messages);
        }
    }

    [Fact]
    public void WindowShowsTheServiceDownAndRecoversWhenTheServiceStarts()
    {
        using (WindowTestSupport window = new WindowTestSupport(false))
        {
            Assert.True(window.WaitFor(() => window.State == "ServiceDown"), window.State);
            Assert.Equal(Branding.Button_LaunchForm_Retry, window.Get<Button>("actionButton").Text);
            window.StartService();
            // The longer wait allows for the window's polling interval before it notices the
            // service.
            Assert.True(window.WaitFor(() => window.State == "Disabled", 40), window.State);
        }
    }
}
