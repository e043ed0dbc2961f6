/*
 * Keeps the hotspot settings fields checked, sets which controls are enabled from a
 * ConnectionState, and caches service data (clients, client count, internet flag, service info,
 * status) that RefreshView turns into labels, icons and tooltips. The field checks are chained by
 * wrapper methods that pass one error flag and one message string by ref from check to check, then
 * call ValidatePendingChanges. Setters that may run off the UI thread store the new value first,
 * then test InvokeRequired and redraw through a synchronous Invoke with a RefreshAction. Menu
 * handlers start worker threads for WPS PIN setup, factory reset and export to a removable drive.
 * Browser helpers navigate to or reload pageUri and reveal the browser once that page has loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Ixledor.ui;
using Ixledor.UiElements;
using Scannify;

internal sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Checks the SSID text and reports only through the ref parameters and the controls. Any
    /// failure sets error to true, puts the exception message in errorStr and turns the box red.
    /// Success never sets error to false and never clears errorStr, so a caller's earlier values
    /// pass through. Each failure stores the label text in errorMsg, then throws so the checks that
    /// follow are skipped.
    /// </summary>
    private void ValidateSsid(ref bool error, ref string errorStr)
    {
        // The label text stays empty on success, so a passing SSID clears the label.
        string errorMsg = string.Empty;

        try
        {
            // This return is inside the try, so it also skips the label, tooltip and errorBox
            // updates at the end, and a disabled box keeps whatever error text it last showed.
            if (!this.ssidBox.Enabled)
            {
                return;
            }

            string ssid = this.ssidBox.Text;

            if (ssid.Length < 1)
            {
                errorMsg = Branding.Constants.ManagementConsoleNetworkNameMustBeSet;
                throw new Exception(Branding.Constants.ManagementConsoleNetworkNameMustBeSet);
            }

            // Only printable ASCII from 0x20 (space) to 0x7E (tilde) is accepted, so a tab (0x09)
            // or 'é' (0xE9) fails here. Characters are checked before length, so a 40-character
            // name that contains a tab reports the character, not the length.
            foreach (char c in ssid.ToCharArray())
            {
                if (c < Convert.ToChar(0x20) || c > Convert.ToChar(0x7E))
                {
                    errorMsg = Branding.Constants.ManagementConsoleInvalidCharacter1 + c.ToString() + Branding.Constants.ManagementConsoleInvalidCharacter2;
                    // The label text and the exception text start with different constants. Only
                    // the exception text reaches errorStr, and from there the tooltip and
                    // errorBox.
                    throw new Exception(Branding.Constants.ManagementConsoleSSIDInvalidCharacterStart + c.ToString() + Branding.Constants.ManagementConsoleInvalidCharacter2);
                }
            }

            // Since only single-byte ASCII gets past the loop, 32 characters equals the 32-octet
            // SSID limit of 802.11.
            if (ssid.Length > 32)
            {
                errorMsg = Branding.Constants.ManagementConsoleNetworkNameOver32;
                throw new Exception(Branding.Constants.ManagementConsoleNetworkNameOver32);
            }

            // The rule against reusing the current SSID applies only when both the mode chosen in
            // the combo and the current access point mode are infrastructure.
            if (modeCombo.Items.Count >= 1 && modeCombo.SelectedItem != null && modeCombo.SelectedItem is ListDataWrapper)
            {
                ListDataWrapper ldw = (ListDataWrapper)modeCombo.SelectedItem;
                if (ldw != null && ldw.data is Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorMode)
                {
                    Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorMode cm = (Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorMode)ldw.data;
                    if (ixledorState != null && 
                        ixledorState.data != null && 
                        (cm.mode == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPMode.MODE_DOT11_BSS_TYPE_INFRASTRUCTURE) && 
                        (ixledorState.data.currentAPMode.mode == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPMode.MODE_DOT11_BSS_TYPE_INFRASTRUCTURE))
                    {
                        // When the encryption changes, keeping the current SSID is always
                        // rejected. When it stays the same, the SSID is rejected only if the
                        // password also changed. Example: current "Home" with WPA; the user keeps
                        // "Home" and WPA but types a new password, and it fails. With the password
                        // unchanged as well, it passes.
                        if (cm.enc != ixledorState.data.currentAPMode.enc)
                        {
                            if (ssid.Equals(ixledorState.data.ssid))
                            {
                                errorMsg = Branding.Constants.ManagementConsoleSelectDifferentNetworkNameThanCurrent;
                                throw new Exception(Branding.Constants.ManagementConsoleSelectDifferentNetworkNameThanCurrent);
                            }
                        }
                        else
                        {
                            if (!this.passwordBox.Text.Equals(ixledorState.data.password) && ssid.Equals(ixledorState.data.ssid))
                            {
                                errorMsg = Branding.Constants.ManagementConsoleSelectDifferentNetworkNameThanCurrent;
                                throw new Exception(Branding.Constants.ManagementConsoleSelectDifferentNetworkNameThanCurrent);
                            }
                        }
                    }
                }
            }
            // Only the colour is restored on success. The error flag keeps the value the caller
            // passed in.
            this.ssidBox.ForeColor = System.Drawing.SystemColors.WindowText;
        }
        catch (System.Exception e)
        {
            errorStr = e.Message;
            this.ssidBox.ForeColor = System.Drawing.Color.Red;
            error = true;
        }

        // The label, tooltip and errorBox are updated on both the success and failure paths, but
        // not after the disabled-box return.
        this.ssidErrorLabel.Text = errorMsg;

        // errorStr may still hold text set by an earlier check in the same caller, because this
        // method never clears it.
        toolTip.SetToolTip(this.ssidErrorLabel, errorStr);
        errorBox.SetError(errorStr);
    }

    /// <summary>
    /// Checks the interface combo through ValidateInterface and shows that combo and its label when
    /// the check passes. ValidatePendingChanges then runs whether the check passed or not. Any
    /// exception is reported with error code 0xcf100003, the window is shown, and the text is
    /// written to the console.
    /// </summary>
    private void ValidateChannel()
    {
        try
        {
            // error starts as true, so the label and combo are made visible only if
            // ValidateInterface sets it to false.
            bool error = true;
            string es = string.Empty;

            this.ValidateInterface(ref error, ref es);

            if (!error)
            {
                this.interfaceLabel.Visible = true;
                this.interfaceCombo.Visible = true;
            }
            ValidatePendingChanges();
        }
        catch (Exception e)
        {
            Ixledor.Errors error = new Ixledor.Errors();
            error.errorText = Branding.Constants.ManagementConsoleFailedToCheckAdapterCombo;
            error.errorCode = 0xcf100003;
            // Each wrapper in this file reports with its own error code, from 0xcf100001 to
            // 0xcf100005. The window is shown after the report.
            Exceptions.ShowErrorForException(error, Branding.Constants.IxledorAppName, log, e);

            ShowWindow();

            Console.WriteLine(Branding.Constants.ManagementConsoleFailedToCheckAdapterCombo);
        }
    }

    /// <summary>
    /// Checks the mode combo, then rechecks the SSID, because ValidateSsid's reuse rule depends on
    /// the mode now selected. The return applies while ApplyState has the combo disabled, for
    /// example in Starting or Refreshing.
    /// </summary>
    private void ValidateApMode()
    {
        if (this.modeCombo.Enabled == false)
        {
            return;
        }

        try
        {
            // The same pattern applies: error starts true and only an explicit false from
            // ValidateMode reveals the mode controls. The flag is then reused by ValidateSsid.
            bool error = true;
            string es = string.Empty;

            this.ValidateMode(ref error, ref es);

            if (!error)
            {
                this.modeLabel.Visible = true;
                this.modeCombo.Visible = true;
            }

            // The same error flag and message string carry over from the mode check into the SSID
            // check.
            this.ValidateSsid(ref error, ref es);
            // The entered settings are collected after both checks and before
            // ValidatePendingChanges runs.
            GetEnteredSettings();
            ValidatePendingChanges();

        }
        catch (Exception e)
        {
            Ixledor.Errors error = new Ixledor.Errors();
            error.errorText = Branding.Constants.ManagementConsoleFailedToCheckModeCombo;
            error.errorCode = 0xcf100004;
            Exceptions.ShowErrorForException(error, Branding.Constants.IxledorAppName, log, e);

            ShowWindow();

            Console.WriteLine(Branding.Constants.ManagementConsoleFailedToCheckModeCombo);
        }
    }

    /// <summary>
    /// This parameterless overload runs the ref-taking ValidatePassword, then rechecks the SSID.
    /// ValidateSsid compares passwordBox.Text with the stored password, so a password edit can
    /// change whether the current SSID is allowed.
    /// </summary>
    private void ValidatePassword()
    {
        if (!this.passwordBox.Enabled)
        {
            return;
        }

        try
        {
            bool error = true;
            string es = string.Empty;

            this.ValidatePassword(ref error, ref es);
            // es is cleared so the SSID tooltip and errorBox show only SSID problems, not the
            // password message left by ValidatePassword. The error flag is still shared
            // between the two checks.
            es = string.Empty;
            this.ValidateSsid(ref error, ref es);
            ValidatePendingChanges();
        }
        catch (Exception e)
        {
            Ixledor.Errors error = new Ixledor.Errors();
            error.errorText = Branding.Constants.ManagementConsoleFailedToCheckNetworkPassword;
            error.errorCode = 0xcf100001;
            Exceptions.ShowErrorForException(error, Branding.Constants.IxledorAppName, log, e);

            ShowWindow();

            Console.WriteLine(Branding.Constants.ManagementConsoleFailedToCheckNetworkPassword);
        }

    }

    /// <summary>
    /// Checks the adapter combo through ValidateAdapter and reveals it when the check passes. It
    /// then runs ValidatePendingChanges and EnsureServiceFoundHandler in that order. Failures are
    /// reported with code 0xcf100002.
    /// </summary>
    private void ValidateInternet()
    {
        if (!this.adapterCombo.Enabled)
        {
            return;
        }

        try
        {
            // The adapter label and combo are revealed only when ValidateAdapter clears error.
            bool error = true;
            string es = string.Empty;

            this.ValidateAdapter(ref error, ref es);

            if (!error)
            {
                this.adapterLabel.Visible = true;
                this.adapterCombo.Visible = true;
            }

            ValidatePendingChanges();
            EnsureServiceFoundHandler();
        }
        catch (Exception e)
        {
            Ixledor.Errors error = new Ixledor.Errors();
            error.errorText = Branding.Constants.ManagementConsoleFailedToCheckApAdapterCombo;
            error.errorCode = 0xcf100002;
            Exceptions.ShowErrorForException(error, Branding.Constants.IxledorAppName, log, e);

            ShowWindow();

            Console.WriteLine(Branding.Constants.ManagementConsoleFailedToCheckApAdapterCombo);
        }
    }

    /// <summary>
    /// Rechecks only the SSID. The flag starts true and ValidateSsid only ever sets it to true, so
    /// the flag is not read. The visible result is the box colour, label, tooltip and errorBox.
    /// </summary>
    private void ValidateSsidField()
    {
        if (!this.ssidBox.Enabled)
        {
            return;
        }

        try
        {
            bool error = true;
            string es = string.Empty;

            this.ValidateSsid(ref error, ref es);
            ValidatePendingChanges();
        }
        catch (Exception e)
        {
            Ixledor.Errors error = new Ixledor.Errors();
            error.errorText = Branding.Constants.ManagementConsoleFailedToCheckSSID;
            error.errorCode = 0xcf100005;
            Exceptions.ShowErrorForException(error, Branding.Constants.IxledorAppName, log, e);

            ShowWindow();

            Console.WriteLine(Branding.Constants.ManagementConsoleFailedToCheckSSID);
        }
    }

    private ConnectionState GetState() { return currentState; }

    /// <summary>
    /// Moves the form to a new ConnectionState. A request for the state it is already in is logged
    /// and dropped, so the control updates and redraw are not repeated. currentState is read on the
    /// calling thread before any marshalling. Invoke is synchronous, so a caller on a worker thread
    /// waits until ApplyState has finished on the UI thread.
    /// </summary>
    private void RequestState(ConnectionState inState)
    {
        Console.WriteLine(StringTable.Get(-121982248) + currentState + StringTable.Get(-121982232) + inState);

        if (inState == currentState)
        {
            return;
        }

        Console.WriteLine(StringTable.Get(-121982209) + inState);

        if (this.InvokeRequired == true)
        {
            this.Invoke(new RefreshAction(delegate { ApplyState(inState); }));
        }
        else
        {
            ApplyState(inState);
        }
    }

    /// <summary>
    /// Runs on the UI thread. Four independent switches set input enabling, the refresh button, the
    /// info tooltip and the empty-list label. A state that a switch does not list leaves that
    /// control as it was. UpdateWpsMenu and RefreshView come last, because both depend on the new
    /// currentState.
    /// </summary>
    private void ApplyState(ConnectionState inState)
    {
        currentState = inState;
        // The share-running state gets the new value before any control is changed.
        this.SetShareRunningState(currentState);

        switch (currentState)
        {
            // Settled states: every input and the action button are editable, and the cursor is
            // the default one.
            case ConnectionState.Disabled:
            case ConnectionState.Enabled:
            case ConnectionState.Update:
            case ConnectionState.Paused:
                this.ssidBox.Enabled = true;
                this.passwordBox.Enabled = true;
                this.interfaceCombo.Enabled = true;
                this.adapterCombo.Enabled = true;
                this.modeCombo.Enabled = true;
                this.actionButton.Enabled = true;
                this.Cursor = Cursors.Default;
                break;
            // Transitional states lock every input and the action button and show the wait cursor
            // until another state is requested.
            case ConnectionState.Starting:
            case ConnectionState.Stopping:
            case ConnectionState.Initializing:
            case ConnectionState.Restarting:
            case ConnectionState.Refreshing:
                this.ssidBox.Enabled = false;
                this.passwordBox.Enabled = false;
                this.interfaceCombo.Enabled = false;
                this.adapterCombo.Enabled = false;
                this.modeCombo.Enabled = false;
                this.actionButton.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                break;
            // ServiceDown locks the inputs but leaves the action button enabled.
            case ConnectionState.ServiceDown:
                this.ssidBox.Enabled = false;
                this.passwordBox.Enabled = false;
                this.interfaceCombo.Enabled = false;
                this.adapterCombo.Enabled = false;
                this.modeCombo.Enabled = false;
                this.actionButton.Enabled = true;
                this.Cursor = Cursors.Default;
                break;
        }

        switch (currentState)
        {
            // Transitional states show the refresh button's active image with native drawing. The
            // settled states below switch it back to the rest image.
            case ConnectionState.Starting:
            case ConnectionState.Stopping:
            case ConnectionState.Initializing:
            case ConnectionState.Restarting:
            case ConnectionState.Refreshing:
                this.refreshButton.Enabled = true;
                this.refreshButton.Image = this.refreshButton.ActiveImage;
                this.refreshButton.UseNativeDraw = true;
                break;
            case ConnectionState.Disabled:
            case ConnectionState.Enabled:
            case ConnectionState.Update:
            case ConnectionState.Paused:
                this.refreshButton.Enabled = true;
                this.refreshButton.Image = this.refreshButton.RestImage;
                this.refreshButton.UseNativeDraw = false;
                break;
            // ServiceDown is the only state that disables the refresh button.
            case ConnectionState.ServiceDown:
                this.refreshButton.Enabled = false;
                this.refreshButton.Image = this.refreshButton.RestImage;
                this.refreshButton.UseNativeDraw = false;
                break;
        }

        // Only Paused, Disabled, Initializing and ServiceDown set this tooltip. Enabled, Update,
        // Starting, Stopping, Restarting and Refreshing keep whatever text was set last.
        switch (currentState)
        {
            case ConnectionState.Paused:
                this.toolTip.SetToolTip(this.infoButton, StringTable.Get(-121982331));
                break;
            case ConnectionState.Disabled:
            case ConnectionState.Initializing:
            case ConnectionState.ServiceDown:
                // The machine name is appended to the looked-up text.
                this.toolTip.SetToolTip(this.infoButton, StringTable.Get(-121982143) + Environment.MachineName);
                break;
        }

        // Each of the ten states handled by the first switch also gets empty-list text here, with
        // three different texts across them.
        switch (currentState)
        {
            case ConnectionState.Disabled:
            case ConnectionState.Initializing:
            case ConnectionState.ServiceDown:
                this.emptyLabel.Text = StringTable.Get(-121982102);
                break;
            case ConnectionState.Starting:
            case ConnectionState.Stopping:
            case ConnectionState.Enabled:
            case ConnectionState.Update:
            case ConnectionState.Restarting:
            case ConnectionState.Refreshing:
                this.emptyLabel.Text = StringTable.Get(-121982206);
                break;
            case ConnectionState.Paused:
                this.emptyLabel.Text = StringTable.Get(-121982153);
                break;
        }

        UpdateWpsMenu();
        // RefreshView reads the state through GetState, so it must run after currentState is
        // assigned above.
        RefreshView();
    }

    #region Server Property Getters/Setters
    /// <summary>
    /// Returns the array reference that UpdateClients stored, not a copy.
    /// </summary>
    public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData[] GetClients()
    {
        return clients;
    }

    /// <summary>
    /// Unlike the count and internet setters, this always redraws, even when the same array is
    /// passed again.
    /// </summary>
    public void UpdateClients(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData[] value)
    {
        // clients is stored before the redraw is dispatched, so UpdateClientList on the UI thread sees
        // the new array.
        clients = value;
        if (this.InvokeRequired == true)
        {
            this.Invoke(new RefreshAction(UpdateClientList));
        }
        else
        {
            UpdateClientList();
        }
    }

    public int GetClientCount()
    {
        return clientCount;
    }

    /// <summary>
    /// Redraws only on a real change. Going from 3 to 3 does nothing. Going from 3 to 4 runs
    /// RefreshView, which also passes the new count to the controller.
    /// </summary>
    public void SetClientCount(int value)
    {
        if (value != clientCount)
        {
            clientCount = value;
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshAction(RefreshView));
            }
            else
            {
                RefreshView();
            }
        }
    }

    private bool HasInternet()
    {
        return hasInternet;
    }

    /// <summary>
    /// Same pattern as SetClientCount: the field is set, then RefreshView runs on the UI thread,
    /// but only when the value differs.
    /// </summary>
    private void SetHasInternet(bool value)
    {
        if (value != hasInternet)
        {
            hasInternet = value;
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshAction(RefreshView));
            }
            else
            {
                RefreshView();
            }
        }
    }

    /// <summary>
    /// The result is true whenever newValue is non-null, whatever oldValue is. It is false only
    /// when newValue is null.
    /// </summary>
    private bool HasNewValue(object oldValue, object newValue)
    {
        if (oldValue == null && newValue != null)
            return true;
        else if (oldValue != null && newValue != null)
            return true;

        return false;
    }

    public Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorInfo GetIxledorInfo()
    {
        return ixledorInfo;
    }

    /// <summary>
    /// Merges new service info into the cached object. If either side is null, the reference is
    /// replaced and CheckUpstream runs. Otherwise the cached object is changed in place field by
    /// field, and any change sets update. A null string on either side counts as a change, so a
    /// host name that is null on both sides marks an update on every call. At most one redraw
    /// follows, however many fields changed.
    /// </summary>
    public void UpdateIxledorInfo(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorInfo value)
    {
        bool update = false;

        if (value == null || ixledorInfo == null)
        {
            ixledorInfo = value;
            // CheckUpstream runs after the assignment, so it sees the new info or the null.
            CheckUpstream();
            update = true;
        }
        else
        {
            if (value.hostName == null || ixledorInfo.hostName == null || !ixledorInfo.hostName.Equals(value.hostName))
            {
                ixledorInfo.hostName = value.hostName;
                update = true;
            }
            if (value.ip == null || ixledorInfo.ip == null || !ixledorInfo.ip.Equals(value.ip))
            {
                ixledorInfo.ip = value.ip;
                update = true;
            }
            // Uptime is compared as a value. Any new uptime, such as each later report from a
            // running service, is enough to cause a redraw.
            if (ixledorInfo.upTime != value.upTime)
            {
                ixledorInfo.upTime = value.upTime;
                update = true;
            }
            // Because HasNewValue returns true for any non-null new value, a non-null new upstream
            // Guid alone is enough to enter this branch. The Name, Ip and Mac tests are only
            // reached when that Guid is null.
            if (value.upstreamInterface == null || ixledorInfo.upstreamInterface == null || 
                this.HasNewValue(ixledorInfo.upstreamInterface.Guid, value.upstreamInterface.Guid) ||
                !ixledorInfo.upstreamInterface.Guid.Equals(value.upstreamInterface.Guid) ||
                this.HasNewValue(ixledorInfo.upstreamInterface.Name, value.upstreamInterface.Name) ||
                (ixledorInfo.upstreamInterface.Name != null && !ixledorInfo.upstreamInterface.Name.Equals(value.upstreamInterface.Name)) ||
                this.HasNewValue(ixledorInfo.upstreamInterface.Ip, value.upstreamInterface.Ip) ||
                (ixledorInfo.upstreamInterface.Ip != null && !ixledorInfo.upstreamInterface.Ip.Equals(value.upstreamInterface.Ip)) ||
                this.HasNewValue(ixledorInfo.upstreamInterface.Mac, value.upstreamInterface.Mac) ||
                (ixledorInfo.upstreamInterface.Mac != null && !ixledorInfo.upstreamInterface.Mac.Equals(value.upstreamInterface.Mac)))
            {
                // The new upstreamInterface object is stored by reference, then CheckUpstream runs
                // against it.
                ixledorInfo.upstreamInterface = value.upstreamInterface;
                CheckUpstream();
                update = true;
            }
        }

        if (update)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshAction(RefreshView));
            }
            else
            {
                RefreshView();
            }
        }
    }

    private Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus GetServiceStatus()
    {
        return nowStatus;
    }

    /// <summary>
    /// ApplyServiceStatus runs on every call, on the caller's thread and before the comparison,
    /// even when the status has not changed. Only a changed status is stored and redrawn.
    /// </summary>
    private void SetServiceStatus(Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus value)
    {
        this.ApplyServiceStatus(value);
        if (value != nowStatus)
        {
            nowStatus = value;
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshAction(RefreshView));
            }
            else
            {
                RefreshView();
            }
        }
    }

    /// <summary>
    /// This getter and setter pair reads and writes the useUPnPServer field.
    /// </summary>
    private bool IsUPnPServerUsed()
    {
        return useUPnPServer;
    }

    private void SetUPnPServerUsed(bool value)
    {
        // Unlike the other setters here, a change to this flag causes no redraw and no callback.
        if (useUPnPServer != value)
        {
            useUPnPServer = value;
        }
    }

    /// <summary>
    /// This getter and setter pair reads and writes the upnpForwarding field.
    /// </summary>
    private bool IsUPnPForwardingOn()
    {
        return upnpForwarding;
    }

    private void SetUPnPForwardingOn(bool value)
    {
        if (upnpForwarding != value)
        {
            upnpForwarding = value;
        }
    }
    #endregion

    #region UI and Window State Control Functions
    /// <summary>
    /// Sends the service status, internet flag and client count to the controller when one is set,
    /// then fills statusLabel, detailLabel, leftIcon, connectionIcon and their tooltips.
    /// Initializing and ServiceDown use fixed texts and hide connectionIcon. Every other state
    /// shows it and chooses the view from the cached service status.
    /// </summary>
    public void RefreshView()
    {
        if (controller != null)
            controller.UpdateIxledorNetworkStatus(nowStatus, HasInternet(), GetClientCount());

        switch (GetState())
        {
            case ConnectionState.Initializing:
                statusLabel.Text = StringTable.Get(-121982024);
                detailLabel.Text = string.Empty;
                leftIcon.Image = IconLibrary.GetStartingIcon();
                // The fallback tooltip has the form company name + " Connection Status: " + status
                // text + suffix, with one suffix for the hotspot icon and another for the
                // connection icon.
                this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                connectionIcon.Visible = false;
                break;
            case ConnectionState.ServiceDown:
                statusLabel.Text = StringTable.Get(-121979901);
                detailLabel.Text = string.Empty;
                leftIcon.Image = IconLibrary.GetServiceDownIcon();
                connectionIcon.Visible = false;
                this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                break;
            default:
                connectionIcon.Visible = true;
                // The status comes from the cached nowStatus, which only SetServiceStatus changes.
                Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus s = GetServiceStatus();
                switch (s)
                {
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.OFFLINE:
                        statusLabel.Text = Branding.Constants.IxledorNOWConnectionStatusOffline;
                        detailLabel.Text = string.Empty;
                        leftIcon.Image = IconLibrary.GetHotspotIcon();
                        connectionIcon.Image = IconLibrary.GetNoInternetIcon();
                        this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                        this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                        break;
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.BAD_VISTA_DRIVER:
                        statusLabel.Text = Branding.Constants.IxledorNOWConnectionStatusCannotSetHotspot;
                        detailLabel.Text = StringTable.Get(-121979685);
                        leftIcon.Image = IconLibrary.GetHotspotIcon();
                        connectionIcon.Image = IconLibrary.GetNoInternetIcon();
                        this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                        this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                        break;
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.ONLINE:
                        // ixledorState.data is read here without a null check, so ONLINE assumes
                        // the settings have been loaded. The singular or plural word is chosen by
                        // the count: 1 gets Connected3, while 0 or 2+ get Connected4.
                        statusLabel.Text = ixledorState.data.ssid + Branding.Constants.IxledorNOWConnectionStatusConnected + GetClientCount() + Branding.Constants.IxledorNOWConnectionStatusConnected2 + ((GetClientCount() == 1) ? Branding.Constants.IxledorNOWConnectionStatusConnected3 : Branding.Constants.IxledorNOWConnectionStatusConnected4) + Branding.Constants.IxledorNOWConnectionStatusConnected5;

                        // The upstream name appears in the detail line only when the info, its
                        // upstreamInterface and the name are all non-null. Any missing link falls
                        // to the logging branch below.
                        if (GetIxledorInfo() != null && GetIxledorInfo().upstreamInterface != null && GetIxledorInfo().upstreamInterface.Name != null)
                        {
                            detailLabel.Text = GetIxledorInfo().upstreamInterface.Name;
                            // With internet available, a slow upstream link gets the warning icon.
                            // Without internet, the plain internet icon is still shown, with a
                            // tooltip that names the upstream and says the user overrode it.
                            if (HasInternet())
                            {
                                if (!IsSlowLink(GetIxledorInfo().upstreamInterface))
                                {
                                    connectionIcon.Image = IconLibrary.GetInternetIcon();
                                    this.toolTip.SetToolTip(connectionIcon, Branding.Constants.IxledorConnectionStatusOnline);
                                }
                                else
                                {
                                    connectionIcon.Image = IconLibrary.GetInternetWarningIcon();
                                    this.toolTip.SetToolTip(connectionIcon, Branding.Constants.IxledorConnectionStatusOffline);
                                }
                            }
                            else
                            {
                                connectionIcon.Image = IconLibrary.GetInternetIcon();
                                this.toolTip.SetToolTip(connectionIcon, GetIxledorInfo().upstreamInterface.Name + Branding.Constants.IxledorConnectionOverrridenByUser);
                            }
                        }
                        else
                        {
                            #region Log Current Status
                            // The debug line prints "True" for whichever link of the chain is null
                            // and leaves the entries after it empty.
                            log.Debug("IxledorInfo==null:" + (GetIxledorInfo() == null ? "True" : string.Empty) +
                                      " IxledorInfo.upstreamInterface==null:" + (GetIxledorInfo() == null ? string.Empty : ((GetIxledorInfo().upstreamInterface == null ? "True" : string.Empty))) +
                                      " IxledorInfo.upstreamInterface.Name==null:" + (GetIxledorInfo() == null ? string.Empty : ((GetIxledorInfo().upstreamInterface == null ? "True" : ((GetIxledorInfo().upstreamInterface.Name == null ? "True" : string.Empty))))) +
                                      Branding.Constants.IxledorNOWConnectionStatusConnected5
                                     );
                            #endregion

                            detailLabel.Text = Branding.Constants.IxledorConnectionStatusOffline;
                            connectionIcon.Image = IconLibrary.GetNoInternetIcon();
                            this.toolTip.SetToolTip(connectionIcon, Branding.Constants.IxledorConnectionStatusNotConnected);
                        }

                        // The left icon depends on the count. 0 shows the hotspot icon with the
                        // ready tooltip. 1 uses the singular text. 5 gives "5" followed by the
                        // plural text.
                        if (GetClientCount() > 0)
                        {
                            leftIcon.Image = IconLibrary.GetClientsIcon();
                            if (GetClientCount() == 1)
                            {
                                this.toolTip.SetToolTip(leftIcon, Branding.Constants.IxledorNOWPeerConnected);
                            }
                            else
                            {
                                this.toolTip.SetToolTip(leftIcon, GetClientCount() + Branding.Constants.IxledorNOWPeersConnected);
                            }
                        }
                        else
                        {
                            leftIcon.Image = IconLibrary.GetHotspotIcon();
                            this.toolTip.SetToolTip(leftIcon, Branding.Constants.IxledorNOWConnectionStatusReady);
                        }
                        break;
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.CANNOT_GO_ONLINE:
                        statusLabel.Text = Branding.Constants.IxledorNOWConnectionStatusCannotConnect;
                        detailLabel.Text = string.Empty;
                        leftIcon.Image = IconLibrary.GetHotspotIcon();
                        connectionIcon.Image = IconLibrary.GetNoInternetIcon();
                        this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                        this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                        break;
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.WAITING:
                        statusLabel.Text = Branding.Constants.IxledorNOWConnectionStatusWaiting;
                        detailLabel.Text = string.Empty;
                        leftIcon.Image = IconLibrary.GetHotspotIcon();
                        connectionIcon.Image = IconLibrary.GetNoInternetIcon();
                        this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                        this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                        break;
                    // UNKNOWN leaves connectionIcon's image as it was.
                    case Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWStatus.UNKNOWN:
                        statusLabel.Text = Branding.Constants.IxledorNOWConnectionStatusUnknown;
                        detailLabel.Text = string.Empty;
                        leftIcon.Image = IconLibrary.GetHotspotIcon();
                        this.toolTip.SetToolTip(leftIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorNOWConnectionStateSuffix);
                        this.toolTip.SetToolTip(this.connectionIcon, Branding.Constants.CompanyName + " Connection Status: " + statusLabel.Text + Branding.Constants.IxledorConnectionStateSuffix);
                        break;
                    // Any other status leaves every label and icon from the last refresh
                    // unchanged.
                    default:
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// WPS setup runs on its own thread so a long StartWPSPin call does not block the UI.
    /// Exceptions are caught inside RunWpsPin. The PIN is the device's own, asked for each time.
    /// </summary>
    private void OnWpsClick(object sender, EventArgs e)
    {
        string pin = ChoiceDialog.InputBox(Branding.Menu_WpsPin, Branding.Menu_WpsPin_DevicePin);
        // Only a null result stops here. Any other string, including an empty one, is passed to
        // RunWpsPin.
        if (pin == null)
        {
            return;
        }

        try
        {
            // The try covers only creating and starting the thread. Failures inside RunWpsPin are
            // caught on the worker thread.
            new Thread(() => RunWpsPin(pin)).Start();
        }
        catch (Exception oops)
        {
            log.Error(StringTable.Get(-121979304), oops);
        }
    }

    /// <summary>
    /// Runs DoFactoryReset on a new thread so the click returns at once. Only a failure to start
    /// that thread is logged here.
    /// </summary>
    private void OnResetClick(object sender, EventArgs e)
    {
        try
        {
            new Thread(new ThreadStart(DoFactoryReset)).Start();
        }
        catch (Exception oops)
        {
            log.Error(StringTable.Get(-121979295), oops);
        }

    }

    /// <summary>
    /// The drive list is rebuilt each time the menu opens, so drives inserted or removed since the
    /// last opening are shown correctly.
    /// </summary>
    private void OnRemovableMenuOpening(object sender, EventArgs e)
    {
        LoadRemovableDrives(exportMenuItem);
    }

    /// <summary>
    /// Static, so other forms can fill their own menu item with it. Clears the parent's drop-down,
    /// then adds one item per removable drive, with its DriveInfo in Tag for
    /// OnDriveMenuItemClicked. An empty volume label shows only the root, such as "E:\". Otherwise
    /// the label is followed by the root between two status constants.
    /// </summary>
    public static void LoadRemovableDrives(ToolStripMenuItem parent)
    {
        try
        {
            parent.DropDown.Items.Clear();

            bool fnd = false;

            DriveInfo[] drivelist = DriveInfo.GetDrives();
            foreach (DriveInfo di in drivelist)
            {
                if (di.DriveType == DriveType.Removable)
                {
                    // A drive whose properties throw, such as an empty card reader slot where
                    // VolumeLabel raises IOException, is skipped without a menu item or a log
                    // entry.
                    try
                    {
                        string txt = di.VolumeLabel;
                        if (txt.Length < 1)
                        {
                            txt = di.RootDirectory.ToString();
                        }
                        else
                        {
                            txt = txt + Branding.Constants.IxledorNOWConnectionStatusConnected + di.RootDirectory.ToString() + Branding.Constants.IxledorNOWConnectionStatusConnected5;
                        }
                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.Text = txt;
                        item.Tag = di;
                        Console.WriteLine(di.VolumeLabel);
                        parent.DropDown.Items.Add(item);
                        fnd = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The placeholder is added as a plain string, so its Tag is null and
            // OnDriveMenuItemClicked ignores a click on it.
            if (!fnd)
            {
                parent.DropDown.Items.Add(Branding.Constants.IxledorNOWNoDrives);
            }
        }
        catch (Exception oops)
        {
            log.Error(Branding.Constants.IxledorNOWUnexpectedException, oops);
        }
    }

    private void OnDriveMenuItemClicked(System.Object sender, ToolStripItemClickedEventArgs e)
    {
        // A null Tag marks the no-drives placeholder.
        if (e.ClickedItem.Tag == null)
            return;

        // Exports the current settings object from ixledorState to the chosen drive.
        ExportSettingsToDrive((System.IO.DriveInfo)e.ClickedItem.Tag, ixledorState.data);
    }

    public static void ExportSettingsToDrive(DriveInfo di, Ixledor.ServiceComms.IxledorNOWServiceClient.HotspotSettings hs)
    {
        try
        {
            // The window is created and shown on a new thread, separate from the UI thread.
            // ShowAndExport is expected to run its own message loop there.
            new Thread(() => new PleaseInsertWindow(di, hs).ShowAndExport()).Start();
        }
        catch (Exception oops)
        {
            log.Error(Branding.Constants.IxledorNOWUnexpectedException, oops);
        }
    }

    /// <summary>
    /// With needsReload set, the page is refreshed if the browser already shows pageUri, or
    /// navigated to otherwise, and errors on that path are ignored. Without the flag, it always
    /// navigates.
    /// </summary>
    private void NavigateToPage()
    {
        try
        {
            if (this.needsReload)
            {
                // The flag is cleared before the attempt, so a reload that throws is not retried
                // on the next call.
                this.needsReload = false;
                try
                {
                    HtmlDocument doc = browser.Document;
                    // The whole URL string must match pageUri, so the same page with a different
                    // query or fragment is navigated to again rather than refreshed.
                    if ((doc != null) && doc.Url.ToString().Equals(pageUri.ToString()))
                    {
                        browser.Refresh();
                    }
                    else
                    {
                        browser.Navigate(pageUri);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
                browser.Navigate(pageUri);
        }
        catch (Exception ex)
        {
            log.Error(StringTable.Get(-121979153), ex);
        }
    }

    /// <summary>
    /// Swaps the banner for the browser once the loaded document's URL matches pageUri, then clears
    /// browserReady and idleTicks. Before the page matches, nothing changes, and exceptions are
    /// ignored, so it can be called again to poll.
    /// </summary>
    private void ShowBrowserWhenReady()
    {
        try
        {
            HtmlDocument doc = browser.Document;
            if ((doc != null) && doc.Url.ToString().Equals(pageUri.ToString()))
            {
                this.bannerList.Visible = false;
                browser.Visible = true;
                this.browserReady = false;
                this.idleTicks = 0;
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Moves from the network tab to the sharing tab. Any other current tab is left as it is.
    /// </summary>
    private void ShowSettingsTabIfMain()
    {
        log.Debug("bottomTabs_TabChanged");
        if (this.tabControl.CurrentPage == this.networkTab)
        {
            this.tabControl.setCurrent(this.sharingTab);
        }
    }

    /// <summary>
    /// Three separate try blocks keep a failure in the local list refresh from stopping the
    /// controller's adapter and AP list updates. The AP adapter list is matched with currentAPGuid
    /// and the internet interface list with internetGuid.
    /// </summary>
    private void RefreshAllData()
    {
        try
        {
            log.Debug("Initializing Complete");
            UpdateClientList();
            // Get the services list
            UpdateAdapterList(ixledorState.data.currentAPGuid, ixledorState.apList);
            UpdateInterfaceList(ixledorState.data.internetGuid, ixledorState.adaptList);
        }
        catch (Exception oops)
        {
            log.Error("Error init over", oops);
        }

        try
        {
            controller.UpdateAdaptList();
        }
        catch (Exception oops)
        {
            log.Error(Branding.Constants.IxledorNOWUnexpectedException, oops);
        }

        try
        {
            controller.UpdateApList();
        }
        catch (Exception oops)
        {
            log.Error(Branding.Constants.IxledorNOWUnexpectedException, oops);
        }
    }

    private void RefreshTray()
    {
        controller.RefreshTray();
    }

    /// <summary>
    /// Asks the controller to refresh state, both lists and clients, then resets the SSID, security
    /// and channel views. There is no try, so any exception goes to the caller.
    /// </summary>
    private void ResetStatusViews()
    {
        controller.RefreshState();
        controller.UpdateAdaptList();
        controller.UpdateApList();
        controller.RefreshClients();
        UpdateSecurityAndSSID();
        ResetChannelCombo();
    }

    public void ScanClientsForServices()
    {
        // The panel is locked while it is enumerated, to guard against concurrent changes to its
        // tiles. Each tile's Tag must hold a IxledorNOWClientData.
        lock (this.clientPanel)
        {
            // The foreach casts every control in the panel to ClientTile, so the panel must hold
            // only tiles.
            foreach (ClientTile cp in this.clientPanel.Controls)
            {
                Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData clientData = (Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorNOWClientData)cp.Tag;
                // One scanner is started for each client's IP, and all of them report to the
                // shared serviceFoundHandler.
                ServiceScanner scanner = new ServiceScanner(clientData.IP);
                scanner.startScan(serviceFoundHandler);
            }
        }
    }

    /// <summary>
    /// Resets every tile in both panels. Each panel is locked on its own and released before the
    /// next is taken, so the two locks are never held together.
    /// </summary>
    private void ResetClientPanels()
    {
        lock (this.clientPanel)
        {
            foreach (ClientTile cp in this.clientPanel.Controls)
            {
                cp.Reset();
            }
        }

        lock (this.accessPanel)
        {
            foreach (ClientTile cp in this.accessPanel.Controls)
            {
                cp.Reset();
            }
        }
    }

    /// <summary>
    /// Builds a security configuration string from the current AP settings and starts a WPS PIN
    /// session for the current AP adapter. Each format gets the SSID, the password and a mode
    /// constant. Infrastructure supports WEP40, WEP104 and WPA_USE_GROUP. Independent mode supports
    /// only WEP40. Any other mix leaves securityType as an empty string.
    /// </summary>
    private void RunWpsPin(string pin)
    {
        try
        {
            string securityType = "";
            if (ixledorState.data.currentAPMode.mode == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPMode.MODE_DOT11_BSS_TYPE_INFRASTRUCTURE)
            {
                if (ixledorState.data.currentAPMode.enc == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPEncrypt.MODE_DOT11_CIPHER_ALGO_WEP40)
                {
                    securityType = string.Format(Branding.Constants.Dot11WPSConfigWep40Format, ixledorState.data.ssid, ixledorState.data.password, Branding.Constants.Dot11WPSConfigWpsMode);
                }
                else if (ixledorState.data.currentAPMode.enc == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPEncrypt.MODE_DOT11_CIPHER_ALGO_WEP104)
                {
                    securityType = string.Format(Branding.Constants.Dot11WPSConfigWep104Format, ixledorState.data.ssid, ixledorState.data.password, Branding.Constants.Dot11WPSConfigWpsMode);
                }
                else if (ixledorState.data.currentAPMode.enc == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPEncrypt.MODE_DOT11_CIPHER_ALGO_WPA_USE_GROUP)
                {
                    // The WPA_USE_GROUP cipher is paired with the Wpa2Tkip format.
                    securityType = string.Format(Branding.Constants.Dot11WPSConfigWpa2TkipFormat, ixledorState.data.ssid, ixledorState.data.password, Branding.Constants.Dot11WPSConfigWpsMode);
                }
            }
            else if (ixledorState.data.currentAPMode.mode == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPMode.MODE_DOT11_BSS_TYPE_INDEPENDENT && ixledorState.data.currentAPMode.enc == Ixledor.ServiceComms.IxledorNOWServiceClient.IxledorAPEncrypt.MODE_DOT11_CIPHER_ALGO_WEP40)
            {
                // Independent (ad hoc) mode with WEP40 uses the WpaAec format and the ad hoc mode
                // constant instead of the WPS one.
                securityType = string.Format(Branding.Constants.Dot11WPSConfigWpaAecFormat, ixledorState.data.ssid, ixledorState.data.password, Branding.Constants.Dot11WPSConfigAdhocMode);
            }

            WPSLib.WPS wps = new WPSLib.WPS();
            // Settings are read from ixledorState.data on this worker thread without locking. The
            // result is only written to the console.
            Console.WriteLine(Branding.Constants.Dot11WPSStartResult + wps.StartWPSPin(ixledorState.data.currentAPGuid, ixledorState.data.ssid, pin, securityType));
        }
        catch (Exception oops)
        {
            // Failures are written only to the console, and nothing is shown to the user.
            Console.WriteLine(oops.ToString());
        }
    }
    #endregion
}
