/*
 * Drives the main window's tray menu, About box, licence form, news list and settings export
 * through reflection on private fields and protected On... methods, the way a user would trigger
 * them. Each test builds a window against a locally hosted service, waits for it to load, then
 * clicks or raises events and pumps messages until the expected state appears. Message boxes are
 * closed as they open and their texts are kept in window.Messages, and other modal dialogs are
 * answered by window.OnDialog. The Window collection makes xUnit run these tests one at a time
 * rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.UiElements;
using Xunit;

[Collection("Window")]
public class WindowMenuTests
{
    /// <summary>
    /// Single throws unless exactly one context menu item has this text, so a renamed or duplicated
    /// entry fails the test here rather than clicking the wrong item.
    /// </summary>
    private static void ClickMenu(WindowTestSupport window, string text)
    {
        window.Controller.GetContextMenu().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
    }

    [Fact]
    public void TrayShowsTheStatusAndTheWindowHidesShowsAndExits()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            NotifyIcon tray = WindowTestSupport.Field<NotifyIcon>(window.Controller, "trayIcon");
            Assert.Same(window.Form.TrayContextMenu, tray.ContextMenuStrip);
            // The tooltip is built from the state the hosted service reports, so this text depends
            // on the test data file.
            Assert.Equal("Back end: Wi-Fi Sharing is off, internet, 1 devices", tray.Text);

            // Minimize hides the form instead of minimizing it, which is why Visible turns false.
            WindowTestSupport.Raise(window.Get<PictureButton>("minimizeButton"), "OnClick", EventArgs.Empty);
            Assert.False(window.Form.Visible);
            ClickMenu(window, Branding.Menu_ShowWindow);
            Assert.True(window.WaitFor(() => window.Form.Visible));
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // On showing, the window is placed against the bottom-right corner of the primary
            // screen's working area.
            Assert.Equal(area.Right, window.Form.Right);
            Assert.Equal(area.Bottom, window.Form.Bottom);
            // Closing only hides the window; the form stays undisposed so the tray can show it
            // again.
            window.Form.Close();
            Assert.False(window.Form.Visible);
            Assert.False(window.Form.IsDisposed);

            ClickMenu(window, Branding.Menu_Exit);
            Assert.False(MainForm.isRunning);
            IxledorWCFClient client = window.Get<IxledorWCFClient>("serviceClient");
            // The service client's shutdown is asynchronous, so this waits up to 15 s and reports
            // the last state if it never reaches Closed.
            Assert.True(window.WaitFor(() => client.State == CommunicationState.Closed, 15), client.State.ToString());
        }
    }

    [Fact]
    public void AboutShowsTheNameAndWebsiteAndShowsTheAddressWhereItCannotOpen()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            ClickMenu(window, Branding.Menu_About);
            // Application.OpenForms covers the whole process, so the About box must be closed at
            // the end or a later Single would find two.
            AboutForm about = Application.OpenForms.OfType<AboutForm>().Single();
            Assert.StartsWith("Back end", WindowTestSupport.Field<Label>(about, "nameLabel").Text);
            LinkLabel link = WindowTestSupport.Field<LinkLabel>(about, "websiteLink");
            Assert.Contains("www", link.Text);
            Assert.Contains("localhost", link.Text);
            // The website link cannot open a browser here, so the window falls back to a message
            // box ending with the link's text.
            WindowTestSupport.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.True(window.WaitFor(() => window.Messages.Count > 0));
            Assert.EndsWith(link.Text, window.Messages[0]);
            about.Close();
        }
    }

    [Fact]
    public void LicenceIsRefusedByTheServerAndStaysFree()
    {
        using (WindowTestSupport window = new WindowTestSupport(true))
        {
            window.WaitUntilLoaded();
            ClickMenu(window, Branding.Menu_License);
            LicenseForm licence = Application.OpenForms.OfType<LicenseForm>().Single();
            TextBox key = WindowTestSupport.Field<TextBox>(licence, "ApplicationRegistrationKey");
            TextBox name = WindowTestSupport.Field<TextBox>(licence, "ApplicationRegistrationName");
            Label notice = WindowTestSupport.Field<Label>(licence, "NoticeMessage");
            Assert.Equal(string.Empty, key.Text);

            // Setting the key validates it at once: the server refuses it and the notice turns red
            // with the refusal text.
            key.Text = "ABCD-1234";
            Assert.Equal(System.Drawing.Color.Red, notice.ForeColor);
            Assert.Equal(LicenseServer.LicenseServerClient.RefusedMessage, notice.Text);
            // With a refused key, OK leaves the form open, while Cancel hides it and clears the
            // key.
            WindowTestSupport.Field<Button>(licence, "ButtonOK").PerformClick();
            Assert.True(licence.Visible);
            WindowTestSupport.Field<Button>(licence, "ButtonCancel").PerformClick();
            Assert.False(licence.Visible);
            Assert.Equal(string.Empty, key.Text);

            // Cancel only hid the form, so it can be shown again without being rebuilt.
            licence.Show();
            // The registration dialog's first two text boxes take the name and then the key, as
            // the assertions below confirm; setting DialogResult closes the modal dialog.
            window.OnDialog = dialog =>
            {
                TextBox[] boxes = dialog.Controls[0].Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "Jo Doe";
                boxes[1].Text = "WXYZ-9876";
                dialog.DialogResult = DialogResult.OK;
            };
            WindowTestSupport.Field<Button>(licence, "ButtonRegistration").PerformClick();
            Assert.Equal("WXYZ-9876", key.Text);
            Assert.Equal("Jo Doe", name.Text);
            Assert.Equal(System.Drawing.Color.Red, notice.ForeColor);

            // An empty key with OK shows a message, hides the form and leaves the automatic
            // interface marked as free.
            key.Text = string.Empty;
            WindowTestSupport.Field<Button>(licence, "ButtonOK").PerformClick();
            Assert.True(window.WaitFor(() => window.Messages.Count > 0));
            Assert.False(licence.Visible);
            Assert.Equal("Automatic (Free)", window.Get<FlatComboBox>("interfaceCombo").Items.Cast<object>().Select(i => i.ToString()).First(i => i.StartsWith("Automatic")));
        }
    }

    [Fact]
    public void NewsFromTheCacheShowsThreeItemsThatOpenAndCanBeRemoved()
    {
        // The cache is written before the window starts so that the window loads the news from it.
        string cache = Path.Combine(Directories.Cache, "cachedNewsLDW.xml");
        List<ListDataWrapper> news = new List<ListDataWrapper>();
        for (int i = 1; i <= 4; i++)
            news.Add(new ListDataWrapper { name = "News " + i, data = new ListDataWrapper { name = "Message " + i, data = "https://news.localhost/" + i } });
        // An extra entry with this fixed name is put first; the list below shows that it is not
        // displayed.
        news.Insert(0, new ListDataWrapper { name = "I_Am_None_89510cb8161f46acb516d54e5315330" + "9.0", data = "https://news.localhost/advisory" });
        using (StreamWriter writer = new StreamWriter(cache))
            new XmlSerializer(typeof(List<ListDataWrapper>)).Serialize(writer, news);
        // Recorded so the test can show that the window rewrites the cache after loading it.
        DateTime written = File.GetLastWriteTimeUtc(cache);
        try
        {
            using (WindowTestSupport window = new WindowTestSupport(true))
            {
                window.WaitUntilLoaded();
                ListView list = window.Get<ListView>("bannerList");
                Assert.True(window.WaitFor(() => list.Items.Count > 0));
                // Of the four news entries only the first three are shown, and the tooltip comes
                // from the inner wrapper's name.
                Assert.Equal(new[] { "News 1", "News 2", "News 3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Message 1", list.Items[0].ToolTipText);
                Assert.True(list.Visible);
                Assert.True(File.GetLastWriteTimeUtc(cache) > written);

                ContextMenuStrip menu = window.Get<ContextMenuStrip>("newsMenu");
                System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
                WindowTestSupport.Raise(menu, "OnOpening", opening);
                // With nothing selected, the news menu refuses to open.
                Assert.True(opening.Cancel);

                list.Items[1].Selected = true;
                // Activating the second item produces a message containing its address.
                WindowTestSupport.Raise(list, "OnItemActivate", EventArgs.Empty);
                Assert.True(window.WaitFor(() => window.Messages.Count > 0));
                Assert.Contains("https://news.localhost/2", window.Messages[0]);
                opening = new System.ComponentModel.CancelEventArgs();
                WindowTestSupport.Raise(menu, "OnOpening", opening);
                Assert.False(opening.Cancel);
                // Remove deletes only the selected item, leaving the first and third.
                window.Get<ToolStripMenuItem>("removeNewsItemMenuItem").PerformClick();
                Assert.Equal(new[] { "News 1", "News 3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
        finally
        {
            // Runs even when an assertion fails, so a stale cache cannot affect later runs.
            File.Delete(cache);
        }
    }

    [Fact]
    public void ExportListsRemovableDrivesAndReportsWhatItCannotCopy()
    {
        // The folder the export creates under the root drive, built from the same string table the
        // program uses.
        string folder = "/" + StringTable.Get(-121975566);
        try
        {
            using (WindowTestSupport window = new WindowTestSupport(true))
            {
                window.WaitUntilLoaded();
                ToolStripMenuItem drives = window.Get<ToolStripMenuItem>("exportMenuItem");
                MainForm.LoadRemovableDrives(drives);
                // With no removable drives present, the drop-down holds only the no-drives item.
                Assert.Equal(new[] { Branding.Constants.IxledorNOWNoDrives }, drives.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // Any dialog the export opens is accepted with OK.
                window.OnDialog = dialog => dialog.DialogResult = DialogResult.OK;
                MainForm.ExportSettingsToDrive(new DriveInfo("/"), window.Form.GetSettings());
                Assert.True(window.WaitFor(() => window.Messages.Count > 0));
                // The export reports its result in a message box, and the folder exists
                // afterwards.
                Assert.StartsWith(StringTable.Get(-121975315), window.Messages[0]);
                Assert.True(Directory.Exists(folder));
            }
        }
        finally
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder);
        }
    }
}
