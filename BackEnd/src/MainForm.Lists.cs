/*
 * Keeps the form's interface and adapter combo boxes, security-mode combo and client panels in
 * step with data from the service, and sets the start/stop button for the current connection
 * state. UpdateInterfaceList and UpdateAdapterList reconcile in three passes: drop rows whose GUID
 * is no longer reported, update or append rows for reported entries, then select the row whose
 * GUID matches ixledorState.data, falling back to the first row. UpdateAdapterList then calls
 * UpdateSecurityAndSSID, which rebuilds modeCombo from the selected adapter and finishes by
 * refreshing the password tooltips. UpdateClientList matches ClientTile controls to client records
 * by MacString and moves them between clientPanel and accessPanel by client state, then refreshes
 * the empty label and the client count.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting;
using System.Collections.Generic;
using System.Reflection;
using Ixledor.ui;
using Ixledor.ServiceComms;
using IxledorNOWServiceClient = Ixledor.ServiceComms.IxledorNOWServiceClient;
using Ixledor.UiElements;

internal sealed partial class MainForm : Form
{
    #region UI Control Management

    #region ComboBox Management
    /// <summary>
    /// This method updates the list that stores interface names.
    /// </summary>
    /// <param name="selectedGuid">Unused.</param>
    /// <param name="interfaces">The IxledorNOWInterfaceData objects to be inserted in the list.</param>
    void UpdateInterfaceList(string selectedGuid, IxledorNOWServiceClient.IxledorNOWInterfaceData[] interfaces)
    {
        // Paired with the ResumeLayout at the end of the method, which both branches reach, so the
        // add and remove calls below do not relayout the combo one by one.
        interfaceCombo.SuspendLayout();
        if (interfaces == null || interfaces.Length < 1)
        {
            // Clears every row, including interfaces listed earlier, so an empty report leaves
            // only the two placeholders added next.
            interfaceCombo.Items.Clear();
            // Placeholder rows carry null data. Later passes read null data as "not an interface":
            // the removal pass keeps such rows and the selection pass matches them by name instead
            // of by GUID.
            ListDataWrapper nld = new ListDataWrapper();
            nld.name = Branding.ControlPanel_LaunchForm_NoInterfaces_Combo;
            nld.data = null;
            interfaceCombo.Items.Add(nld);
            nld = new ListDataWrapper();
            nld.name = GetDefaultInterfaceText();
            nld.data = null;
            interfaceCombo.Items.Add(nld);
            // Index 1 is the second placeholder, the default-interface row, so that row is
            // selected rather than the no-interfaces row.
            interfaceCombo.SelectedIndex = 1;
        }
        else
        {
            // Snapshot of the current rows, so rows can be removed from interfaceCombo.Items while
            // the loop below walks the copy rather than the live collection.
            object[] objArrInterfaces = new object[interfaceCombo.Items.Count];
            int i = 0;
            foreach (object obj in interfaceCombo.Items)
            {
                objArrInterfaces[i] = obj;
                i++;
            }

            bool found;
            // Removal pass. For example, with rows A and B plus a placeholder and a report of B
            // and C, row A is removed while B and the placeholder stay. C is added in the next
            // pass.
            foreach (object obj in objArrInterfaces)
            {
                found = false;
                try
                {
                    ListDataWrapper ld = (ListDataWrapper)obj;
                    // Placeholder rows are kept whenever the report is non-empty. They are dropped
                    // only by the Clear call in the empty branch.
                    if (ld.data == null)
                    {
                        found = true;
                    }
                    else
                    {
                        // If a row does not hold interface data, this cast throws. The empty catch
                        // swallows the error, found stays false and the row is removed.
                        IxledorNOWServiceClient.IxledorNOWInterfaceData cld = (IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data;
                        foreach (IxledorNOWServiceClient.IxledorNOWInterfaceData ifacenowdata in interfaces)
                        {
                            if (GuidsMatch(cld.Guid, ifacenowdata.Guid))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
                if (found == false)
                    interfaceCombo.Items.Remove(obj);
            }

            // Graphics is used only to measure new names for the drop-down width, and the using
            // block disposes it.
            using (System.Drawing.Graphics g = interfaceCombo.CreateGraphics())
            {
                // Starts at the combo's own width, so the drop-down list is never narrower than
                // the closed combo.
                float MaximumTextLength = interfaceCombo.Width;

                // Merge pass: for each reported interface, refresh the matching row or append a
                // new one. Null entries in the array are skipped.
                foreach (IxledorNOWServiceClient.IxledorNOWInterfaceData ifacenowdata in interfaces)
                {
                    if (ifacenowdata != null)
                    {
                        found = false;
                        foreach (object obj in interfaceCombo.Items)
                        {
                            ListDataWrapper ld = (ListDataWrapper)obj;
                            if (ld.data != null)
                            {
                                IxledorNOWServiceClient.IxledorNOWInterfaceData cld = (IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data;

                                if (GuidsMatch(cld.Guid, ifacenowdata.Guid))
                                {
                                    // The row keeps its displayed name, but its data is replaced
                                    // with the freshly reported object, so later lookups read the
                                    // new values.
                                    ld.data = ifacenowdata;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found == false)
                        {
                            try
                            {
                                ListDataWrapper nld = new ListDataWrapper();
                                nld.name = ifacenowdata.Name;
                                // Only newly appended rows get this check. An existing row keeps
                                // the text it was given when first added.
                                if (ifacenowdata.Type == 9 && !licenseManager.IsTypeAllowed(3))
                                {
                                    nld.name += Branding.ControlPanel_LaunchForm_VirtualInterface_ListAppend;
                                }
                                nld.data = ifacenowdata;
                                Console.WriteLine("Adding Interface: " + nld.name);
                                interfaceCombo.Items.Add(nld);
                                // The widest name measured so far wins. For example, with a 150 px
                                // combo and new names measuring 120 and 210 px, MaximumTextLength
                                // ends at 210.
                                float MeasuredLength = g.MeasureString(ifacenowdata.Name, interfaceCombo.Font).Width;
                                if (MeasuredLength > MaximumTextLength)
                                    MaximumTextLength = MeasuredLength;
                            }
                            catch (Exception ex)
                            {
                                // A failure while adding one interface is written to the console
                                // and the loop carries on with the next one.
                                Console.WriteLine(MethodBase.GetCurrentMethod().Name);
                                Console.WriteLine(ex.ToString());
                            }
                        }
                    }
                }
                // i is reused as the row index. It stops at the row matching ixledorState's
                // internet GUID, so if it reaches Items.Count no row matched.
                i = 0;
                foreach (object obj in interfaceCombo.Items)
                {
                    ListDataWrapper ld = (ListDataWrapper)obj;
                    // Rows without data are matched by text. The no-interfaces row matches when
                    // internetGuid equals the StringTable value, and a default row matches when
                    // internetGuid equals defaultGuid.
                    if (ld.data == null)
                    {
                        if ((ixledorState.data.internetGuid == StringTable.Get(-121972985) && ld.name == Branding.ControlPanel_LaunchForm_NoInterfaces_Combo) ||
                            (ixledorState.data.internetGuid == IxledorNOWServiceClient.IxledorNOWInterfaceData.defaultGuid && IsDefaultInterfaceName(ld.name)))
                        {
                            // The index is written only when it differs from the current one, so
                            // an already correct selection is left untouched.
                            if (interfaceCombo.SelectedIndex != i)
                                interfaceCombo.SelectedIndex = i;
                            break;
                        }
                    }
                    else if (GuidsMatch(((IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data).Guid, ixledorState.data.internetGuid))
                    {
                        if (interfaceCombo.SelectedIndex != i)
                            interfaceCombo.SelectedIndex = i;
                        break;
                    }
                    i++;
                }
                // The Count guard matters because setting SelectedIndex to 0 on an empty ComboBox
                // throws ArgumentOutOfRangeException.
                if (i == interfaceCombo.Items.Count && interfaceCombo.Items.Count > 0)
                {
                    interfaceCombo.SelectedIndex = 0;
                }
                // Convert.ToInt32 rounds the float to the nearest integer, so a widest name of
                // 210.4 px gives a drop-down width of 210.
                interfaceCombo.DropDownWidth = Convert.ToInt32(MaximumTextLength);
            }
        }
        // Runs after both branches, so the settings button and sharing controls always reflect the
        // selection chosen above.
        UpdateInterfaceListSettingsButton();
        UpdateSharingControls();
        interfaceCombo.ResumeLayout();
    }
    /// <summary>
    /// This function sets the settings menu in the advanced button section.
    /// </summary>
    void UpdateInterfaceListSettingsButton()
    {
        // The settings flow is hidden unless the selected row wraps interface data that reports at
        // least one setting. Placeholder rows, which have null data, therefore hide it.
        bool settingsVisible = false;
        if (interfaceCombo.SelectedItem != null && interfaceCombo.SelectedItem is ListDataWrapper)
        {
            ListDataWrapper query = (ListDataWrapper)(interfaceCombo.SelectedItem);
            if (query != null && query.data != null && query.data is IxledorNOWServiceClient.IxledorNOWInterfaceData)
            {
                IxledorNOWServiceClient.IxledorNOWInterfaceData interfaceData = (IxledorNOWServiceClient.IxledorNOWInterfaceData)query.data;
                if (interfaceData.settings.Length > 0)
                {
                    settingsVisible = true;
                    // The button text is built as the StringTable prefix, then the row's displayed
                    // name, then the Branding suffix, so any suffix added to the name in
                    // UpdateInterfaceList also appears here.
                    interfaceSettingsButton.Text = StringTable.Get(-121986690) + query.name + Branding.ControlPanel_LaunchForm_InterfaceButton_SettingsAppend;
                }
            }
        }
        // Set on every call, so switching to a row without settings hides a button shown for an
        // earlier row.
        interfaceSettingsFlow.Visible = settingsVisible;
    }
    /// <summary>
    /// This function updates the security mode combo box based on the selected adapter.
    /// </summary>
    void UpdateSecurityAndSSID()
    {
        modeCombo.SuspendLayout();
        bool foundInterface = false;
        try
        {
            // With no selected adapter, the .data access throws. The catch at the end logs it, and
            // ShowModeControls is skipped for that call.
            IxledorNOWServiceClient.IxledorNOWInterfaceData nowdata = (IxledorNOWServiceClient.IxledorNOWInterfaceData)((ListDataWrapper)adapterCombo.SelectedItem).data;

            // The selected adapter must also appear in ixledorState.apList. Otherwise the mode
            // list is left as it was.
            foreach (IxledorNOWServiceClient.IxledorNOWInterfaceData x in ixledorState.apList)
            {
                // Stops after the first apList entry whose GUID matches. If none matches,
                // modeCombo keeps its old rows and selection.
                if (foundInterface == true)
                    break;
                if (GuidsMatch(x.Guid, nowdata.Guid))
                {
                    // The mode list is cleared only once the adapter is confirmed in apList, so an
                    // unmatched adapter never empties it.
                    modeCombo.Items.Clear();
                    // The modes come from the selected adapter's own data (nowdata), not from the
                    // matching apList entry x, which is used only to confirm the GUID.
                    foreach (IxledorNOWServiceClient.IxledorMode p in nowdata.SupportedModes)
                    {
                        ListDataWrapper nld = new ListDataWrapper();
                        nld.data = p;
                        // Each row's text is the mode text, then the Branding separator, then the
                        // encryption text. The IxledorMode itself is kept in data for the
                        // selection check below.
                        nld.name = GetApModeText(p.mode) + Branding.ControlPanel_LaunchForm_InterfaceButton_SecuritySeperator + GetApEncryptText(p.enc);
                        modeCombo.Items.Add(nld);
                    }
                    foundInterface = true;
                    // Preselects the row whose mode and encryption both equal
                    // ixledorState.data.currentAPMode. A row that matches on only one of the two
                    // is not chosen.
                    foreach (object obj in modeCombo.Items)
                    {
                        try
                        {
                            ListDataWrapper ld = (ListDataWrapper)obj;
                            if (ld != null)
                            {
                                IxledorNOWServiceClient.IxledorMode o = (IxledorNOWServiceClient.IxledorMode)ld.data;
                                if (o.mode.Equals(ixledorState.data.currentAPMode.mode) && o.enc.Equals(ixledorState.data.currentAPMode.enc))
                                {
                                    modeCombo.SelectedItem = obj;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(MethodBase.GetCurrentMethod().Name, ex);
                        }
                    }

                }
            }

            // If no row matched the current AP mode, the first supported mode is selected, when
            // there is one.
            if (modeCombo.SelectedItem == null)
            {
                if (modeCombo.Items.Count > 0)
                {
                    modeCombo.SelectedIndex = 0;
                }
            }
            ShowModeControls();

        }
        catch (Exception ex)
        {
            log.Error(MethodBase.GetCurrentMethod().Name, ex);
        }

        // Sits outside the try, so layout is resumed even when the block above throws.
        modeCombo.ResumeLayout();

        // Called on every path, including after an exception, so the tooltips follow whatever
        // modeCombo now shows.
        UpdateSecurityKeyTooltips();
    }

    /// <summary>
    /// This function updates the security key tooltips based on the selected
    /// item's userData. It's really obtuse.
    /// </summary>
    void UpdateSecurityKeyTooltips()
    {
        // While modeCombo is disabled, the tooltips keep whatever text they were last given.
        if (modeCombo.Enabled == false)
            return;
        try
        {
            // Each guard returns early without changing the tooltips when the selection is missing
            // or does not wrap an IxledorMode.
            if (modeCombo.SelectedItem == null || !(modeCombo.SelectedItem is ListDataWrapper))
                return;
            ListDataWrapper securityData = (ListDataWrapper)modeCombo.SelectedItem;
            if (securityData == null)
                return;
            if (!(securityData.data is IxledorNOWServiceClient.IxledorMode))
                return;
            IxledorNOWServiceClient.IxledorMode realSecurity = (IxledorNOWServiceClient.IxledorMode)securityData.data;
            // Open and WEP set explanatory tooltips and WPA2 clears them. Any other encryption
            // value leaves the previous tooltip text in place.
            if (realSecurity.enc == IxledorNOWServiceClient.IxledorAPEncrypt.Open)
            {
                toolTip.SetToolTip(passwordLabel, Branding.ControlPanel_LaunchForm_NowSecurity_Tooltip_Open);
                toolTip.SetToolTip(passwordBox, Branding.ControlPanel_LaunchForm_NowSecurity_Tooltip_Open);
            }
            else if (realSecurity.enc == IxledorNOWServiceClient.IxledorAPEncrypt.WEP)
            {
                toolTip.SetToolTip(passwordLabel, Branding.ControlPanel_LaunchForm_NowSecurity_Tooltip_WEP);
                toolTip.SetToolTip(passwordBox, Branding.ControlPanel_LaunchForm_NowSecurity_Tooltip_WEP);
            }
            else if (realSecurity.enc == IxledorNOWServiceClient.IxledorAPEncrypt.WPA2)
            {
                // An empty string clears the tooltip text for both the label and the password box.
                toolTip.SetToolTip(passwordLabel, string.Empty);
                toolTip.SetToolTip(passwordBox, string.Empty);
            }
        }
        catch (Exception ex)
        {
            log.Error(MethodBase.GetCurrentMethod().Name, ex);
        }
    }
    #endregion
    #region FlowList Management
    /// <summary>
    /// This method updates a client in the flowlist with the matching mac address.
    /// </summary>
    /// <param name="clientdata">The data that should be inserted into the flow list.</param>
    internal void UpdateClient(IxledorNOWServiceClient.IxledorNOWClientData clientdata)
    {
        try
        {
            // Tiles from both panels are gathered into one list, so a client is found whether it
            // is connected or only has access rights.
            List<ClientTile> clientUis = new List<ClientTile>();
            // The foreach casts every control to ClientTile. Any other control type throws and
            // ends the search in the outer catch.
            foreach (ClientTile clienttemp in clientPanel.Controls)
                clientUis.Add(clienttemp);
            foreach (ClientTile clienttemp in accessPanel.Controls)
                clientUis.Add(clienttemp);
            foreach (ClientTile temp in clientUis)
            {
                try
                {
                    IxledorNOWServiceClient.IxledorNOWClientData query = (IxledorNOWServiceClient.IxledorNOWClientData)temp.Tag;
                    // Matching is done with == against the tile's Tag object, not by MAC address.
                    // UpdateClientList updates the Tag object in place, so a tile keeps the same
                    // Tag object across refreshes.
                    if (query == clientdata)
                    {
                        // The tile's own Tag object is passed, and the first match ends the
                        // search.
                        temp.SetClientData(query);
                        break;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }
        catch (Exception ex)
        {
            log.Error(MethodBase.GetCurrentMethod().Name, ex);
        }
    }

    /// <summary>
    /// This method updates the flow list with new data from the service.
    /// </summary>
    void UpdateClientList()
    {
        try
        {
            // A null array is logged and the method returns before any panel is touched. An empty
            // array goes on, and the first two passes then remove every tile.
            IxledorNOWServiceClient.IxledorNOWClientData[] clientdatarray = GetClients();
            if (clientdatarray == null)
            {
                log.Debug(Branding.ControlPanel_LaunchForm_NullClients_DEBUGLOG);
                return;
            }
            if(clientPanel == null)
            {
                log.Debug(Branding.Alert_LaunchForm_NoSharesFlow_DEBUGLOG);
                return;
            }
            if (accessPanel == null)
            {
                log.Debug(Branding.Alert_LaunchForm_NoDevicesFlow_DEBUGLOG);
                return;
            }
            // Locks clientPanel and then accessPanel. Other code that takes both locks should take
            // them in this same order. ToggleShareListLabel, which takes only clientPanel, is
            // called after both are released.
            lock (clientPanel)
            {
                lock (accessPanel)
                {
                    clientPanel.SuspendLayout();
                    accessPanel.SuspendLayout();
                    List<ClientTile> clientUis = new List<ClientTile>();
                    // Pass 1 walks a copy of clientPanel's tiles. Here found means "remove": it
                    // stays true unless some non-Deleted record has the tile's MacString. For
                    // example, a tile whose MAC appears only as Deleted, or not at all, is
                    // removed.
                    foreach (ClientTile clienttemp in new System.Collections.ArrayList(clientPanel.Controls))
                    {
                        bool found = true;
                        foreach (IxledorNOWServiceClient.IxledorNOWClientData x in clientdatarray)
                        {
                            IxledorNOWServiceClient.IxledorNOWClientData query = (IxledorNOWServiceClient.IxledorNOWClientData)clienttemp.Tag;
                            if (query.MacString.Equals(x.MacString) == true && x.state != IxledorNOWServiceClient.IxledorNOWClientState.Deleted)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found == true)
                        {
                            // The walk is over a copy of the panel's tiles, so removing one here
                            // skips none of the others.
                            clientPanel.Controls.Remove(clienttemp);
                            // Removed connected tiles are also passed to RemoveClient with their
                            // own data. Tiles that stay are collected in clientUis for the update
                            // pass.
                            RemoveClient((IxledorNOWServiceClient.IxledorNOWClientData)clienttemp.Tag);
                        }
                        else
                            clientUis.Add(clienttemp);
                    }
                    // Pass 2 applies the same MAC rule to accessPanel. Tiles removed here are not
                    // passed to RemoveClient.
                    foreach (ClientTile clienttemp in new System.Collections.ArrayList(accessPanel.Controls))
                    {
                        bool found = true;
                        foreach (IxledorNOWServiceClient.IxledorNOWClientData x in clientdatarray)
                        {
                            IxledorNOWServiceClient.IxledorNOWClientData query = (IxledorNOWServiceClient.IxledorNOWClientData)clienttemp.Tag;
                            if (query.MacString.Equals(x.MacString)==true && x.state != IxledorNOWServiceClient.IxledorNOWClientState.Deleted)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found == true)
                        {
                            ClientTile tempClientUi = clienttemp;
                            accessPanel.Remove(tempClientUi);
                        }
                        else
                            clientUis.Add(clienttemp);
                    }
                    // Pass 3 matches each record to a surviving tile by MacString. A matching tile
                    // is updated and moved; a record with no match gets a new tile.
                    foreach (IxledorNOWServiceClient.IxledorNOWClientData cliendata in clientdatarray)
                    {
                        try
                        {
                            // A null record is skipped. A null record met in the MAC comparisons
                            // of passes 1 and 2 would throw instead, and the outer catch would log
                            // it.
                            if (cliendata == null)
                                continue;
                            bool found = false;
                            foreach (ClientTile temp in clientUis)
                            {

                                IxledorNOWServiceClient.IxledorNOWClientData query = (IxledorNOWServiceClient.IxledorNOWClientData)temp.Tag;
                                if (query.MacString.Equals(cliendata.MacString))
                                {
                                    try
                                    {
                                        // Copies the fields into the tile's existing data object
                                        // rather than replacing Tag, so the tile keeps the object
                                        // that UpdateClient compares against.
                                        query.hostname = cliendata.hostname;
                                        query.IP = cliendata.IP;
                                        query.icon = cliendata.icon;
                                        query.vendor = cliendata.vendor;
                                        query.state = cliendata.state;
                                        query.dateconnected = cliendata.dateconnected;
                                        query.datefirstseen = cliendata.datefirstseen;
                                        query.secondsConnected = cliendata.secondsConnected;
                                        query.totalConnections = cliendata.totalConnections;
                                        query.receivedSignalStrength = cliendata.receivedSignalStrength;
                                        query.accessRights.Internet = cliendata.accessRights.Internet;
                                        query.accessRights.Local = cliendata.accessRights.Local;
                                        temp.SetClientData();
                                        switch (cliendata.state)
                                        {
                                            // A Connected client is moved to clientPanel. Avatar,
                                            // repaint and ScanClientNetwork run only when the tile
                                            // was not already there, so a client that stays
                                            // connected is not rescanned.
                                            case IxledorNOWServiceClient.IxledorNOWClientState.Connected:
                                                if (accessPanel.Contains(temp))
                                                    accessPanel.Remove(temp);
                                                if (clientPanel.Contains(temp) == false)
                                                {
                                                    temp.SetClientAvatar(true);
                                                    temp.PaintClient();
                                                    clientPanel.Add(temp);
                                                    ScanClientNetwork(temp, query);
                                                }
                                                break;
                                            // A Disassociated client leaves clientPanel, with
                                            // RemoveClient called only if it was there, and is
                                            // added to accessPanel if missing.
                                            case IxledorNOWServiceClient.IxledorNOWClientState.Disassociated:
                                                if (clientPanel.Contains(temp) == true)
                                                {
                                                    clientPanel.Remove(temp);
                                                    temp.SetClientAvatar(false);
                                                    temp.PaintClient();
                                                    RemoveClient((IxledorNOWServiceClient.IxledorNOWClientData)temp.Tag);
                                                }
                                                if (accessPanel.Contains(temp) == false)
                                                    accessPanel.Add(temp);
                                                break;
                                            // Only reached when the array also has a non-Deleted
                                            // record with the same MAC, because passes 1 and 2
                                            // already dropped tiles that had none. The tile is
                                            // taken out of both panels.
                                            case IxledorNOWServiceClient.IxledorNOWClientState.Deleted:
                                                if (accessPanel.Contains(temp) == true)
                                                    accessPanel.Remove(temp);
                                                if (clientPanel.Contains(temp) == true)
                                                {
                                                    clientPanel.Remove(temp);
                                                    temp.SetClientAvatar(false);
                                                    temp.PaintClient();
                                                    RemoveClient((IxledorNOWServiceClient.IxledorNOWClientData)temp.Tag);
                                                }
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error(MethodBase.GetCurrentMethod().Name, ex);
                                    }
                                    // Set even when the update above threw, so a failed update
                                    // never leads to a duplicate tile for the same MAC.
                                    found = true;
                                    break;
                                }
                            }
                            if (found == false)
                            {
                                try
                                {
                                    // A new tile's Tag is the service record itself, and later
                                    // refreshes copy into that same object.
                                    ClientTile temp = new ClientTile(cliendata);
                                    temp.Tag = cliendata;
                                    // Tiles dock to the top, so each panel stacks them vertically.
                                    temp.Dock = DockStyle.Top;
                                    switch (cliendata.state)
                                    {
                                        case IxledorNOWServiceClient.IxledorNOWClientState.Connected:
                                            // A new Connected client is added to clientPanel and
                                            // scanned right away.
                                            clientPanel.Add(temp);
                                            temp.SetClientAvatar(true);
                                            temp.PaintClient();
                                            ScanClientNetwork(temp, cliendata);
                                            break;
                                        // A new Disassociated client goes to accessPanel with the
                                        // disconnected avatar and is not scanned.
                                        case IxledorNOWServiceClient.IxledorNOWClientState.Disassociated:
                                            accessPanel.Add(temp);
                                            temp.SetClientAvatar(false);
                                            temp.PaintClient();
                                            break;
                                        // A record that is new and already Deleted gets no panel.
                                        // Its tile is never added and is dropped.
                                        case IxledorNOWServiceClient.IxledorNOWClientState.Deleted:
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    log.Error(MethodBase.GetCurrentMethod().Name, ex);
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            log.Error(MethodBase.GetCurrentMethod().Name, ex);
                        }
                    }
                    // Layout is resumed once, after all three passes, so the panels redraw a
                    // single time for the whole refresh.
                    clientPanel.ResumeLayout();
                    accessPanel.ResumeLayout();
                }
            }

            // Runs after both locks are released. ToggleShareListLabel takes the clientPanel lock
            // again on its own.
            ToggleShareListLabel();

            // The count is the number of tiles in clientPanel, which holds the tiles of Connected
            // clients.
            SetClientCount(clientPanel.Controls.Count);
        }
        catch (Exception ex)
        {
            log.Error(MethodBase.GetCurrentMethod().Name, ex);
        }
    }

    /// <summary>
    /// Displays the no devices found label if the share list is empty, 
    /// else it shows the device list.
    /// </summary>
    void ToggleShareListLabel()
    {
        lock (clientPanel)
        {
            // Exactly one of the two is visible: the panel when it holds tiles, otherwise the
            // empty label.
            if (clientPanel.Controls.Count > 0)
            {
                clientPanel.Visible = true;
                emptyLabel.Visible = false;
            }
            else
            {
                clientPanel.Visible = false;
                emptyLabel.Visible = true;
            }
        }
    }
    #endregion
    
    /// <summary>
    /// This method updates the list that stores interface names.
    /// </summary>
    void UpdateAdapterList(string selectedGuid, IxledorNOWServiceClient.IxledorNOWInterfaceData[] interfaces)
    {
        // Paired with the ResumeLayout at the end. The structure follows UpdateInterfaceList, but
        // selection uses currentAPGuid and existing rows are updated field by field.
        adapterCombo.SuspendLayout();
        if (interfaces == null || interfaces.Length < 1)
        {
            // Empty or null input leaves just one placeholder with null data, and it is selected.
            adapterCombo.Items.Clear();
            ListDataWrapper nld = new ListDataWrapper();
            nld.name = Branding.ControlPanel_LaunchForm_NoShareInterface;
            nld.data = null;
            adapterCombo.Items.Add(nld);
            adapterCombo.SelectedIndex = 0;
        }
        else
        {
            // Snapshot so rows can be removed from adapterCombo.Items while the loop walks the
            // copy.
            object[] obj = new object[adapterCombo.Items.Count];
            int i = 0;
            foreach (object o in adapterCombo.Items)
            {
                obj[i] = o;
                i++;
            }

            bool found;
            foreach (object o in obj)
            {
                found = false;
                try
                {
                    // Unlike the interface list, placeholder rows are not spared. Their null data
                    // makes cld.Guid throw, the catch swallows it and the placeholder is removed
                    // once real adapters are reported.
                    ListDataWrapper ld = (ListDataWrapper)o;
                    IxledorNOWServiceClient.IxledorNOWInterfaceData cld = (IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data;
                    foreach (IxledorNOWServiceClient.IxledorNOWInterfaceData ifacenowdata in interfaces)
                    {
                        if (GuidsMatch(cld.Guid, ifacenowdata.Guid))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                catch (Exception)
                {

                }
                if (found == false)
                    adapterCombo.Items.Remove(o);
            }

            using (System.Drawing.Graphics g = adapterCombo.CreateGraphics())
            {
                // Starts at the combo width, so the drop-down never gets narrower than the combo.
                float MaximumTextLength = adapterCombo.Width;


                // Merge pass: each reported adapter either updates its row's data object in place
                // or is appended as a new row.
                foreach (IxledorNOWServiceClient.IxledorNOWInterfaceData ifacenowdata in interfaces)
                {
                    if (ifacenowdata != null)
                    {

                        found = false;
                        foreach (object o in adapterCombo.Items)
                        {
                            ListDataWrapper ld = (ListDataWrapper)o;
                            IxledorNOWServiceClient.IxledorNOWInterfaceData cld = (IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data;
                            if (GuidsMatch(cld.Guid, ifacenowdata.Guid))
                            {
                                found = true;
                                // Records whether the matched row is the selected one, so a change
                                // to the selected adapter can be acted on below.
                                bool fromUser = adapterCombo.SelectedItem == o;
                                bool somethingChanged = false;
                                // This flags a change when HasNewValue says so, or when the old
                                // value is empty, or when it differs from the new one. The same
                                // pattern is used for Mac and Name.
                                if (HasNewValue(cld.Ip, ifacenowdata.Ip) || string.IsNullOrEmpty(cld.Ip) || !cld.Ip.Equals(ifacenowdata.Ip))
                                {
                                    cld.Ip = ifacenowdata.Ip;
                                    somethingChanged = true;
                                }
                                
                                if (HasNewValue(cld.Mac, ifacenowdata.Mac) || string.IsNullOrEmpty(cld.Mac) || !cld.Mac.Equals(ifacenowdata.Mac))
                                {
                                    cld.Mac = ifacenowdata.Mac;
                                    somethingChanged = true;
                                }
                                if (cld.hasInternet != ifacenowdata.hasInternet)
                                {
                                    cld.hasInternet = ifacenowdata.hasInternet;
                                    somethingChanged = true;
                                }
                                if (HasNewValue(cld.Name, ifacenowdata.Name) || string.IsNullOrEmpty(cld.Name) || !cld.Name.Equals(ifacenowdata.Name))
                                {
                                    cld.Name = ifacenowdata.Name;
                                    somethingChanged = true;
                                }
                                // Settings are always copied but never count as a change.
                                // WarnNoInternet below is handled the same way.
                                cld.settings = ifacenowdata.settings; 
                                if (cld.Speed != ifacenowdata.Speed)
                                {
                                    cld.Speed = ifacenowdata.Speed;
                                    somethingChanged = true;
                                }
                                if (cld.State != ifacenowdata.State)
                                {
                                    cld.State = ifacenowdata.State;
                                    somethingChanged = true;
                                }
                                if (cld.Type != ifacenowdata.Type)
                                {
                                    cld.Type = ifacenowdata.Type;
                                    somethingChanged = true;
                                }
                                cld.WarnNoInternet = ifacenowdata.WarnNoInternet;
                                // Only a change to the selected adapter calls ReadHotspotState.
                                // The two locals it fills are not read afterwards in this method.
                                if (fromUser == true && somethingChanged == true)
                                {
                                    bool isActive = false;
                                    string operatingMode = string.Empty;
                                    ReadHotspotState(ref isActive, ref operatingMode);
                                }
                                break;
                            }
                        }
                        if (found == false)
                        {
                            try
                            {
                                // The row's text is fixed at the name reported when it is first
                                // added. Later name changes update cld.Name but not the displayed
                                // text.
                                ListDataWrapper nld = new ListDataWrapper();
                                nld.name = ifacenowdata.Name;
                                nld.data = ifacenowdata;
                                adapterCombo.Items.Add(nld);
                                // The widest new name sets the drop-down width. Rows that already
                                // existed are not measured again.
                                float MeasuredLength = g.MeasureString(ifacenowdata.Name, adapterCombo.Font).Width;
                                if (MeasuredLength > MaximumTextLength)
                                    MaximumTextLength = MeasuredLength;
                            }
                            catch (Exception ex)
                            {
                                log.Error(MethodBase.GetCurrentMethod().Name, ex);
                            }
                        }
                    }
                }
                 // Selection pass: i stops at the row whose GUID matches currentAPGuid. If i
                 // reaches Items.Count, no row matched.
                 i = 0;
                foreach (object o in adapterCombo.Items)
                {
                    ListDataWrapper ld = (ListDataWrapper)o;
                    IxledorNOWServiceClient.IxledorNOWInterfaceData cld = (IxledorNOWServiceClient.IxledorNOWInterfaceData)ld.data;
                    if (GuidsMatch(cld.Guid, ixledorState.data.currentAPGuid))
                    {
                        // The index is written only when it differs, so an already correct
                        // selection is left alone.
                        if (adapterCombo.SelectedIndex != i)
                            adapterCombo.SelectedIndex = i;
                        break;
                    }
                    i++;
                }
                // With no match the first row is chosen. The Count guard avoids setting index 0 on
                // an empty combo, which would throw.
                if (i == adapterCombo.Items.Count && adapterCombo.Items.Count > 0)
                {
                    adapterCombo.SelectedIndex = 0;
                }
                adapterCombo.DropDownWidth = Convert.ToInt32(MaximumTextLength);
                // A second fallback to the first row, for the case where the combo still reports
                // no selected item after the selection pass.
                if (adapterCombo.SelectedItem == null)
                {
                    if (adapterCombo.Items.Count > 0)
                    {
                        adapterCombo.SelectedIndex = 0;
                    }
                }
                // Runs only when adapters were reported, so the mode list is rebuilt for the
                // adapter just selected. The empty branch leaves modeCombo unchanged.
                UpdateSecurityAndSSID();
            }
        }
        // Runs for both branches, so the warning reflects the list whether or not adapters were
        // reported.
        UpdateAdapterListWarning();
        adapterCombo.ResumeLayout();
    }

    /// <summary>
    /// Gets the UI to display the appropriate text when our net stuff
    /// is all ready to go.
    /// </summary>
    void SetShareRunningState(ConnectionState state)
    {
        try
        {
            // Each case sets the action button text, its theme and tooltip, the status header and
            // the detail line. A state with no case leaves all of them unchanged.
            switch (state)
            {
                case ConnectionState.Disabled:
                    #region Disabled
                    actionButton.Text = Branding.Button_LaunchForm_Start;
                    statusLabel.Text = Branding.Header_LaunchForm_Enable;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Start);
                    #endregion
                    break;
                case ConnectionState.Paused:
                    #region Paused
                    actionButton.Text = Branding.Button_LaunchForm_Stop;
                    statusLabel.Text = Branding.Header_LaunchForm_Pausing;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Pausing);
                    #endregion
                    break;
                case ConnectionState.Enabled:
                    #region Enabled
                    actionButton.Text = Branding.Button_LaunchForm_Active;
                    statusLabel.Text = Branding.Header_LaunchForm_Active + ixledorState.data.ssid;
                    // Enabled shows the SSID in the header and a detail line of mode text, then
                    // the network separator, then encryption text, all read from
                    // ixledorState.data.
                    detailLabel.Text = GetApModeText(ixledorState.data.currentAPMode.mode) + Branding.Header_LaunchForm_Active_Network + GetApEncryptText(ixledorState.data.currentAPMode.enc);
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Active);
                    #endregion
                    break;
                case ConnectionState.Starting:
                    #region Starting
                    actionButton.Text = Branding.Button_LaunchForm_Initializing;
                    statusLabel.Text = Branding.Header_LaunchForm_Initializing;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Starting);
                    #endregion
                    break;
                case ConnectionState.Stopping:
                    #region Stopping
                    actionButton.Text = Branding.Button_LaunchForm_Stopping;
                    statusLabel.Text = Branding.Header_LaunchForm_Initializing;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Stopping);
                    #endregion
                    break;
                case ConnectionState.Initializing:
                    #region Initializing
                    actionButton.Text = Branding.Button_LaunchForm_Reinitializing;
                    statusLabel.Text = Branding.Header_LaunchForm_Enable;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Reinitializing);
                    #endregion
                    break;
                case ConnectionState.ServiceDown:
                    #region ServiceDown
                    actionButton.Text = Branding.Button_LaunchForm_Retry;
                    statusLabel.Text = Branding.Header_LaunchForm_ServiceDown;
                    detailLabel.Text = string.Empty;
                    // Passes true to ApplyButtonTheme only when the process is not running as
                    // administrator, so the Retry button is themed differently in that case.
                    if (IsRunningAsAdmin())
                        ApplyButtonTheme(actionButton, false);
                    else
                        ApplyButtonTheme(actionButton, true);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_ServiceDown);
                    #endregion
                    break;
                case ConnectionState.Update:
                    #region Update
                    // Update shows the same header and detail as Enabled. Only the button text and
                    // tooltip differ, and those come from StringTable.
                    actionButton.Text = StringTable.Get(-121983602);
                    statusLabel.Text = Branding.Header_LaunchForm_Active + ixledorState.data.ssid;
                    detailLabel.Text = GetApModeText(ixledorState.data.currentAPMode.mode) + Branding.Header_LaunchForm_Active_Network + GetApEncryptText(ixledorState.data.currentAPMode.enc);
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, StringTable.Get(-121983589));
                    #endregion
                    break;
                case ConnectionState.Restarting:
                    #region Restarting
                    actionButton.Text = Branding.Button_LaunchForm_Shutdown;
                    statusLabel.Text = Branding.Header_LaunchForm_Initializing;
                    detailLabel.Text = string.Empty;
                    ApplyButtonTheme(actionButton, false);
                    toolTip.SetToolTip(actionButton, Branding.ToolTip_LaunchForm_Shutdown);
                    #endregion
                    break;
            }
        }
        catch (Exception ex)
        {
            log.Error(MethodBase.GetCurrentMethod().Name, ex);
        }
    }
    #endregion
}
