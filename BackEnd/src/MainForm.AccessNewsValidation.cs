/*
 * Maps service status onto connection states, shows or hides the settings controls, wraps the
 * service calls that read and change guest access rights, fetches and caches news banners, and
 * validates the network settings form. Banner data moves from FetchBanners to a worker thread
 * running DownloadBanners. That thread parses the XML, or falls back to LoadCachedBanners, and
 * queues ShowBanners on the UI thread with BeginInvoke; ShowBanners then fills the list and
 * rewrites the cache. ValidateAll runs the five field validators in a fixed order, and each
 * validator updates its own labels and error boxes. The two access handlers change the default
 * rights through the service, push the new value into every client tile, and then resync their
 * check box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Ixledor;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.ui;
using Ixledor.UiElements;

using log4net;

internal sealed partial class MainForm : Form
{
    /// <summary>
    /// When the form is offline, the reported status is ignored: the state becomes Initializing if
    /// IsWorking reports true, otherwise ServiceDown. When online, each listed status requests the
    /// state of the same name, and any status value not listed in the switch leaves the state
    /// unchanged.
    /// </summary>
    private void ApplyServiceStatus(IxledorNOWStatus status)
    {
        if (!this.isOnline)
        {
            if (IsWorking())
            {
                this.RequestState(ConnectionState.Initializing);
                return;
            }
            this.RequestState(ConnectionState.ServiceDown);
            return;
        }
        switch (status)
        {
            case IxledorNOWStatus.Starting:
                this.RequestState(ConnectionState.Starting);
                break;
            case IxledorNOWStatus.Enabled:
                // Enabled is not requested while the current state is Update, so an Enabled report
                // during an update leaves the Update state in place.
                if (this.GetState() != ConnectionState.Update)
                {
                    this.RequestState(ConnectionState.Enabled);
                }
                break;
            case IxledorNOWStatus.Stopping:
                this.RequestState(ConnectionState.Stopping);
                break;
            case IxledorNOWStatus.Disabled:
                this.RequestState(ConnectionState.Disabled);
                break;
            case IxledorNOWStatus.Restarting:
                this.RequestState(ConnectionState.Restarting);
                break;
            case IxledorNOWStatus.Paused:
                this.RequestState(ConnectionState.Paused);
                break;
        }
    }
    /// <summary>
    /// Password controls are shown by default and hidden only when a valid mode with Open
    /// encryption is selected. Every failed check throws into the empty catch, which leaves
    /// enableEncrypt true, so a missing or malformed mode selection shows the password controls.
    /// </summary>
    private void UpdatePasswordVisibility()
    {
        bool enableEncrypt = true;

        try
        {
            // This return leaves the method entirely, so a disabled password box keeps whatever
            // visibility it already had.
            if (!this.passwordBox.Enabled)
            {
                return;
            }

            string ssid = this.passwordBox.Text;

            // The null test and the type test are combined, so an empty selection or an item that
            // is not a ListDataWrapper both raise the same exception.
            if (this.modeCombo.SelectedItem == null || !(this.modeCombo.SelectedItem is ListDataWrapper))
            {
                throw new Exception("No mode selected.");
            }
            ListDataWrapper selLDW = (ListDataWrapper)this.modeCombo.SelectedItem;
            if (selLDW == null)
            {
                throw new Exception("No mode selected.");
            }
            if (!(selLDW.data is IxledorMode))
            {
                throw new Exception("Invalid mode, please select another mode.");
            }
            IxledorMode mode = (IxledorMode)selLDW.data;
            // Only Open hides the password; any other encryption value keeps enableEncrypt true.
            if (mode.enc == IxledorAPEncrypt.Open)
            {
                enableEncrypt = false;
            }
        }
        catch (Exception)
        {
        }

        if (enableEncrypt)
        {
            this.passwordLabel.Visible = true;
            this.passwordBox.Visible = true;
            this.passwordFlow.Visible = true;
        }
        else
        {
            this.passwordLabel.Visible = false;
            this.passwordBox.Visible = false;
            this.passwordFlow.Visible = false;
        }
    }
    private void ShowAdapterControls()
    {
        this.adapterLabel.Visible = true;
        this.adapterCombo.Visible = true;
    }
    private void ShowInterfaceControls()
    {
        Console.WriteLine("Service disable or enable");
        this.interfaceLabel.Visible = true;
        this.interfaceCombo.Visible = true;
    }
    /// <summary>
    /// Password visibility is evaluated last, after the interface, adapter and mode controls have
    /// been made visible.
    /// </summary>
    internal void ShowSettingsControls()
    {
        this.ShowInterfaceControls();
        this.ShowAdapterControls();
        this.ShowModeControls();
        this.UpdatePasswordVisibility();
    }
    /// <summary>
    /// Static entry point that acts on the current activeInstance; when there is none, the call
    /// does nothing.
    /// </summary>
    internal static void RequestClientReset()
    {
        if (activeInstance != null)
        {
            activeInstance.BeginResetClients();
        }
    }
    private void BeginResetClients()
    {
        // BeginInvoke needs a handle, so calls before the handle exists are dropped.
        if (this.IsHandleCreated)
        {
            // BeginInvoke queues ResetClientPanels on the form's UI thread and returns at once, so
            // the caller never touches the client panels directly.
            this.BeginInvoke(new RefreshAction(this.ResetClientPanels));
        }
    }
    /// <summary>
    /// Unlike the other service wrappers here, this one rethrows any failure from the service
    /// client to its caller.
    /// </summary>
    internal void SetDoNotTrack(bool p)
    {
        try
        {
            this.serviceClient.SetDoNotTrack(p);
        }
        catch (Exception ex)
        {
            throw;
        }
    }
    /// <summary>
    /// If the service call throws, the exception is discarded and true is returned.
    /// </summary>
    internal bool GetDoNotTrack()
    {
        try
        {
            return this.serviceClient.GetDoNotTrack();
        }
        catch (Exception ex)
        {
        }

        return true;
    }
    /// <summary>
    /// On any service failure this returns a newly constructed ClientAccessRights. The access
    /// handlers call it several times, and each call is a separate service request.
    /// </summary>
    internal ClientAccessRights GetDefaultClientAccessRights()
    {
        try
        {
            return this.serviceClient.GetDefaultClientAccessRights();
        }
        catch (Exception ex)
        {
        }

        return new ClientAccessRights();
    }
    /// <summary>
    /// The recursive flag selects between the recursive and the plain service call. Exceptions from
    /// either call are caught and not reported to the caller.
    /// </summary>
    internal void SetDefaultClientAccessRights(ClientAccessRights maskRights, bool recursive)
    {
        try
        {
            if (recursive)
            {
                this.serviceClient.SetDefaultClientAccessRightsRecursive(maskRights);
            }
            else
            {
                this.serviceClient.SetDefaultClientAccessRights(maskRights);
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Exceptions are caught here and not passed on, so OnLocalAccessChanged continues to the tile
    /// updates even if the service call fails.
    /// </summary>
    internal void SetClientAccessLocalAll(bool checkedIt)
    {
        try
        {
            this.serviceClient.SetClientAccessLocalAll(checkedIt);
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Same pattern as SetClientAccessLocalAll, for the Internet right.
    /// </summary>
    internal void SetClientAccessInternetAll(bool checkedIt)
    {
        try
        {
            this.serviceClient.SetClientAccessInternetAll(checkedIt);
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Both launch handlers show the same form instance returned by GetInstance.
    /// </summary>
    private void OnLaunchClicked(object sender, EventArgs e)
    {
        MainForm.GetInstance().Show();
    }
    private void OnLaunchMenuClicked(object sender, EventArgs e)
    {
        MainForm.GetInstance().Show();
    }
    private void OnLocalAccessChanged(object sender, EventArgs e)
    {
        // This handler compares the local-access flag in the defaults with the check box; a
        // difference drives the guest Local right below.
        if (GetDefaultClientAccessRights().Local != this.localAccessCheckBox.Checked)
        {
            // The rights are fetched again here and then flipped. The dialog has only an OK
            // button, so the user is informed but cannot cancel the change.
            ClientAccessRights rights = this.GetDefaultClientAccessRights();
            MessageBox.Show((rights.Local ? "Enabling" : "Disabling") + " Local Services can potentially give guests more access to this computer.", AppInfo.GetInstance().NameShort, MessageBoxButtons.OK);
            rights.Local = !rights.Local;
            // The new default Local value is first sent to the service for all clients, and the
            // tiles below are then updated to show it.
            this.SetClientAccessLocalAll(rights.Local);
            try
            {
                // Tiles from both the client panel and the access panel go into one list so a
                // single loop updates them all. If either panel holds a control that is not a
                // ClientTile, the cast in the foreach throws, the outer catch logs it, and no tile
                // is updated.
                List<ClientTile> tiles = new List<ClientTile>();
                foreach (ClientTile clientTile in this.clientPanel.Controls)
                {
                    tiles.Add(clientTile);
                }
                foreach (ClientTile accessTile in this.accessPanel.Controls)
                {
                    tiles.Add(accessTile);
                }
                IxledorNOWClientData clientData;
                foreach (ClientTile tile in tiles)
                {
                    try
                    {
                        // Each tile's Tag is expected to hold its IxledorNOWClientData. A tile
                        // with a wrong or null Tag is logged and skipped, and the rest still
                        // update.
                        clientData = (IxledorNOWClientData)tile.Tag;
                        clientData.accessRights.Local = rights.Local;
                        tile.SetData(clientData);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Could not update individual client access rights.", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Could not update client access rights for all clients.", ex);
            }
            // Rereads the defaults from the service and sets the check box to match them, so the
            // box reflects what the service holds even when the service call above failed.
            this.SyncLocalCheckBox();
        }
    }
    /// <summary>
    /// Internet counterpart of OnLocalAccessChanged. It runs only when the service default differs
    /// from the check box, informs the user, toggles the fetched Internet right, applies it to all
    /// clients, updates the Internet flag on each tile's client data, then resyncs the check box.
    /// </summary>
    private void OnInternetAccessChanged(object sender, EventArgs e)
    {
        if (this.GetDefaultClientAccessRights().Internet != this.internetCheckBox.Checked)
        {
            ClientAccessRights rights = this.GetDefaultClientAccessRights();
            MessageBox.Show((rights.Internet ? "Enabling" : "Disabling") + " Internet Services can potentially give guests more access to this computer.", AppInfo.GetInstance().NameShort, MessageBoxButtons.OK);
            rights.Internet = !rights.Internet;
            this.SetClientAccessInternetAll(rights.Internet);
            try
            {
                List<ClientTile> tiles = new List<ClientTile>();
                foreach (ClientTile clientTile in this.clientPanel.Controls)
                {
                    tiles.Add(clientTile);
                }
                foreach (ClientTile accessTile in this.accessPanel.Controls)
                {
                    tiles.Add(accessTile);
                }
                IxledorNOWClientData clientData;
                foreach (ClientTile tile in tiles)
                {
                    try
                    {
                        // A tile whose Tag is null or not client data throws here; the error is
                        // logged for that tile and the loop continues.
                        clientData = (IxledorNOWClientData)tile.Tag;
                        clientData.accessRights.Internet = rights.Internet;
                        tile.SetData(clientData);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Could not update individual client access rights.", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Could not update client access rights for all clients.", ex);
            }
            this.SyncInternetCheckBox();
        }
    }
    /// <summary>
    /// Sets the check box only when it differs from the service value, so an unchanged box is not
    /// assigned again. It can make up to two service calls.
    /// </summary>
    private void SyncInternetCheckBox()
    {
        if (GetDefaultClientAccessRights().Internet != this.internetCheckBox.Checked)
        {
            this.internetCheckBox.Checked = GetDefaultClientAccessRights().Internet;
        }
    }
    /// <summary>
    /// Local counterpart of SyncInternetCheckBox, with the same up-to-two service calls.
    /// </summary>
    private void SyncLocalCheckBox()
    {
        if (GetDefaultClientAccessRights().Local != this.localAccessCheckBox.Checked)
        {
            this.localAccessCheckBox.Checked = GetDefaultClientAccessRights().Local;
        }
    }
    /// <summary>
    /// Does nothing when banners are turned off in AppInfo. Otherwise it starts a new thread for
    /// DownloadBanners and records lastBannerFetch at start time, not when the download completes.
    /// This catch only sees failures to create or start the thread; errors inside the download are
    /// handled in DownloadBanners.
    /// </summary>
    private void FetchBanners()
    {
        if (!AppInfo.GetInstance().ShowBanners)
        {
            return;
        }
        try
        {
            Thread worker = new Thread(new ThreadStart(this.DownloadBanners));
            worker.Start();
            lastBannerFetch = DateTime.Now;
        }
        catch (Exception ex)
        {
            log.Error("Could not get news data.", ex);
        }
    }
    private void DownloadBanners()
    {
        try
        {
            // The URL is https plus the news subdomain, the base URL and the news file. A query is
            // added only when URLModifier is non-empty; for example, a modifier of "a=1" makes the
            // URL end in "?a=1".
            string url = "https://" + BuildProps.Props.newsSub + "." + BuildProps.Props.baseUrl + "/" + BuildProps.Props.newsFile + (String.IsNullOrEmpty(AppInfo.GetInstance().URLModifier) ? string.Empty : "?" + AppInfo.GetInstance().URLModifier);

            WebRequest req = WebRequest.Create(url);
            // Timeout is in milliseconds, so 1000 * 10 is 10 seconds.
            req.Timeout = 1000 * 10;
            string respString;
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                Stream respStream = resp.GetResponseStream();
                StreamReader sr = new StreamReader(respStream);
                respString = sr.ReadToEnd();
                sr.Close();
                respStream.Close();
                resp.Close();
            }
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver stops LoadXml from resolving external resources such as
            // referenced DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(respString);
            // GetElementsByTagName matches elements at any depth in the document, not only direct
            // children of the root.
            XmlNodeList news = doc.GetElementsByTagName("news");
            // Elements named after advisoryTag are stored with names prefixed by advisoryTag,
            // and ShowBanners filters them out of the visible list. They are still written to the
            // cache.
            XmlNodeList advisories = doc.GetElementsByTagName(advisoryTag);
            List<ListDataWrapper> data = new List<ListDataWrapper>();
            // Each news element becomes an outer wrapper: its name is the title, and its data is
            // an inner wrapper whose name is the message and whose data is the url. Other child
            // elements are ignored, a missing child leaves that field at its default, and a
            // repeated child overwrites the earlier value.
            foreach (XmlNode node in news)
            {
                ListDataWrapper ldw = new ListDataWrapper();
                ldw.data = new ListDataWrapper();
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name.Equals("title"))
                    {
                        ldw.name = child.InnerText;
                    }
                    else if (child.Name.Equals("message"))
                    {
                        ((ListDataWrapper)ldw.data).name = child.InnerText;
                    }
                    else if (child.Name.Equals("url"))
                    {
                        ((ListDataWrapper)ldw.data).data = child.InnerText;
                    }
                }
                data.Add(ldw);
            }
            {
                // For advisories, a url child replaces the inner wrapper with the url string
                // itself, so advisory entries can hold a string in data where news entries hold a
                // wrapper. ShowBanners skips advisories before it casts data, so the cast is never
                // applied to them.
                foreach (XmlNode node in advisories)
                {
                    ListDataWrapper ldw = new ListDataWrapper();
                    ldw.data = new ListDataWrapper();
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name.Equals("version_affected"))
                        {
                            ldw.name = advisoryTag + child.InnerText;
                        }
                        else if (child.Name.Equals("url"))
                        {
                            ldw.data = child.InnerText;
                        }
                    }
                    data.Add(ldw);
                }
                // If the form has no window handle yet, the parsed list is discarded: it is
                // neither displayed nor cached, because the cache is written only in ShowBanners.
                if (this.IsHandleCreated)
                {
                    BannerListHandler handler = new BannerListHandler(this.ShowBanners);
                    this.BeginInvoke(handler, new object[] {
                        data
                    });
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including network errors, the timeout or malformed XML, falls back to
            // the cached list. The fallback runs on this worker thread and marshals display
            // through BeginInvoke in the same way.
            log.Error("Could not get news data.", ex);
            try
            {
                this.LoadCachedBanners();
            }
            catch (Exception cacheEx)
            {
                log.Error("Could not get cached news data.", cacheEx);
            }
        }
    }
    /// <summary>
    /// Reads the list that ShowBanners last serialized into the cache directory. It does nothing
    /// when banners are turned off, and a missing or unreadable file is logged by its own catch.
    /// </summary>
    private void LoadCachedBanners()
    {
        if (!AppInfo.GetInstance().ShowBanners)
        {
            return;
        }
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ListDataWrapper>));
            List<ListDataWrapper> data;
            using (TextReader reader = new StreamReader(Directories.Cache + "\\cachedNewsLDW.xml"))
            {
                log.Debug("Using cached news data");
                data = (List<ListDataWrapper>)serializer.Deserialize(reader);
                reader.Close();
            }
            // A null result or a form without a handle shows nothing.
            if (data != null && this.IsHandleCreated)
            {
                BannerListHandler handler = new BannerListHandler(this.ShowBanners);
                this.BeginInvoke(handler, new object[] {
                    data
                });
            }
        }
        catch (Exception ex)
        {
            log.Error("Could not get cached news data2.", ex);
        }
    }
    /// <summary>
    /// Greedy word wrap on single spaces. Text is returned unchanged only when width is strictly
    /// greater than its length. Words are never split, and every word, including the last, is
    /// followed by a space. Example with width 5 and "aa bb cc": "aa " gives length 3; "bb" fits
    /// because 3+2 is not above 5, giving length 6; "cc" would make 8, so a line break is added
    /// first, and the result is "aa bb " then a new line, then "cc ".
    /// </summary>
    private string WrapText(string text, int width)
    {
        if (width > text.Length)
        {
            return text;
        }
        string[] words = text.Split(new char[] {
            ' '
        });
        StringBuilder builder = new StringBuilder();
        int lineLength = 0;
        foreach (string word in words)
        {
            // The check counts only the word, not the space that follows it, so a line can reach
            // width characters plus one trailing space.
            if (lineLength + word.Length > width)
            {
                builder.Append(Environment.NewLine);
                lineLength = 0;
            }
            builder.Append(word);
            builder.Append(" ");
            lineLength = lineLength + word.Length + 1;
        }
        return builder.ToString();
    }
    /// <summary>
    /// Runs on the UI thread, both for fresh downloads and for cached data. The list is cleared and
    /// refilled with at most maxBannerCount entries. Advisory entries are filtered out by their
    /// advisoryTag prefix, and count rises only for entries actually added.
    /// </summary>
    private void ShowBanners(List<ListDataWrapper> banners)
    {
        if (!AppInfo.GetInstance().ShowBanners)
        {
            return;
        }
        try
        {
            int count = 0;
            this.bannerList.Items.Clear();
            foreach (ListDataWrapper banner in banners)
            {
                string title = banner.name;
                // A banner whose title is null makes StartsWith throw. The outer catch logs it,
                // the list keeps only the items added so far, and the cache write below is
                // skipped.
                if (!title.StartsWith(advisoryTag) && count < maxBannerCount)
                {
                    ListViewItem item = new ListViewItem(new string[] {
                        title
                    }, "cards_mono.png");
                    string message = (string)((ListDataWrapper)banner.data).name;
                    // The tooltip is the message wrapped at 60 characters, and the item's Tag
                    // holds the banner's url for later use.
                    item.ToolTipText = this.WrapText(message, 60);
                    item.Tag = ((ListDataWrapper)banner.data).data;
                    this.bannerList.Items.Add(item);
                    count++;
                }
            }
            try
            {
                // The full list is written to the cache, including advisories and entries beyond
                // maxBannerCount. A failed write is logged separately so the items already shown
                // stay in place.
                XmlSerializer serializer = new XmlSerializer(typeof(List<ListDataWrapper>));
                using (TextWriter writer = new StreamWriter(Directories.Cache + "\\cachedNewsLDW.xml"))
                {
                    serializer.Serialize(writer, banners);
                    writer.Close();
                }
            }
            catch (Exception writeEx)
            {
                log.Error("Could not write out cached news.", writeEx);
            }
            this.ResizeNewsList();
        }
        catch (Exception ex)
        {
            log.Error("Could not display news data.", ex);
        }
    }
    /// <summary>
    /// All five validators always run, even after one fails, so every field's error display is
    /// refreshed. hasError is only ever set to true, so the result is false once any validator
    /// fails. Each non-empty error adds one line; if the SSID and the password both fail, the
    /// message is the SSID error, a new line, the password error and a new line.
    /// </summary>
    private bool ValidateAll(out string message)
    {
        bool hasError = false;
        message = string.Empty;
        string error = string.Empty;
        this.ValidateSsid(ref hasError, ref error);
        if (!error.Equals(string.Empty))
        {
            message = message + error + Environment.NewLine;
        }
        // error is reset before each validator because each one passes the current error value to
        // its own error box. Without the reset, one field's message would be shown on the next
        // field.
        error = string.Empty;
        this.ValidatePassword(ref hasError, ref error);
        if (!error.Equals(string.Empty))
        {
            message = message + error + Environment.NewLine;
        }
        error = string.Empty;
        this.ValidateAdapter(ref hasError, ref error);
        if (!error.Equals(string.Empty))
        {
            message = message + error + Environment.NewLine;
        }
        error = string.Empty;
        this.ValidateMode(ref hasError, ref error);
        if (!error.Equals(string.Empty))
        {
            message = message + error + Environment.NewLine;
        }
        error = string.Empty;
        this.ValidateInterface(ref hasError, ref error);
        if (!error.Equals(string.Empty))
        {
            message = message + error + Environment.NewLine;
        }
        return !hasError;
    }
    /// <summary>
    /// Checks the host interface selection and sets headerLabel, its tooltip and clientErrorBox.
    /// The label starts empty and the colour starts red. Some outcomes, Info and Warning, change
    /// the label without failing validation. Only thrown exceptions set hasError.
    /// </summary>
    private void ValidateInterface(ref bool hasError, ref string error)
    {
        string label = string.Empty;
        Color color = Color.Red;
        try
        {
            // While isInitialized is true, validation always fails with a "Restarting" label.
            if (isInitialized)
            {
                label = "Restarting";
                throw new Exception("The service is restarting. Please wait." + Environment.NewLine + Environment.NewLine + "No changes will be applied if you continue.");
            }
            if (this.interfaceCombo.SelectedItem == null || !(this.interfaceCombo.SelectedItem is ListDataWrapper))
            {
                throw new Exception("Please select a host internet connection.");
            }
            ListDataWrapper selected = (ListDataWrapper)this.interfaceCombo.SelectedItem;
            if (selected == null)
            {
                throw new Exception("Invalid host device, please try again.");
            }
            // A default interface name needs licenseManager.IsTypeAllowed(2), and an interface
            // whose Type is 9 needs IsTypeAllowed(3); without that the device is reported as
            // locked.
            if (this.IsDefaultInterfaceName(selected.name) && !licenseManager.IsTypeAllowed(2))
            {
                label = "Device Locked";
                throw new Exception("To change this device, enter the admin password in Options or whitelist your computer's MAC address.");
            }
            if (selected.data != null)
            {
                if (!(selected.data is IxledorNOWInterfaceData))
                {
                    throw new Exception("Invalid host device, please try again.");
                }
                IxledorNOWInterfaceData iface = (IxledorNOWInterfaceData)selected.data;
                if (iface.Type == 9u && !licenseManager.IsTypeAllowed(3))
                {
                    label = "Device Locked";
                    throw new Exception("To select this device, enter the admin password in Options or whitelist your computer's MAC address.");
                }
                // Having no internet is a warning only when the interface asks for it. It turns
                // autoStart off and shows a help link, but does not fail validation. Every other
                // valid path sets autoStart back to true, so validation itself changes this flag.
                if (!this.HasInternet(iface) && iface.WarnNoInternet)
                {
                    this.autoStart = false;

                    String url = "https://" + BuildProps.Props.webSub + "." + BuildProps.Props.baseUrl + "/client_help/internet-sharing-download" + (String.IsNullOrEmpty(AppInfo.GetInstance().URLModifier) ? string.Empty : "?" + AppInfo.GetInstance().URLModifier);
                    this.interfaceAddressErrorBox.SetError("Warning for " + iface.Name, url);
                    label = "Info";
                    color = SystemColors.WindowText;
                }
                else
                {
                    this.autoStart = true;
                    // A slow adapter also gets the help link with a "Warning" label, and
                    // validation still passes.
                    if (this.IsSlowAdapter(iface.Guid))
                    {
                        String url = "https://" + BuildProps.Props.webSub + "." + BuildProps.Props.baseUrl + "/client_help/internet-sharing-download" + (String.IsNullOrEmpty(AppInfo.GetInstance().URLModifier) ? string.Empty : "?" + AppInfo.GetInstance().URLModifier);
                        this.interfaceAddressErrorBox.SetError("Warning", url);
                        label = "Warning";
                        color = SystemColors.WindowText;
                    }
                    else
                    {
                        this.interfaceAddressErrorBox.SetError(null);
                    }
                }
                // In Hosted mode, choosing the same device, by GUID, as both the internet
                // interface and the adapter fails validation. The check is skipped unless the mode
                // and adapter combos both hold items of the expected types.
                if (this.modeCombo.SelectedItem != null && this.modeCombo.SelectedItem is ListDataWrapper && ((ListDataWrapper)this.modeCombo.SelectedItem).data is IxledorMode)
                {
                    IxledorMode selectedMode = (IxledorMode)((ListDataWrapper)this.modeCombo.SelectedItem).data;
                    if (selectedMode.mode == IxledorAPMode.Hosted && this.adapterCombo.SelectedItem != null && this.adapterCombo.SelectedItem is ListDataWrapper && ((ListDataWrapper)this.adapterCombo.SelectedItem).data is IxledorNOWInterfaceData)
                    {
                        IxledorNOWInterfaceData adapter = (IxledorNOWInterfaceData)((ListDataWrapper)this.adapterCombo.SelectedItem).data;
                        if (adapter != null && this.GuidsMatch(adapter.Guid, iface.Guid))
                        {
                            label = "Device Error";
                            throw new Exception("Internet Device:" + Environment.NewLine + "Is not compatible with the Hosted Network.");
                        }
                    }
                }
            }
            else
            {
                // An entry with no interface data passes, and only the warning box is cleared.
                this.interfaceAddressErrorBox.SetError(null);
            }
            this.interfaceCombo.ForeColor = SystemColors.WindowText;

        }
        catch (Exception ex)
        {
            // On failure, the warning link box is cleared so only the error is shown, and the
            // colour goes back to red in case an Info or Warning path had changed it before the
            // exception.
            error = ex.Message;
            color = Color.Red;
            this.interfaceAddressErrorBox.SetError(null);
            hasError = true;
        }
        // These updates run after both success and failure. On success, error is still the empty
        // string that ValidateAll passed in, so the tooltip and the error box are cleared.
        this.headerLabel.Text = label;
        this.headerLabel.ForeColor = color;
        this.toolTip.SetToolTip(this.headerLabel, error);
        this.clientErrorBox.SetError(error);
    }
    /// <summary>
    /// Skips validation when the mode combo is disabled or has no items. Those early returns leave
    /// channelErrorBox unchanged. Otherwise the selection must be a wrapper holding an IxledorMode.
    /// </summary>
    private void ValidateMode(ref bool hasError, ref string error)
    {
        try
        {
            if (!this.modeCombo.Enabled)
            {
                return;
            }
            if (this.modeCombo.Items.Count < 1)
            {
                return;
            }
            if (this.modeCombo.SelectedItem == null || !(this.modeCombo.SelectedItem is ListDataWrapper))
            {
                throw new Exception("Invalid mode, please select another mode.");
            }
            ListDataWrapper selLDW = (ListDataWrapper)this.modeCombo.SelectedItem;
            if (selLDW == null)
            {
                throw new Exception("Invalid mode, please select another mode.");
            }
            if (!(selLDW.data is IxledorMode))
            {
                throw new Exception("Invalid mode, please select another mode.");
            }
            IxledorMode mode = (IxledorMode)selLDW.data;
            this.modeCombo.ForeColor = SystemColors.WindowText;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            hasError = true;
        }
        this.channelErrorBox.SetError(error);
    }
    /// <summary>
    /// Checks the adapter combo and sets footerLabel, its tooltip and profileErrorBox. A disabled
    /// combo returns before any of these are updated. A missing selection, null data or a wrong
    /// data type fails with a "Device Error" label.
    /// </summary>
    private void ValidateAdapter(ref bool hasError, ref string error)
    {
        string label = string.Empty;
        Color color = Color.Red;
        try
        {
            if (!this.adapterCombo.Enabled)
            {
                return;
            }
            if (this.adapterCombo.SelectedItem == null || !(this.adapterCombo.SelectedItem is ListDataWrapper))
            {
                label = "Device Error";
                throw new Exception("Internet Device:" + Environment.NewLine + "Must be selected for current mode");
            }
            ListDataWrapper selected = (ListDataWrapper)this.adapterCombo.SelectedItem;
            if (selected == null)
            {
                label = "Device Error";
                throw new Exception("Internet Device:" + Environment.NewLine + "Cannot be null");
            }
            if (selected.data == null)
            {
                label = "Device Error";
                throw new Exception("Internet Device:" + Environment.NewLine + "Cannot be null");
            }
            if (!(selected.data is IxledorNOWInterfaceData))
            {
                label = "Device Error";
                throw new Exception("Internet Device:" + Environment.NewLine + "Must be selected for current mode");
            }
            IxledorNOWInterfaceData adapter = (IxledorNOWInterfaceData)selected.data;
            this.adapterCombo.ForeColor = SystemColors.WindowText;
            bool supportsAccessPoint = false;
            // The loop does not stop at the first match. The result is the same: true if any
            // supported mode is AccessPoint.
            foreach (IxledorMode supportedMode in adapter.SupportedModes)
            {
                if (supportedMode.mode == IxledorAPMode.AccessPoint)
                {
                    supportsAccessPoint = true;
                }
            }
            // On Windows 7 or later, an adapter with no AccessPoint mode gets an Info link in
            // bandErrorBox but still passes. The catch below does not clear bandErrorBox, so that
            // link stays visible if the disconnected check then fails.
            if (!supportsAccessPoint && BuildProps.IsAtLeastWin7())
            {
                String url = "https://" + BuildProps.Props.webSub + "." + BuildProps.Props.baseUrl + "/client_help/hosted-network" + (String.IsNullOrEmpty(AppInfo.GetInstance().URLModifier) ? string.Empty : "?" + AppInfo.GetInstance().URLModifier);
                this.bandErrorBox.SetError("Info", url);
                color = SystemColors.WindowText;
                label = "Info";
            }
            else
            {
                this.bandErrorBox.SetError(null);
            }
            // A disconnected adapter fails validation and sets hasError, shown with a "Priming"
            // label.
            if (adapter.State == InterfaceState.Disconnected)
            {
                label = "Priming";
                throw new Exception("Note:" + Environment.NewLine + "Your internet device is disconnected.");
            }
        }
        catch (Exception ex)
        {
            error = ex.Message;
            color = Color.Red;
            hasError = true;
        }
        this.footerLabel.Text = label;
        this.footerLabel.ForeColor = color;
        this.profileErrorBox.SetError(error);
        this.toolTip.SetToolTip(this.footerLabel, error);
    }
    /// <summary>
    /// Checks the password against the selected mode's encryption and sets dataLabel, its tooltip
    /// and passwordErrorBox. A disabled box returns before any of them are updated. With an empty
    /// mode list no rule applies and the password passes. Open and other encryption values are not
    /// checked.
    /// </summary>
    private void ValidatePassword(ref bool hasError, ref string error)
    {
        string label = string.Empty;
        try
        {
            if (!this.passwordBox.Enabled)
            {
                return;
            }
            string password = this.passwordBox.Text;
            if (this.modeCombo.Items.Count >= 1)
            {
                if (this.modeCombo.SelectedItem == null || !(this.modeCombo.SelectedItem is ListDataWrapper))
                {
                    throw new Exception("No mode selected.");
                }
                ListDataWrapper selected = (ListDataWrapper)this.modeCombo.SelectedItem;
                if (selected == null)
                {
                    throw new Exception("No mode selected.");
                }
                if (!(selected.data is IxledorMode))
                {
                    throw new Exception("Invalid mode, please select another mode.");
                }
                IxledorMode mode = (IxledorMode)selected.data;
                if (mode.enc == IxledorAPEncrypt.WPA2)
                {
                    // WPA2 needs 8 to 63 characters, each from space (32) to tilde (126). For
                    // example, "abc" fails as too short, and a password containing a tab fails
                    // with that character shown in the label.
                    if (password.Length == 0)
                    {
                        label = "Password Empty";
                        throw new Exception("Please enter a password.");
                    }
                    if (password.Length < 8)
                    {
                        label = "Password Invalid";
                        throw new Exception("Password is too short.");
                    }
                    if (password.Length > 63)
                    {
                        label = "Password Invalid";
                        throw new Exception("Password is too long.");
                    }
                    char[] array = password.ToCharArray();
                    foreach (char c in array)
                    {
                        if (((c < Convert.ToChar(32)) || (c > Convert.ToChar(126))))
                        {
                            label = "Invalid char." + c.ToString() + " not allowed";
                            throw new Exception("Invalid char." + c.ToString() + " not allowed");
                        }
                    }
                }
                else if (mode.enc == IxledorAPEncrypt.WEP)
                {
                    // WEP needs hexadecimal digits only: 0-9, A-F or a-f. The character check runs
                    // before the length checks, so "xyz" reports the hex error first. After that
                    // the length must be exactly 5, 10 or 26. For example, "12345" passes, and
                    // "123456" fails with a label showing length 6.
                    if (password.Length == 0)
                    {
                        label = "Password Empty";
                        throw new Exception("Password should not be empty");
                    }
                    char[] array = password.ToCharArray();
                    foreach (char c in array)
                    {
                        if (((c < Convert.ToChar(48)) || (c > Convert.ToChar(57))) && ((c < Convert.ToChar(65)) || (c > Convert.ToChar(70))) && ((c < Convert.ToChar(97)) || (c > Convert.ToChar(102))))
                        {
                            label = "Password Invalid";
                            throw new Exception("Password should be in hex");  //0x0 to 0xF
                        }
                    }
                    if (password.Length < 5)
                    {
                        label = "Password Too Short";
                        throw new Exception("Password should not be empty");
                    }
                    if (password.Length != 5 && password.Length != 10 && password.Length != 26)
                    {
                        label = "password of invalid length " + password.Length;
                        throw new Exception("Password should not be empty");
                    }
                }
            }
            // The text colour is reset to the normal window text colour on success and set to red
            // on any failure.
            this.passwordBox.ForeColor = SystemColors.WindowText;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            this.passwordBox.ForeColor = Color.Red;
            hasError = true;
        }
        // Runs after both success and failure, so a password that passes clears the label, the
        // tooltip and the error box.
        this.dataLabel.Text = label;
        this.toolTip.SetToolTip(this.dataLabel, error);
        this.passwordErrorBox.SetError(error);
    }
}
