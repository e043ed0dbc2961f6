using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixledor.UiElements;
using GrayIris.Utilities.UI.Controls;

internal sealed partial class MainForm : System.Windows.Forms.Form
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Security Modes", System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Encryption Modes", System.Windows.Forms.HorizontalAlignment.Left);
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.rootLayout = new System.Windows.Forms.TableLayoutPanel();
        this.bannerList = new System.Windows.Forms.ListView();
        this.primaryColumn = new System.Windows.Forms.ColumnHeader();
        this.newsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.removeNewsItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.contentLayout = new System.Windows.Forms.TableLayoutPanel();
        this.minimizeButton = new Ixledor.UiElements.PictureButton();
        this.statusLabel = new System.Windows.Forms.Label();
        this.detailLabel = new System.Windows.Forms.Label();
        this.infoButton = new Ixledor.UiElements.PictureButton();
        this.refreshButton = new Ixledor.UiElements.PictureButton();
        this.leftIcon = new System.Windows.Forms.PictureBox();
        this.connectionIcon = new System.Windows.Forms.PictureBox();
        this.tabControl = new PageNavigator();
        this.networkTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.statusLayout = new System.Windows.Forms.TableLayoutPanel();
        this.actionButton = new System.Windows.Forms.Button();
        this.detailsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.interfaceCombo = new Ixledor.UiElements.FlatComboBox();
        this.passwordBox = new Ixledor.UiElements.ExtensionedTextBox();
        this.ssidBox = new Ixledor.UiElements.ExtensionedTextBox();
        this.footerView = new FooterView();
        this.advancedLabel = new System.Windows.Forms.Label();
        this.bottomLayout = new System.Windows.Forms.TableLayoutPanel();
        this.modeCombo = new Ixledor.UiElements.FlatComboBox();
        this.adapterCombo = new Ixledor.UiElements.FlatComboBox();
        this.profileFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.adapterLabel = new System.Windows.Forms.Label();
        this.profileErrorBox = new Ixledor.UiElements.ErrorBox();
        this.bandErrorBox = new Ixledor.UiElements.ErrorBox();
        this.footerLabel = new System.Windows.Forms.Label();
        this.bandFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.modeLabel = new System.Windows.Forms.Label();
        this.channelErrorBox = new Ixledor.UiElements.ErrorBox();
        this.warningPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.ssidLabel = new System.Windows.Forms.Label();
        this.errorBox = new Ixledor.UiElements.ErrorBox();
        this.adapterErrorBox = new Ixledor.UiElements.ErrorBox();
        this.ssidErrorLabel = new System.Windows.Forms.Label();
        this.passwordFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.passwordErrorBox = new Ixledor.UiElements.ErrorBox();
        this.dataLabel = new System.Windows.Forms.Label();
        this.clientLayout = new System.Windows.Forms.TableLayoutPanel();
        this.clientFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.interfaceLabel = new System.Windows.Forms.Label();
        this.clientErrorBox = new Ixledor.UiElements.ErrorBox();
        this.interfaceAddressErrorBox = new Ixledor.UiElements.ErrorBox();
        this.headerLabel = new System.Windows.Forms.Label();
        this.securityFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.interfaceSettingsFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.interfaceSettingsButton = new System.Windows.Forms.Button();
        this.logoBox = new System.Windows.Forms.PictureBox();
        this.sharingTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
        this.overlayPanel = new System.Windows.Forms.Panel();
        this.listLayout = new System.Windows.Forms.TableLayoutPanel();
        this.clientPanel = new Ixledor.UiElements.ListPanel();
        this.emptyLabel = new System.Windows.Forms.Label();
        this.checkLayout = new System.Windows.Forms.TableLayoutPanel();
        this.localAccessCheckBox = new System.Windows.Forms.CheckBox();
        this.internetCheckBox = new System.Windows.Forms.CheckBox();
        this.upgradeButton = new Ixledor.UiElements.PictureButton();
        this.helpButton = new Ixledor.UiElements.PictureButton();
        this.logTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.clientManager = new ClientManager();
        this.optionsTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.accessPanel = new Ixledor.UiElements.ListPanel();
        this.clientView = new ClientView();
        this.TrayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.drivePlaceholderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.networkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wpsPinMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.factoryResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wpsPushButtonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.statusView = new StatusView();
        this.rootLayout.SuspendLayout();
        this.newsMenu.SuspendLayout();
        this.contentLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.connectionIcon)).BeginInit();
        this.tabControl.SuspendLayout();
        this.networkTab.SuspendLayout();
        this.statusLayout.SuspendLayout();
        this.detailsLayout.SuspendLayout();
        this.footerView.Panel1.SuspendLayout();
        this.footerView.Panel2.SuspendLayout();
        this.bottomLayout.SuspendLayout();
        this.profileFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.profileErrorBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bandErrorBox)).BeginInit();
        this.bandFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.channelErrorBox)).BeginInit();
        this.warningPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adapterErrorBox)).BeginInit();
        this.passwordFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.passwordErrorBox)).BeginInit();
        this.clientLayout.SuspendLayout();
        this.clientFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.clientErrorBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.interfaceAddressErrorBox)).BeginInit();
        this.interfaceSettingsFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
        this.sharingTab.SuspendLayout();
        this.footerLayout.SuspendLayout();
        this.overlayPanel.SuspendLayout();
        this.listLayout.SuspendLayout();
        this.checkLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.upgradeButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
        this.logTab.SuspendLayout();
        this.optionsTab.SuspendLayout();
        this.TrayContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // rootLayout
        // 
        this.rootLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.rootLayout.BackColor = System.Drawing.Color.Transparent;
        this.rootLayout.ColumnCount = 1;
        this.rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.rootLayout.Controls.Add(this.bannerList, 0, 2);
        this.rootLayout.Controls.Add(this.contentLayout, 0, 0);
        this.rootLayout.Controls.Add(this.tabControl, 0, 1);
        this.rootLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rootLayout.ForeColor = System.Drawing.Color.Transparent;
        this.rootLayout.Location = new System.Drawing.Point(0, 0);
        this.rootLayout.Margin = new System.Windows.Forms.Padding(0);
        this.rootLayout.Name = "MainLayout";
        this.rootLayout.RowCount = 3;
        this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.rootLayout.Size = new System.Drawing.Size(289, 476);
        this.rootLayout.TabIndex = 0;
        // 
        // bannerList
        // 
        this.bannerList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.bannerList.BackColor = System.Drawing.Color.White;
        this.bannerList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.bannerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.primaryColumn});
        this.bannerList.ContextMenuStrip = this.newsMenu;
        this.bannerList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.bannerList.FullRowSelect = true;
        listViewGroup3.Header = "Security Modes";
        listViewGroup3.Name = "securityModeGrp";
        listViewGroup3.Tag = "securityMode";
        listViewGroup4.Header = "Encryption Modes";
        listViewGroup4.Name = "encryptionModeGrp";
        listViewGroup4.Tag = "encryptionMode";
        this.bannerList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
        listViewGroup3,
        listViewGroup4});
        this.bannerList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.bannerList.LabelWrap = false;
        this.bannerList.LargeImageList = this.imageList;
        this.bannerList.Location = new System.Drawing.Point(4, 418);
        this.bannerList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.bannerList.MultiSelect = false;
        this.bannerList.Name = "actionListView";
        this.bannerList.ShowGroups = false;
        this.bannerList.ShowItemToolTips = true;
        this.bannerList.Size = new System.Drawing.Size(281, 55);
        this.bannerList.SmallImageList = this.imageList;
        this.bannerList.TabIndex = 2;
        this.toolTip.SetToolTip(this.bannerList, "Right click allows you to remove any blacklisted items.");
        this.bannerList.UseCompatibleStateImageBehavior = false;
        this.bannerList.View = System.Windows.Forms.View.Details;
        this.bannerList.ItemActivate += new System.EventHandler(this.OnNewsItemActivate);
        // 
        // primaryColumn
        // 
        this.primaryColumn.Text = "Action List";
        this.primaryColumn.Width = 250;
        // 
        // newsMenu
        // 
        this.newsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.removeNewsItemMenuItem});
        this.newsMenu.Name = "previousCommandsStrip";
        this.newsMenu.Size = new System.Drawing.Size(159, 26);
        this.newsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CancelIfNoSelection);
        // 
        // removeNewsItemMenuItem
        // 
        this.removeNewsItemMenuItem.Name = "actionListMenu_removeItem";
        this.removeNewsItemMenuItem.Size = new System.Drawing.Size(158, 22);
        this.removeNewsItemMenuItem.Text = "Remove this action";
        this.removeNewsItemMenuItem.Click += new System.EventHandler(this.OnRemoveNewsItemClick);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("actionList_imgList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "warningIcon.bmp");
        // 
        // contentLayout
        // 
        this.contentLayout.BackColor = System.Drawing.Color.Transparent;
        this.contentLayout.ColumnCount = 4;
        this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.contentLayout.Controls.Add(this.minimizeButton, 3, 0);
        this.contentLayout.Controls.Add(this.statusLabel, 2, 0);
        this.contentLayout.Controls.Add(this.detailLabel, 2, 1);
        this.contentLayout.Controls.Add(this.infoButton, 0, 0);
        this.contentLayout.Controls.Add(this.refreshButton, 3, 1);
        this.contentLayout.Controls.Add(this.leftIcon, 1, 0);
        this.contentLayout.Controls.Add(this.connectionIcon, 1, 1);
        this.contentLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.contentLayout.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.contentLayout.Location = new System.Drawing.Point(0, 0);
        this.contentLayout.Margin = new System.Windows.Forms.Padding(0);
        this.contentLayout.Name = "serviceMonitorContainer";
        this.contentLayout.RowCount = 2;
        this.contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.contentLayout.Size = new System.Drawing.Size(289, 48);
        this.contentLayout.TabIndex = 0;
        // 
        // minimizeButton
        // 
        this.minimizeButton.ActiveImage = null;
        this.minimizeButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.minimizeButton.DisabledImage = null;
        this.minimizeButton.HoverImage = null;
        this.minimizeButton.Location = new System.Drawing.Point(265, 4);
        this.minimizeButton.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
        this.minimizeButton.Name = "rdp_btnGotoRdpConn";
        this.minimizeButton.PressedImage = null;
        this.minimizeButton.RestImage = null;
        this.minimizeButton.Size = new System.Drawing.Size(16, 16);
        this.minimizeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.minimizeButton.TabIndex = 8;
        this.minimizeButton.TabStop = false;
        this.minimizeButton.UseNativeDraw = false;
        this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
        // 
        // statusLabel
        // 
        this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.statusLabel.AutoEllipsis = true;
        this.statusLabel.AutoSize = true;
        this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.statusLabel.ForeColor = System.Drawing.Color.White;
        this.statusLabel.Location = new System.Drawing.Point(71, 4);
        this.statusLabel.Name = "rdp_lblUsr";
        this.statusLabel.Size = new System.Drawing.Size(191, 16);
        this.statusLabel.TabIndex = 1;
        this.statusLabel.Text = "Users:";
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // detailLabel
        // 
        this.detailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.detailLabel.AutoSize = true;
        this.detailLabel.BackColor = System.Drawing.Color.Transparent;
        this.detailLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.detailLabel.ForeColor = System.Drawing.Color.White;
        this.detailLabel.Location = new System.Drawing.Point(71, 28);
        this.detailLabel.Name = "rdp_lblPcName";
        this.detailLabel.Size = new System.Drawing.Size(191, 16);
        this.detailLabel.TabIndex = 3;
        this.detailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // infoButton
        // 
        this.infoButton.ActiveImage = null;
        this.infoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.infoButton.DisabledImage = null;
        this.infoButton.HoverImage = null;
        this.infoButton.Location = new System.Drawing.Point(3, 4);
        this.infoButton.Name = "rdp_btnStart";
        this.infoButton.PressedImage = null;
        this.infoButton.RestImage = null;
        this.contentLayout.SetRowSpan(this.infoButton, 2);
        this.infoButton.Size = new System.Drawing.Size(40, 40);
        this.infoButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.infoButton.TabIndex = 6;
        this.infoButton.TabStop = false;
        this.toolTip.SetToolTip(this.infoButton, "Start Wi-Fi Sharing");
        this.infoButton.UseNativeDraw = false;
        this.infoButton.Click += new System.EventHandler(this.infoButton_Click);
        // 
        // refreshButton
        // 
        this.refreshButton.ActiveImage = null;
        this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.refreshButton.DisabledImage = null;
        this.refreshButton.HoverImage = null;
        this.refreshButton.Location = new System.Drawing.Point(265, 28);
        this.refreshButton.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
        this.refreshButton.Name = "rdp_btnStop";
        this.refreshButton.PressedImage = null;
        this.refreshButton.RestImage = null;
        this.refreshButton.Size = new System.Drawing.Size(16, 16);
        this.refreshButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.refreshButton.TabIndex = 7;
        this.refreshButton.TabStop = false;
        this.refreshButton.UseNativeDraw = false;
        this.refreshButton.Click += new System.EventHandler(this.OnRefreshRequested);
        // 
        // leftIcon
        // 
        this.leftIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.leftIcon.Location = new System.Drawing.Point(49, 4);
        this.leftIcon.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.leftIcon.Name = "pictureBox1";
        this.leftIcon.Size = new System.Drawing.Size(16, 16);
        this.leftIcon.TabIndex = 9;
        this.leftIcon.TabStop = false;
        // 
        // connectionIcon
        // 
        this.connectionIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.connectionIcon.Location = new System.Drawing.Point(49, 28);
        this.connectionIcon.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.connectionIcon.Name = "pictureBox2";
        this.connectionIcon.Size = new System.Drawing.Size(16, 16);
        this.connectionIcon.TabIndex = 10;
        this.connectionIcon.TabStop = false;
        // 
        // tabControl
        // 
        this.tabControl.TabSelectedColor = System.Drawing.Color.WhiteSmoke;
        this.tabControl.BackColor = System.Drawing.Color.White;
        this.tabControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(155)))), ((int)(((byte)(173)))));
        this.tabControl.Controls.Add(this.networkTab);
        this.tabControl.Controls.Add(this.sharingTab);
        this.tabControl.Controls.Add(this.logTab);
        this.tabControl.Controls.Add(this.optionsTab);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabControl.SelectedIndex = -1;
        this.tabControl.ImageList = null;
        this.tabControl.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(213)))), ((int)(((byte)(221)))));
        this.tabControl.Location = new System.Drawing.Point(3, 51);
        this.tabControl.Name = "mainTabsControl";
        this.tabControl.Appearance = TabAppearance.Buttons;
        this.tabControl.BorderWidth = 1;
        this.tabControl.SelectedTab = this.sharingTab;
        this.tabControl.Size = new System.Drawing.Size(283, 361);
        this.tabControl.TabFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.tabControl.TabForeColor = System.Drawing.Color.Black;
        this.tabControl.TabNotSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(155)))), ((int)(((byte)(173)))));
        this.tabControl.TabDock = System.Windows.Forms.DockStyle.Top;
        this.tabControl.HeaderItem = this.clientView;
        this.tabControl.TabNotSelectedFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.tabControl.TabNotSelectedForeColor = System.Drawing.Color.Black;
        this.tabControl.TabIndex = 1;
        this.tabControl.TabPadding = new System.Windows.Forms.Padding(3, 2, 3, 0);
        this.tabControl.Text = "mainTabsControl";
        this.tabControl.TabPageSwitching += new System.EventHandler(this.LeftPanelButtonClicked);
        // 
        // networkTab
        // 
        this.networkTab.AutoScroll = true;
        this.networkTab.Controls.Add(this.statusLayout);
        this.networkTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.networkTab.ImageIndex = -1;
        this.networkTab.Location = new System.Drawing.Point(2, 23);
        this.networkTab.Name = "networkTab";
        this.networkTab.Size = new System.Drawing.Size(287, 336);
        this.networkTab.TabIndex = 0;
        this.networkTab.Text = "Wi-Fi";
        // 
        // statusLayout
        // 
        this.statusLayout.ColumnCount = 2;
        this.statusLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.statusLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.statusLayout.Controls.Add(this.actionButton, 1, 1);
        this.statusLayout.Controls.Add(this.detailsLayout, 0, 0);
        this.statusLayout.Controls.Add(this.logoBox, 0, 1);
        this.statusLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.statusLayout.Location = new System.Drawing.Point(0, 0);
        this.statusLayout.Name = "networkContainer";
        this.statusLayout.RowCount = 2;
        this.statusLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.statusLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.statusLayout.Size = new System.Drawing.Size(287, 336);
        this.statusLayout.TabIndex = 0;
        // 
        // actionButton
        // 
        this.actionButton.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.actionButton.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.actionButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.actionButton.Location = new System.Drawing.Point(146, 303);
        this.actionButton.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.actionButton.Name = "networkTab_startBtn";
        this.actionButton.Size = new System.Drawing.Size(132, 30);
        this.actionButton.TabIndex = 10;
        this.actionButton.Text = "Start Wi-Fi Sharing";
        this.actionButton.UseVisualStyleBackColor = false;
        this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
        // 
        // detailsLayout
        // 
        this.detailsLayout.AutoSize = true;
        this.detailsLayout.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.detailsLayout.ColumnCount = 1;
        this.statusLayout.SetColumnSpan(this.detailsLayout, 2);
        this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.detailsLayout.Controls.Add(this.interfaceCombo, 0, 5);
        this.detailsLayout.Controls.Add(this.passwordBox, 0, 3);
        this.detailsLayout.Controls.Add(this.ssidBox, 0, 1);
        this.detailsLayout.Controls.Add(this.footerView, 0, 7);
        this.detailsLayout.Controls.Add(this.warningPanel, 0, 0);
        this.detailsLayout.Controls.Add(this.passwordFlow, 0, 2);
        this.detailsLayout.Controls.Add(this.clientLayout, 0, 4);
        this.detailsLayout.Controls.Add(this.interfaceSettingsFlow, 0, 6);
        this.detailsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.detailsLayout.Location = new System.Drawing.Point(3, 0);
        this.detailsLayout.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.detailsLayout.Name = "networkTab_mainLayout";
        this.detailsLayout.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.detailsLayout.RowCount = 10;
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.detailsLayout.Size = new System.Drawing.Size(281, 300);
        this.detailsLayout.TabIndex = 9;
        // 
        // interfaceCombo
        // 
        this.interfaceCombo.BorderColor = System.Drawing.Color.Black;
        this.interfaceCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.interfaceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.interfaceCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.interfaceCombo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.interfaceCombo.FormattingEnabled = true;
        this.interfaceCombo.Location = new System.Drawing.Point(5, 114);
        this.interfaceCombo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 7);
        this.interfaceCombo.Name = "networkName_ddlist";
        this.interfaceCombo.Size = new System.Drawing.Size(271, 22);
        this.interfaceCombo.TabIndex = 5;
        this.interfaceCombo.SelectedIndexChanged += new System.EventHandler(this.interfaceCombo_SelectedIndexChanged);
        // 
        // passwordBox
        // 
        this.passwordBox.BorderColor = System.Drawing.Color.Empty;
        this.passwordBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.passwordBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.passwordBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.passwordBox.Location = new System.Drawing.Point(5, 68);
        this.passwordBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 7);
        this.passwordBox.MaxLength = 63;
        this.passwordBox.Name = "networkName_txtbox";
        this.passwordBox.PasswordChar = '\u2022';
        this.passwordBox.Size = new System.Drawing.Size(271, 20);
        this.passwordBox.TabIndex = 3;
        this.passwordBox.TextChanged += new System.EventHandler(this.passwordBox_TextChanged);
        this.passwordBox.Leave += new System.EventHandler(this.HidePasswordChar);
        this.passwordBox.Enter += new System.EventHandler(this.ShowPasswordChar);
        // 
        // ssidBox
        // 
        this.ssidBox.BorderColor = System.Drawing.Color.Empty;
        this.ssidBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ssidBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ssidBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.ssidBox.Location = new System.Drawing.Point(5, 22);
        this.ssidBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 7);
        this.ssidBox.MaxLength = 32;
        this.ssidBox.Name = "networkPassword_txtbox";
        this.ssidBox.Size = new System.Drawing.Size(271, 20);
        this.ssidBox.TabIndex = 1;
        this.ssidBox.TextChanged += new System.EventHandler(this.ssidBox_TextChanged);
        // 
        // footerView
        // 
        this.footerView.AutoSize = true;
        this.footerView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(213)))), ((int)(((byte)(221)))));
        this.footerView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.footerView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footerView.HeaderBorderColor = System.Drawing.Color.Transparent;
        this.footerView.HeaderHeight = 23;
        this.footerView.Location = new System.Drawing.Point(5, 175);
        this.footerView.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        this.footerView.Name = "advancedNetworkPanel";
        // 
        // footerView.Panel1
        // 
        this.footerView.Panel1.Controls.Add(this.advancedLabel);
        this.footerView.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footerView.Panel1.Location = new System.Drawing.Point(2, 0);
        this.footerView.Panel1.Margin = new System.Windows.Forms.Padding(0);
        this.footerView.Panel1.Name = "headerContainer";
        this.footerView.Panel1.Size = new System.Drawing.Size(241, 25);
        this.footerView.Panel1.TabIndex = 2;
        // 
        // footerView.Panel2
        // 
        this.footerView.Panel2.AutoSize = true;
        this.footerView.Panel2.Controls.Add(this.bottomLayout);
        this.footerView.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footerView.Panel2.Location = new System.Drawing.Point(0, 25);
        this.footerView.Panel2.Margin = new System.Windows.Forms.Padding(0);
        this.footerView.Panel2.Name = "contentContainer";
        this.footerView.Panel2.Size = new System.Drawing.Size(269, 93);
        this.footerView.Panel2.TabIndex = 3;
        this.footerView.Size = new System.Drawing.Size(271, 120);
        this.footerView.TabIndex = 6;
        // 
        // advancedLabel
        // 
        this.advancedLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.advancedLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.advancedLabel.ForeColor = System.Drawing.Color.Black;
        this.advancedLabel.Location = new System.Drawing.Point(0, 0);
        this.advancedLabel.Name = "advancedSettings_lblCaption";
        this.advancedLabel.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
        this.advancedLabel.Size = new System.Drawing.Size(71, 25);
        this.advancedLabel.TabIndex = 0;
        this.advancedLabel.Text = "Advanced";
        this.advancedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // bottomLayout
        // 
        this.bottomLayout.AutoSize = true;
        this.bottomLayout.ColumnCount = 1;
        this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.bottomLayout.Controls.Add(this.modeCombo, 0, 3);
        this.bottomLayout.Controls.Add(this.adapterCombo, 0, 1);
        this.bottomLayout.Controls.Add(this.profileFlow, 0, 0);
        this.bottomLayout.Controls.Add(this.bandFlow, 0, 2);
        this.bottomLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.bottomLayout.Location = new System.Drawing.Point(0, 0);
        this.bottomLayout.Name = "advancedSettings_mainLayout";
        this.bottomLayout.RowCount = 4;
        this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.bottomLayout.Size = new System.Drawing.Size(269, 93);
        this.bottomLayout.TabIndex = 0;
        // 
        // modeCombo
        // 
        this.modeCombo.BorderColor = System.Drawing.Color.Black;
        this.modeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.modeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.modeCombo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.modeCombo.FormattingEnabled = true;
        this.modeCombo.Location = new System.Drawing.Point(5, 66);
        this.modeCombo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 5);
        this.modeCombo.Name = "security_ddList";
        this.modeCombo.Size = new System.Drawing.Size(259, 22);
        this.modeCombo.TabIndex = 8;
        this.modeCombo.SelectedIndexChanged += new System.EventHandler(this.modeCombo_SelectedIndexChanged);
        // 
        // adapterCombo
        // 
        this.adapterCombo.BorderColor = System.Drawing.Color.Black;
        this.adapterCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.adapterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.adapterCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.adapterCombo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.adapterCombo.FormattingEnabled = true;
        this.adapterCombo.Location = new System.Drawing.Point(5, 19);
        this.adapterCombo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 6);
        this.adapterCombo.Name = "encryption_ddList";
        this.adapterCombo.Size = new System.Drawing.Size(259, 22);
        this.adapterCombo.TabIndex = 6;
        this.adapterCombo.SelectedIndexChanged += new System.EventHandler(this.adapterCombo_SelectedIndexChanged);
        // 
        // profileFlow
        // 
        this.profileFlow.AutoSize = true;
        this.profileFlow.Controls.Add(this.adapterLabel);
        this.profileFlow.Controls.Add(this.profileErrorBox);
        this.profileFlow.Controls.Add(this.bandErrorBox);
        this.profileFlow.Controls.Add(this.footerLabel);
        this.profileFlow.Dock = System.Windows.Forms.DockStyle.Left;
        this.profileFlow.Location = new System.Drawing.Point(0, 0);
        this.profileFlow.Margin = new System.Windows.Forms.Padding(0);
        this.profileFlow.Name = "networkName_Container";
        this.profileFlow.Size = new System.Drawing.Size(79, 16);
        this.profileFlow.TabIndex = 9;
        // 
        // adapterLabel
        // 
        this.adapterLabel.AutoSize = true;
        this.adapterLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.adapterLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.adapterLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.adapterLabel.Location = new System.Drawing.Point(3, 0);
        this.adapterLabel.Name = "networkName_lblCaption";
        this.adapterLabel.Size = new System.Drawing.Size(35, 16);
        this.adapterLabel.TabIndex = 4;
        this.adapterLabel.Text = "SSID";
        this.adapterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // profileErrorBox
        // 
        this.profileErrorBox.Image = IconLibrary.RedX;
        this.profileErrorBox.Location = new System.Drawing.Point(41, 0);
        this.profileErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.profileErrorBox.Name = "networkName_invalidIcon";
        this.profileErrorBox.Size = new System.Drawing.Size(16, 16);
        this.profileErrorBox.TabIndex = 7;
        this.profileErrorBox.TabStop = false;
        this.profileErrorBox.Visible = false;
        // 
        // bandErrorBox
        // 
        this.bandErrorBox.Image = IconLibrary.YellowExclaim;
        this.bandErrorBox.Location = new System.Drawing.Point(57, 0);
        this.bandErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.bandErrorBox.Name = "networkName_infoIcon";
        this.bandErrorBox.Size = new System.Drawing.Size(16, 16);
        this.bandErrorBox.TabIndex = 8;
        this.bandErrorBox.TabStop = false;
        this.bandErrorBox.Visible = false;
        // 
        // footerLabel
        // 
        this.footerLabel.AutoSize = true;
        this.footerLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.footerLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.footerLabel.ForeColor = System.Drawing.Color.Red;
        this.footerLabel.Location = new System.Drawing.Point(76, 0);
        this.footerLabel.Name = "networkName_lblErrorText";
        this.footerLabel.Size = new System.Drawing.Size(0, 16);
        this.footerLabel.TabIndex = 5;
        this.footerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // bandFlow
        // 
        this.bandFlow.AutoSize = true;
        this.bandFlow.Controls.Add(this.modeLabel);
        this.bandFlow.Controls.Add(this.channelErrorBox);
        this.bandFlow.Dock = System.Windows.Forms.DockStyle.Left;
        this.bandFlow.Location = new System.Drawing.Point(0, 47);
        this.bandFlow.Margin = new System.Windows.Forms.Padding(0);
        this.bandFlow.Name = "hotspotStatusContainer";
        this.bandFlow.Size = new System.Drawing.Size(105, 16);
        this.bandFlow.TabIndex = 10;
        // 
        // modeLabel
        // 
        this.modeLabel.AutoSize = true;
        this.modeLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.modeLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.modeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.modeLabel.Location = new System.Drawing.Point(3, 0);
        this.modeLabel.Name = "hotspotStatus_lblHotspotStatus";
        this.modeLabel.Size = new System.Drawing.Size(83, 16);
        this.modeLabel.TabIndex = 8;
        this.modeLabel.Text = "Wi-Fi Status:";
        this.modeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // channelErrorBox
        // 
        this.channelErrorBox.Image = IconLibrary.RedX;
        this.channelErrorBox.Location = new System.Drawing.Point(89, 0);
        this.channelErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.channelErrorBox.Name = "hotspotStatus_errorIcon";
        this.channelErrorBox.Size = new System.Drawing.Size(16, 16);
        this.channelErrorBox.TabIndex = 9;
        this.channelErrorBox.TabStop = false;
        this.channelErrorBox.Visible = false;
        // 
        // warningPanel
        // 
        this.warningPanel.AutoSize = true;
        this.warningPanel.Controls.Add(this.ssidLabel);
        this.warningPanel.Controls.Add(this.errorBox);
        this.warningPanel.Controls.Add(this.adapterErrorBox);
        this.warningPanel.Controls.Add(this.ssidErrorLabel);
        this.warningPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.warningPanel.Location = new System.Drawing.Point(0, 3);
        this.warningPanel.Margin = new System.Windows.Forms.Padding(0);
        this.warningPanel.Name = "warningPanel";
        this.warningPanel.Size = new System.Drawing.Size(131, 16);
        this.warningPanel.TabIndex = 8;
        // 
        // ssidLabel
        // 
        this.ssidLabel.AutoSize = true;
        this.ssidLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.ssidLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.ssidLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ssidLabel.Location = new System.Drawing.Point(3, 0);
        this.ssidLabel.Name = "ssidLabel";
        this.ssidLabel.Size = new System.Drawing.Size(87, 16);
        this.ssidLabel.TabIndex = 1;
        this.ssidLabel.Text = "";
        this.ssidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // errorBox
        // 
        this.errorBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.errorBox.Image = IconLibrary.RedX;
        this.errorBox.Location = new System.Drawing.Point(93, 0);
        this.errorBox.Margin = new System.Windows.Forms.Padding(0);
        this.errorBox.Name = "errorBox";
        this.errorBox.Size = new System.Drawing.Size(16, 16);
        this.errorBox.TabIndex = 2;
        this.errorBox.TabStop = false;
        this.errorBox.Visible = false;
        // 
        // adapterErrorBox
        // 
        this.adapterErrorBox.Image = IconLibrary.YellowExclaim;
        this.adapterErrorBox.Location = new System.Drawing.Point(109, 0);
        this.adapterErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.adapterErrorBox.Name = "adapterErrorBox";
        this.adapterErrorBox.Size = new System.Drawing.Size(16, 16);
        this.adapterErrorBox.TabIndex = 3;
        this.adapterErrorBox.TabStop = false;
        this.adapterErrorBox.Visible = false;
        // 
        // ssidErrorLabel
        // 
        this.ssidErrorLabel.AutoSize = true;
        this.ssidErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.ssidErrorLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.ssidErrorLabel.ForeColor = System.Drawing.Color.Red;
        this.ssidErrorLabel.Location = new System.Drawing.Point(128, 0);
        this.ssidErrorLabel.Name = "ssidErrorLabel";
        this.ssidErrorLabel.Size = new System.Drawing.Size(0, 16);
        this.ssidErrorLabel.TabIndex = 5;
        this.ssidErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // passwordFlow
        // 
        this.passwordFlow.AutoSize = true;
        this.passwordFlow.Controls.Add(this.passwordLabel);
        this.passwordFlow.Controls.Add(this.passwordErrorBox);
        this.passwordFlow.Controls.Add(this.dataLabel);
        this.passwordFlow.Dock = System.Windows.Forms.DockStyle.Left;
        this.passwordFlow.Location = new System.Drawing.Point(0, 49);
        this.passwordFlow.Margin = new System.Windows.Forms.Padding(0);
        this.passwordFlow.Name = "networkPassword_Container";
        this.passwordFlow.Size = new System.Drawing.Size(93, 16);
        this.passwordFlow.TabIndex = 9;
        // 
        // passwordLabel
        // 
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.passwordLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.passwordLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.passwordLabel.Location = new System.Drawing.Point(3, 0);
        this.passwordLabel.Name = "networkPassword_lblCaption";
        this.passwordLabel.Size = new System.Drawing.Size(65, 16);
        this.passwordLabel.TabIndex = 3;
        this.passwordLabel.Text = "Password";
        this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // passwordErrorBox
        // 
        this.passwordErrorBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.passwordErrorBox.Image = IconLibrary.RedX;
        this.passwordErrorBox.Location = new System.Drawing.Point(71, 0);
        this.passwordErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.passwordErrorBox.Name = "networkPassword_errorIcon";
        this.passwordErrorBox.Size = new System.Drawing.Size(16, 16);
        this.passwordErrorBox.TabIndex = 4;
        this.passwordErrorBox.TabStop = false;
        this.passwordErrorBox.Visible = false;
        // 
        // dataLabel
        // 
        this.dataLabel.AutoSize = true;
        this.dataLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.dataLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.dataLabel.ForeColor = System.Drawing.Color.Red;
        this.dataLabel.Location = new System.Drawing.Point(90, 0);
        this.dataLabel.Name = "dataLabel";
        this.dataLabel.Size = new System.Drawing.Size(0, 16);
        this.dataLabel.TabIndex = 5;
        this.dataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // clientLayout
        // 
        this.clientLayout.AutoSize = true;
        this.clientLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.clientLayout.ColumnCount = 2;
        this.clientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.clientLayout.Controls.Add(this.clientFlow, 0, 0);
        this.clientLayout.Controls.Add(this.securityFlow, 1, 0);
        this.clientLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.clientLayout.Location = new System.Drawing.Point(0, 95);
        this.clientLayout.Margin = new System.Windows.Forms.Padding(0);
        this.clientLayout.Name = "securityEncryptionContainer";
        this.clientLayout.RowCount = 1;
        this.clientLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.clientLayout.Size = new System.Drawing.Size(281, 16);
        this.clientLayout.TabIndex = 10;
        // 
        // clientFlow
        // 
        this.clientFlow.AutoSize = true;
        this.clientFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.clientFlow.Controls.Add(this.interfaceLabel);
        this.clientFlow.Controls.Add(this.clientErrorBox);
        this.clientFlow.Controls.Add(this.interfaceAddressErrorBox);
        this.clientFlow.Controls.Add(this.headerLabel);
        this.clientFlow.Location = new System.Drawing.Point(0, 0);
        this.clientFlow.Margin = new System.Windows.Forms.Padding(0);
        this.clientFlow.Name = "securityContainer";
        this.clientFlow.Size = new System.Drawing.Size(95, 16);
        this.clientFlow.TabIndex = 14;
        this.clientFlow.WrapContents = false;
        // 
        // interfaceLabel
        // 
        this.interfaceLabel.AutoSize = true;
        this.interfaceLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.interfaceLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.interfaceLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.interfaceLabel.Location = new System.Drawing.Point(3, 0);
        this.interfaceLabel.Name = "security_lblCaption";
        this.interfaceLabel.Size = new System.Drawing.Size(51, 16);
        this.interfaceLabel.TabIndex = 5;
        this.interfaceLabel.Text = "Security";
        this.interfaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // clientErrorBox
        // 
        this.clientErrorBox.Image = IconLibrary.RedX;
        this.clientErrorBox.Location = new System.Drawing.Point(57, 0);
        this.clientErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.clientErrorBox.Name = "security_invalidIcon";
        this.clientErrorBox.Size = new System.Drawing.Size(16, 16);
        this.clientErrorBox.TabIndex = 6;
        this.clientErrorBox.TabStop = false;
        this.clientErrorBox.Visible = false;
        // 
        // interfaceAddressErrorBox
        // 
        this.interfaceAddressErrorBox.Image = IconLibrary.YellowExclaim;
        this.interfaceAddressErrorBox.Location = new System.Drawing.Point(73, 0);
        this.interfaceAddressErrorBox.Margin = new System.Windows.Forms.Padding(0);
        this.interfaceAddressErrorBox.Name = "security_infoIcon";
        this.interfaceAddressErrorBox.Size = new System.Drawing.Size(16, 16);
        this.interfaceAddressErrorBox.TabIndex = 7;
        this.interfaceAddressErrorBox.TabStop = false;
        this.interfaceAddressErrorBox.Visible = false;
        // 
        // headerLabel
        // 
        this.headerLabel.AutoSize = true;
        this.headerLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.headerLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.headerLabel.ForeColor = System.Drawing.Color.Red;
        this.headerLabel.Location = new System.Drawing.Point(92, 0);
        this.headerLabel.Name = "security_lblErrorText";
        this.headerLabel.Size = new System.Drawing.Size(0, 16);
        this.headerLabel.TabIndex = 5;
        this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // securityFlow
        // 
        this.securityFlow.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.securityFlow.AutoSize = true;
        this.securityFlow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.securityFlow.Location = new System.Drawing.Point(277, 8);
        this.securityFlow.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this.securityFlow.Name = "encryption_Container";
        this.securityFlow.Size = new System.Drawing.Size(0, 0);
        this.securityFlow.TabIndex = 15;
        // 
        // interfaceSettingsFlow
        // 
        this.interfaceSettingsFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.interfaceSettingsFlow.AutoSize = true;
        this.interfaceSettingsFlow.Controls.Add(this.interfaceSettingsButton);
        this.interfaceSettingsFlow.Location = new System.Drawing.Point(6, 143);
        this.interfaceSettingsFlow.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.interfaceSettingsFlow.Name = "networkTab_startBtnWrap";
        this.interfaceSettingsFlow.Size = new System.Drawing.Size(269, 29);
        this.interfaceSettingsFlow.TabIndex = 11;
        // 
        // interfaceSettingsButton
        // 
        this.interfaceSettingsButton.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.interfaceSettingsButton.Dock = System.Windows.Forms.DockStyle.Top;
        this.interfaceSettingsButton.ForeColor = System.Drawing.Color.Black;
        this.interfaceSettingsButton.Location = new System.Drawing.Point(3, 3);
        this.interfaceSettingsButton.Name = "networkTab_startBtn";
        this.interfaceSettingsButton.Size = new System.Drawing.Size(253, 23);
        this.interfaceSettingsButton.TabIndex = 11;
        this.interfaceSettingsButton.Text = "Start Wi-Fi Sharing";
        this.interfaceSettingsButton.UseVisualStyleBackColor = false;
        this.interfaceSettingsButton.Click += new System.EventHandler(this.interfaceSettingsButton_Click);
        // 
        // logoBox
        // 
        this.logoBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logoBox.Location = new System.Drawing.Point(9, 303);
        this.logoBox.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
        this.logoBox.Name = "btnOtherOptions";
        this.logoBox.Size = new System.Drawing.Size(131, 30);
        this.logoBox.TabIndex = 11;
        this.logoBox.TabStop = false;
        this.logoBox.Click += new System.EventHandler(this.logoBox_Click);
        // 
        // sharingTab
        // 
        this.sharingTab.Controls.Add(this.footerLayout);
        this.sharingTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sharingTab.ImageIndex = -1;
        this.sharingTab.Location = new System.Drawing.Point(2, 23);
        this.sharingTab.Name = "workingTab";
        this.sharingTab.Size = new System.Drawing.Size(279, 336);
        this.sharingTab.TabIndex = 1;
        this.sharingTab.Text = "Sharing";
        // 
        // footerLayout
        // 
        this.footerLayout.ColumnCount = 1;
        this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.footerLayout.Controls.Add(this.overlayPanel, 0, 0);
        this.footerLayout.Controls.Add(this.checkLayout, 0, 1);
        this.footerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footerLayout.Location = new System.Drawing.Point(0, 0);
        this.footerLayout.Name = "workingTab_mainLayout";
        this.footerLayout.RowCount = 2;
        this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.footerLayout.Size = new System.Drawing.Size(279, 336);
        this.footerLayout.TabIndex = 0;
        // 
        // overlayPanel
        // 
        this.overlayPanel.AutoScroll = true;
        this.overlayPanel.Controls.Add(this.listLayout);
        this.overlayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.overlayPanel.Location = new System.Drawing.Point(0, 0);
        this.overlayPanel.Margin = new System.Windows.Forms.Padding(0);
        this.overlayPanel.Name = "workingTab_contentsContainer";
        this.overlayPanel.Size = new System.Drawing.Size(279, 284);
        this.overlayPanel.TabIndex = 0;
        // 
        // listLayout
        // 
        this.listLayout.AutoSize = true;
        this.listLayout.ColumnCount = 1;
        this.listLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.listLayout.Controls.Add(this.clientPanel, 0, 0);
        this.listLayout.Controls.Add(this.emptyLabel, 0, 0);
        this.listLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.listLayout.Location = new System.Drawing.Point(0, 0);
        this.listLayout.Margin = new System.Windows.Forms.Padding(0);
        this.listLayout.Name = "workingTab_contentsLayout";
        this.listLayout.RowCount = 1;
        this.listLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.listLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.listLayout.Size = new System.Drawing.Size(279, 34);
        this.listLayout.TabIndex = 1;
        // 
        // clientPanel
        // 
        this.clientPanel.AutoSize = true;
        this.clientPanel.ColumnCount = 1;
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.clientPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.clientPanel.Location = new System.Drawing.Point(0, 14);
        this.clientPanel.Margin = new System.Windows.Forms.Padding(0);
        this.clientPanel.Name = "workingTab_actionList";
        this.clientPanel.Size = new System.Drawing.Size(279, 0);
        this.clientPanel.Sorted = true;
        this.clientPanel.TabIndex = 1;
        this.clientPanel.Visible = false;
        // 
        // emptyLabel
        // 
        this.emptyLabel.AutoSize = true;
        this.emptyLabel.ForeColor = System.Drawing.Color.Black;
        this.emptyLabel.Location = new System.Drawing.Point(3, 0);
        this.emptyLabel.Name = "workingTab_actionListCaption";
        this.emptyLabel.Size = new System.Drawing.Size(55, 14);
        this.emptyLabel.TabIndex = 0;
        this.emptyLabel.Text = "Actions:";
        // 
        // checkLayout
        // 
        this.checkLayout.AutoSize = true;
        this.checkLayout.ColumnCount = 2;
        this.checkLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.checkLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
        this.checkLayout.Controls.Add(this.localAccessCheckBox, 0, 1);
        this.checkLayout.Controls.Add(this.internetCheckBox, 0, 0);
        this.checkLayout.Controls.Add(this.upgradeButton, 1, 0);
        this.checkLayout.Controls.Add(this.helpButton, 1, 1);
        this.checkLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.checkLayout.Location = new System.Drawing.Point(2, 286);
        this.checkLayout.Margin = new System.Windows.Forms.Padding(2);
        this.checkLayout.Name = "workingTab_optionsPanel";
        this.checkLayout.RowCount = 2;
        this.checkLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.checkLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.checkLayout.Size = new System.Drawing.Size(275, 48);
        this.checkLayout.TabIndex = 3;
        // 
        // localAccessCheckBox
        // 
        this.localAccessCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.localAccessCheckBox.AutoSize = true;
        this.localAccessCheckBox.ForeColor = System.Drawing.Color.Black;
        this.localAccessCheckBox.Location = new System.Drawing.Point(5, 27);
        this.localAccessCheckBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.localAccessCheckBox.Name = "workingTab_displayLogChkBox";
        this.localAccessCheckBox.Size = new System.Drawing.Size(231, 18);
        this.localAccessCheckBox.TabIndex = 3;
        this.localAccessCheckBox.Text = "Disable hotspot when computer goes idle";
        this.localAccessCheckBox.UseVisualStyleBackColor = true;
        this.localAccessCheckBox.CheckStateChanged += new System.EventHandler(this.OnLocalAccessChanged);
        // 
        // internetCheckBox
        // 
        this.internetCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.internetCheckBox.AutoSize = true;
        this.internetCheckBox.ForeColor = System.Drawing.Color.Black;
        this.internetCheckBox.Location = new System.Drawing.Point(5, 3);
        this.internetCheckBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.internetCheckBox.Name = "workingTab_enableWifiSpecificChkBox";
        this.internetCheckBox.Size = new System.Drawing.Size(231, 18);
        this.internetCheckBox.TabIndex = 1;
        this.internetCheckBox.Text = "Allow other devices to interact with my computer";
        this.internetCheckBox.UseVisualStyleBackColor = true;
        this.internetCheckBox.CheckStateChanged += new System.EventHandler(this.OnInternetAccessChanged);
        // 
        // upgradeButton
        // 
        this.upgradeButton.ActiveImage = IconLibrary.StopBtn_Active;
        this.upgradeButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.upgradeButton.DisabledImage = null;
        this.upgradeButton.HoverImage = IconLibrary.StopBtn_Hover;
        this.upgradeButton.Image = IconLibrary.StopBtn_Active;
        this.upgradeButton.Location = new System.Drawing.Point(242, 4);
        this.upgradeButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
        this.upgradeButton.Name = "workingTab_stopBtn_displayLogPanel";
        this.upgradeButton.PressedImage = IconLibrary.StopBtn_Pressed;
        this.upgradeButton.RestImage = IconLibrary.StopBtn_Active;
        this.upgradeButton.Size = new System.Drawing.Size(29, 16);
        this.upgradeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.upgradeButton.TabIndex = 5;
        this.upgradeButton.TabStop = false;
        this.upgradeButton.UseNativeDraw = false;
        this.upgradeButton.Visible = false;
        this.upgradeButton.Click += new System.EventHandler(this.upgradeButton_Click);
        // 
        // helpButton
        // 
        this.helpButton.ActiveImage = IconLibrary.StopBtn_Active;
        this.helpButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.helpButton.DisabledImage = null;
        this.helpButton.HoverImage = IconLibrary.StopBtn_Hover;
        this.helpButton.Image = IconLibrary.StopBtn_Active;
        this.helpButton.Location = new System.Drawing.Point(242, 28);
        this.helpButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
        this.helpButton.Name = "workingTab_stopBtn_normalPanel";
        this.helpButton.PressedImage = IconLibrary.StopBtn_Pressed;
        this.helpButton.RestImage = IconLibrary.StopBtn_Active;
        this.helpButton.Size = new System.Drawing.Size(29, 16);
        this.helpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.helpButton.TabIndex = 6;
        this.helpButton.TabStop = false;
        this.helpButton.UseNativeDraw = false;
        this.helpButton.Visible = false;
        this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
        // 
        // logTab
        // 
        this.logTab.Controls.Add(this.clientManager);
        this.logTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logTab.ImageIndex = -1;
        this.logTab.Location = new System.Drawing.Point(2, 23);
        this.logTab.Name = "logTab";
        this.logTab.Size = new System.Drawing.Size(279, 312);
        this.logTab.TabIndex = 2;
        this.logTab.Text = "Log";
        // 
        // clientManager
        //
        this.clientManager.AutoScroll = true;
        this.clientManager.Dock = System.Windows.Forms.DockStyle.Fill;
        this.clientManager.Location = new System.Drawing.Point(0, 0);
        this.clientManager.Name = "consoleLog";
        this.clientManager.Size = new System.Drawing.Size(279, 312);
        this.clientManager.TabIndex = 0;
        // 
        // optionsTab
        // 
        this.optionsTab.AutoScroll = true;
        this.optionsTab.Controls.Add(this.accessPanel);
        this.optionsTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.optionsTab.ImageIndex = -1;
        this.optionsTab.Location = new System.Drawing.Point(2, 23);
        this.optionsTab.Name = "optionsTab";
        this.optionsTab.Size = new System.Drawing.Size(287, 312);
        this.optionsTab.TabIndex = 3;
        this.optionsTab.Text = "Options";
        // 
        // accessPanel
        // 
        this.accessPanel.AutoSize = true;
        this.accessPanel.BackColor = System.Drawing.Color.White;
        this.accessPanel.ColumnCount = 1;
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.accessPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.accessPanel.Location = new System.Drawing.Point(0, 0);
        this.accessPanel.Margin = new System.Windows.Forms.Padding(0);
        this.accessPanel.Name = "optionsContainer";
        this.accessPanel.Size = new System.Drawing.Size(287, 0);
        this.accessPanel.Sorted = true;
        this.accessPanel.TabIndex = 0;
        // 
        // TrayContextMenu
        // 
        this.TrayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.exportMenuItem,
        this.networkMenuItem});
        this.TrayContextMenu.Name = "contextMenuStrip1";
        this.TrayContextMenu.Size = new System.Drawing.Size(141, 48);
        // 
        // exportMenuItem
        // 
        this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.drivePlaceholderMenuItem});
        this.exportMenuItem.Name = "startIxledorMenuItem";
        this.exportMenuItem.Size = new System.Drawing.Size(140, 22);
        this.exportMenuItem.Text = "Restore WLAN";
        this.exportMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnDriveMenuItemClicked);
        this.exportMenuItem.DropDownOpening += new System.EventHandler(this.OnRemovableMenuOpening);
        // 
        // drivePlaceholderMenuItem
        // 
        this.drivePlaceholderMenuItem.Name = "removeSharedAdapterFilterMenuItem";
        this.drivePlaceholderMenuItem.Size = new System.Drawing.Size(117, 22);
        this.drivePlaceholderMenuItem.Text = "Remove shared NIC filter";
        // 
        // networkMenuItem
        // 
        this.networkMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.wpsPinMenuItem,
        this.wpsPushButtonMenuItem,
        this.factoryResetMenuItem});
        this.networkMenuItem.Name = "supportThisShareToolStripMenuItem";
        this.networkMenuItem.Size = new System.Drawing.Size(140, 22);
        this.networkMenuItem.Text = "<Loading Wi-Fi...>";
        this.networkMenuItem.Visible = false;
        // 
        // wpsPinMenuItem
        // 
        this.wpsPinMenuItem.Name = "supportThisShareOption2";
        this.wpsPinMenuItem.Size = new System.Drawing.Size(139, 22);
        this.wpsPinMenuItem.Text = "<Loading ICS...>";
        this.wpsPinMenuItem.Click += new System.EventHandler(this.OnWpsClick);
        // 
        // factoryResetMenuItem
        // 
        this.factoryResetMenuItem.Name = "factoryResetMenuItem";
        this.factoryResetMenuItem.Size = new System.Drawing.Size(139, 22);
        this.factoryResetMenuItem.Text = "";
        this.factoryResetMenuItem.Click += new System.EventHandler(this.OnResetClick);
        // 
        // wpsPushButtonMenuItem
        // 
        this.wpsPushButtonMenuItem.Name = "wpsPushButtonMenuItem";
        this.wpsPushButtonMenuItem.Size = new System.Drawing.Size(139, 22);
        this.wpsPushButtonMenuItem.Text = "";
        this.wpsPushButtonMenuItem.Click += new System.EventHandler(this.OnWpsPushButtonClick);
        // 
        // toolTip
        // 
        this.toolTip.IsBalloon = true;
        this.toolTip.ShowAlways = true;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(155)))), ((int)(((byte)(173)))));
        this.ClientSize = new System.Drawing.Size(289, 476);
        this.ControlBox = false;
        this.Controls.Add(this.rootLayout);
        this.DoubleBuffered = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(305, 1000);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(305, 484);
        this.Name = "ServiceQueryForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
        this.rootLayout.ResumeLayout(false);
        this.newsMenu.ResumeLayout(false);
        this.contentLayout.ResumeLayout(false);
        this.contentLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refreshButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.connectionIcon)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.networkTab.ResumeLayout(false);
        this.statusLayout.ResumeLayout(false);
        this.statusLayout.PerformLayout();
        this.detailsLayout.ResumeLayout(false);
        this.detailsLayout.PerformLayout();
        this.footerView.Panel1.ResumeLayout(false);
        this.footerView.Panel2.ResumeLayout(false);
        this.footerView.Panel2.PerformLayout();
        this.bottomLayout.ResumeLayout(false);
        this.bottomLayout.PerformLayout();
        this.profileFlow.ResumeLayout(false);
        this.profileFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.profileErrorBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bandErrorBox)).EndInit();
        this.bandFlow.ResumeLayout(false);
        this.bandFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.channelErrorBox)).EndInit();
        this.warningPanel.ResumeLayout(false);
        this.warningPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adapterErrorBox)).EndInit();
        this.passwordFlow.ResumeLayout(false);
        this.passwordFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.passwordErrorBox)).EndInit();
        this.clientLayout.ResumeLayout(false);
        this.clientLayout.PerformLayout();
        this.clientFlow.ResumeLayout(false);
        this.clientFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.clientErrorBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.interfaceAddressErrorBox)).EndInit();
        this.interfaceSettingsFlow.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
        this.sharingTab.ResumeLayout(false);
        this.footerLayout.ResumeLayout(false);
        this.footerLayout.PerformLayout();
        this.overlayPanel.ResumeLayout(false);
        this.overlayPanel.PerformLayout();
        this.listLayout.ResumeLayout(false);
        this.listLayout.PerformLayout();
        this.checkLayout.ResumeLayout(false);
        this.checkLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.upgradeButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
        this.logTab.ResumeLayout(false);
        this.optionsTab.ResumeLayout(false);
        this.optionsTab.PerformLayout();
        this.TrayContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
