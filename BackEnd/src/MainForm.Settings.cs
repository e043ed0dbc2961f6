/*
 * Lets the main form pull hotspot settings from the background service and push the user's choices
 * back to it. SetValues asks the service for cloneable networks and has the user pick one by SSID.
 * It then posts SetValuesInner through BeginInvoke, which selects the WPA/WPA2-mixed access-point
 * mode, fills the SSID and password boxes and shows the window. SetState merges a state snapshot
 * into the form's own state object, refreshes the UI and drives the connection state machine when
 * the snapshot reports running. The other members forward toggles and per-client changes to
 * serviceClient, keep the client tile panels in step and report left-panel clicks as UI events.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixledor;
using Ixledor.ui;
using Ixledor.UiElements;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using log4net;
using Ixledor.i18n;

internal sealed partial class MainForm : Form
{
    /// <summary>
    /// The follow-up work, SetValuesInner and ShowWindow, is posted through BeginInvoke and only
    /// when the window handle exists; without a handle the picked settings are dropped. Any
    /// exception, including one from the service call, is logged and swallowed.
    /// </summary>
    internal void SetValues()
    {
        try
        {
            HotspotSettings[] clonables = serviceClient.GetClonableNetworks();
            HotspotSettings settings = null;
            // With no cloneable network the user gets an error whose text puts the application's
            // short name before each localized part, and the window is still shown, but settings
            // stays null so nothing is applied below.
            if (clonables.Length < 1)
            {
                Errors err = new Errors();
                err.errorCode = 3473944577u;
                err.errorText = AppInfo.GetInstance().NameShort + I18nManager.LocalizedMessage("AdvancedView", "SETVALUES_NO_WIFI_error") + AppInfo.GetInstance().NameShort +
                                I18nManager.LocalizedMessage("AdvancedView", "SETVALUES_NO_WIFI_instructions");

                Exceptions.ShowError(err, I18nManager.LocalizedMessage("AdvancedView", "SETVALUES_NO_WIFI_header"), log);

                if (IsHandleCreated)
                    BeginInvoke(new EventHandler(delegate { ShowWindow(); }));
            }
            else
            {
                string[] choices = new string[clonables.Length];
                for (int i = 0; i < choices.Length; i++)
                {
                    choices[i] = clonables[i].ssid;
                }

                // The dialog lists the SSIDs in the same order as clonables, so the returned index
                // maps straight back to the matching settings object.
                int pickedIndex = ChoiceDialog.ChoiceBox(AppInfo.GetInstance().NameLong + I18nManager.LocalizedMessage("AdvancedView", "CHOICE_BOX_Ask_User_To_Choose_A_SSID"), I18nManager.LocalizedMessage("AdvancedView", "CHOICE_BOX_File_Sharing_Quick_Answer"), choices);

                //Must cancel, return.
                if (pickedIndex == -1) return;

                //One bound check, please.
                if (pickedIndex >= clonables.Length) pickedIndex = clonables.Length - 1;
                settings = clonables[pickedIndex];
            }

            // settings is null on the no-network path, so this post only happens after a
            // successful pick.
            if (settings != null && IsHandleCreated)
                BeginInvoke(new Action<HotspotSettings>(SetValuesInner), new object[] { settings });
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Fetch_Hotspot_Settings"), e);
        }
    }


    /// <summary>
    /// Copies the picked SSID and password into the edit boxes only if modeCombo holds a
    /// WPA/WPA2-mixed access-point entry; otherwise an error dialog is shown and the boxes keep
    /// their text. When modeCombo is disabled it returns at once and the window is not shown.
    /// </summary>
    public void SetValuesInner(HotspotSettings s)
    {
        try
        {
            if (!modeCombo.Enabled)
            {
                return;
            }

            bool found = false;
            // The loop does not stop at the first match, so if several items qualify the last one
            // stays selected; null items and items holding something other than an IxledorMode are
            // skipped.
            foreach (ListDataWrapper wrapper in modeCombo.Items)
            {
                if (wrapper != null && wrapper.data is IxledorMode)
                {
                    IxledorMode modei = (IxledorMode)wrapper.data;
                    if (modei.enc == IxledorAPEncrypt.Encrypt_WPAWPA2Mixed && modei.mode == IxledorAPMode.AP)
                    {
                        modeCombo.SelectedItem = wrapper;
                        found = true;
                    }
                }
            }

            if (!found)
            {
                Errors connErr = new Errors();
                connErr.errorCode = 3473944578u;
                connErr.errorText = I18nManager.LocalizedMessage("AdvancedView", "WIFI_SECURITY_ERROR");

                Exceptions.ShowError(connErr, I18nManager.LocalizedMessage("AdvancedView", "SETVALUES_NO_WIFI_header"), log);
            }
            else
            {
                ssidBox.Text = s.ssid;
                passwordBox.Text = s.password;
            }

            // The window is shown on both the found and the not-found paths, as a further post to
            // the message queue.
            if (IsHandleCreated)
                BeginInvoke(new EventHandler(delegate { ShowWindow(); }));
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Set_The_Hotspot_Settings"), e);
        }
    }


    /// <summary>
    /// Hands out the live data object that SetState writes into, so callers see later updates
    /// through it.
    /// </summary>
    internal HotspotSettings GetSettings()
    {
        return ixledorState.data;
    }
    private void minimizeButton_Click(object sender, EventArgs e)
    {
        SaveHeightAndHide();
    }


    internal IxledorState GetIxledorState()
    {
        return ixledorState;
    }

    /// <summary>
    /// Copies the snapshot field by field into ixledorState.data, replaces the AP and adapter
    /// lists, then refreshes the UI from the merged state. A null s, s.data or ixledorState.data
    /// throws, and the exception is only logged.
    /// </summary>
    internal void SetState(IxledorState s)
    {
        try
        {

            // Fields are copied into the existing ixledorState.data instead of replacing the
            // object, so anything holding that object sees the new values.
            ixledorState.data.currentAPGuid = s.data.currentAPGuid;
            // The mode is copied member by member as well, so the existing currentAPMode object
            // stays in place.
            ixledorState.data.currentAPMode.enc = s.data.currentAPMode.enc;
            ixledorState.data.currentAPMode.mode = s.data.currentAPMode.mode;

            ixledorState.data.internet = s.data.internet;
            ixledorState.data.internetGuid = s.data.internetGuid;
            ixledorState.data.password = s.data.password;
            ixledorState.data.ssid = s.data.ssid;

            // The lists are assigned whole rather than merged with the current ones.
            ixledorState.apList = s.apList;
            ixledorState.adaptList = s.adaptList;

            log.Debug(I18nManager.LocalizedMessage("AdvancedView", "DEBUG_LOG_Setting_State"));
            UpdateFromState(true);

            //We are running. Handle our SM transition for WAS RUNNING.
            if (s.data.running)
            {
                // If a transition is already in progress nothing more happens, not even the
                // warnings thread; an Enabled connection is asked to restart, and any other state
                // is asked to start.
                if (IsWorking())
                    return;
                else if (GetState() == ConnectionState.Enabled)
                    RequestState(ConnectionState.Restarting);
                else
                    RequestState(ConnectionState.Starting);

                // ShowConnectWarnings runs on its own thread, so SetState returns without waiting
                // for it.
                Thread t = new Thread(new ThreadStart(ShowConnectWarnings));
                t.Start();
            }

        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Set_State"), e);
        }
    }

    public NxDomainState GetNxDomainHandling()
    {
        return domainState;
    }

    /// <summary>
    /// The service is called only when the value changes, so repeating the current state costs no
    /// service call.
    /// </summary>
    public void SetNxDomainHandling(NxDomainState s)
    {
        if (s != domainState)
        {
            domainState = s;
            serviceClient.SetNxDomainHandling(domainState);
        }
    }

    public bool GetUseUPnPServer()
    {
        return IsUPnPServerUsed();
    }

    public void SetUseUPnPServer(bool value)
    {
        if (value != IsUPnPServerUsed())
        {
            // The local flag is set first and then read back, so the service receives exactly what
            // IsUPnPServerUsed reports after the change.
            SetUPnPServerUsed(value);
            serviceClient.SetUseUPnPServer(IsUPnPServerUsed());
        }
    }

    public bool GetUPnPForwarding()
    {
        return IsUPnPForwardingOn();
    }

    public void SetUPnPForwarding(bool value)
    {
        if (value != IsUPnPForwardingOn())
        {
            // The same pattern as the UPnP server toggle: set locally, then send the read-back
            // value to the service.
            SetUPnPForwardingOn(value);
            serviceClient.SetUPnPForwarding(IsUPnPForwardingOn());
        }
    }

    internal void SetClientAccess(IxledorNOWClientData client, bool access)
    {
        try
        {
            serviceClient.SetClientAccessInternet(client, access);
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Set_The_Client_Access"), e);
        }
    }

    internal void SetClientAccessLocal(IxledorNOWClientData client, bool access)
    {
        try
        {
            serviceClient.SetClientAccessLocal(client, access);
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Set_Local_Client_Access"), e);
        }
    }


    /// <summary>
    /// Asks the service to drop the client, then clears the first cached entry with the same MAC
    /// string and removes every matching tile from accessPanel. Matching is by MacString, so a
    /// different object for the same device still matches.
    /// </summary>
    internal void ForgetClient(IxledorNOWClientData client)
    {
        try
        {
            serviceClient.RemoveClientData(client);

            //Clear all previously seen records of this client waiting to remove.
            for (int i = 0; i < GetClients().Length; i++)
            {
                IxledorNOWClientData cacheClient = GetClients()[i];
                if (cacheClient != null && cacheClient.MacString.Equals(client.MacString))
                {
                    GetClients()[i] = null;
                    break;
                }
            }
            // Matching tiles are collected first and removed in a second loop, so the Controls
            // collection is not changed while it is being enumerated; a control that is not a
            // ClientTile makes the foreach cast throw, which lands in the catch below.
            lock (accessPanel)
            {
                List<ClientTile> existing = new List<ClientTile>();
                foreach (ClientTile cdr in accessPanel.Controls)
                {
                    IxledorNOWClientData ccdr = cdr.Tag as IxledorNOWClientData;
                    if (ccdr != null && ccdr.MacString.Equals(client.MacString))
                    {
                        existing.Add(cdr);
                    }
                }
                foreach (ClientTile x in existing)
                {
                    accessPanel.Remove(x);
                }
            }
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Removing_Connected_Client"), e);
        }
    }

    /// <summary>
    /// Sends the whole client record to the service through UpdateClientData; a failure is logged
    /// with the same message ForgetClient uses.
    /// </summary>
    internal void LockClient(IxledorNOWClientData client)
    {
        try
        {
            serviceClient.UpdateClientData(client);
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Removing_Connected_Client"), e);
        }
    }

    private void ShowPasswordChar(object sender, EventArgs e)
    {
        Console.WriteLine(I18nManager.LocalizedMessage("ERROR_LOG", ""));
        // A PasswordChar of '\0' makes the TextBox show its text unmasked.
        passwordBox.PasswordChar = Convert.ToChar(0);
    }

    private void HidePasswordChar(object sender, EventArgs e)
    {
        Console.WriteLine(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_About_To_Hide_Password"));
        passwordBox.PasswordChar = '•';

        // Calls the text-changed handler directly, because changing PasswordChar leaves Text
        // unchanged and so raises no TextChanged.
        passwordBox_TextChanged(sender, e);
    }

    /// <summary>
    /// Refreshes the given tile in whichever panel holds it, comparing by reference; each panel is
    /// locked while its controls are walked, the same lock ForgetClient takes on accessPanel.
    /// </summary>
    internal void UpdateClientTile(ClientTile tile)
    {
        lock (clientPanel)
        {
            foreach (ClientTile row in clientPanel.Controls)
            {
                if (row == tile)
                {
                    clientPanel.Update(row);
                }
            }
        }
        lock (accessPanel)
        {
            foreach (ClientTile row in accessPanel.Controls)
            {
                if (row == tile)
                {
                    accessPanel.Update(row);
                }
            }
        }
    }

    internal void PlaceClientDataRow(ServiceItemControl c)
    {
        clientManager.EnsureClient(c);
    }

    /// <summary>
    /// After the user finishes resizing, stores the new height in AppController.WindowSize and
    /// places the window next to the tray again.
    /// </summary>
    private void MainForm_ResizeEnd(object sender, EventArgs e)
    {
        AppController.WindowSize.height = this.Height;
        PositionNearTray();
    }

    private void infoButton_Click(object sender, EventArgs e)
    {
        // The menu opens at the cursor, converted to the button's client coordinates because Show
        // takes a point relative to that control.
        infoButton.ContextMenuStrip.Show(infoButton,
            infoButton.PointToClient(System.Windows.Forms.Cursor.Position));
    }

    /// <summary>
    /// Opens a ClientSettingsForm for the selected interface's settings and moves it so its
    /// bottom-right corner sits at the pointer. For example, a 300x200 form with the pointer at
    /// (1000, 800) ends up at (700, 600).
    /// </summary>
    private void interfaceSettingsButton_Click(object sender, EventArgs e)
    {
        if (interfaceCombo.SelectedItem != null && interfaceCombo.SelectedItem is ListDataWrapper)
        {
            ListDataWrapper w = (ListDataWrapper)interfaceCombo.SelectedItem;

            if (w != null && w.data != null && w.data is IxledorNOWInterfaceData)
            {
                IxledorNOWInterfaceData network = (IxledorNOWInterfaceData)w.data;
                ClientSettingsForm settingsForm = new ClientSettingsForm(network.settings);
                settingsForm.Location = MousePosition;
                settingsForm.Show();

                Point corner = new Point(Cursor.Position.X, MousePosition.Y);
                corner.X = corner.X - settingsForm.Size.Width;
                corner.Y = corner.Y - settingsForm.Size.Height;
                settingsForm.Location = corner;
            }
        }
    }

    /// <summary>
    /// A null serviceClient makes this a silent no-op and service failures are only logged, so the
    /// click handlers below never throw from reporting.
    /// </summary>
    public void ReportUIEvent(string category, string action, string label)
    {
        try
        {
            if (serviceClient != null)
                serviceClient.ReportUIEvent(category, action, label);
        }
        catch (Exception e)
        {
            log.Error(I18nManager.LocalizedMessage("AdvancedView", "ERROR_LOG_While_Trying_To_Report_UI_Event"), e);
        }
    }

    private void ButtonMobileHotSpot(object sender, EventArgs e)
    {
        ReportUIEvent(I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons"),
            I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Clicked"), I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Mobile_Hot_Spot"));
    }

    private void ButtonInternetSharing(object sender, EventArgs e)
    {
        ReportUIEvent(I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons"),
            I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Clicked"), I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Internet_Sharing"));
    }

    private void ButtonFreeWiFi(object sender, EventArgs e)
    {
        ReportUIEvent(I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons"),
            I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Clicked"), I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Free_Wi-Fi"));
    }

    private void ButtonMediaExtender(object sender, EventArgs e)
    {
        ReportUIEvent(I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons"),
            I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Clicked"), I18nManager.LocalizedMessage("AdvancedView", "LEFT_PANEL_Buttons_Media_Extender"));
    }

    /// <summary>
    /// Reports the click under the label for the selected tab: 0 mobile hot spot, 1 internet
    /// sharing, 2 free Wi-Fi, 3 media extender; any other index reports nothing.
    /// </summary>
    private void LeftPanelButtonClicked(object sender, EventArgs e)
    {
        switch (tabControl.GetSelectedIndex())
        {
            case 0:
                ButtonMobileHotSpot(sender, e);
                return;

            case 1:
                ButtonInternetSharing(sender, e);
                return;

            case 2:
                ButtonFreeWiFi(sender, e);
                return;

            case 3:
                ButtonMediaExtender(sender, e);
                return;

            default:
                return;
        }
    }

    /// <summary>
    /// Disposes the components container only on an explicit dispose, not on the finalizer path,
    /// then lets Form release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
