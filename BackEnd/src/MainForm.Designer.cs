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
        this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItemOne = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.contentLayout = new System.Windows.Forms.TableLayoutPanel();
        this.minimizeButton = new Ixledor.UiElements.PictureButton();
        this.statusLabel = new System.Windows.Forms.Label();
        this.detailLabel = new System.Windows.Forms.Label();
        this.infoButton = new Ixledor.UiElements.PictureButton();
        this.powerButton = new Ixledor.UiElements.PictureButton();
        this.leftIcon = new System.Windows.Forms.PictureBox();
        this.connectionIcon = new System.Windows.Forms.PictureBox();
        this.tabControl = new PageNavigator();
        this.disabledPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.statusLayout = new System.Windows.Forms.TableLayoutPanel();
        this.actionButton = new System.Windows.Forms.Button();
        this.detailsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.interfaceCombo = new Ixledor.UiElements.FlatComboBox();
        this.passwordBox = new Ixledor.UiElements.ExtensionedTextBox();
        this.ssidBox = new Ixledor.UiElements.ExtensionedTextBox();
        this.footerView = new FooterView();
        this.statusLabel2 = new System.Windows.Forms.Label();
        this.bottomLayout = new System.Windows.Forms.TableLayoutPanel();
        this.modeCombo = new Ixledor.UiElements.FlatComboBox();
        this.adapterCombo = new Ixledor.UiElements.FlatComboBox();
        this.profileFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.bandLabel = new System.Windows.Forms.Label();
        this.profileErrorBox = new Ixledor.UiElements.ErrorBox();
        this.bandErrorBox = new Ixledor.UiElements.ErrorBox();
        this.footerLabel = new System.Windows.Forms.Label();
        this.bandFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.apModeLabel = new System.Windows.Forms.Label();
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
        this.comboLabel = new System.Windows.Forms.Label();
        this.clientErrorBox = new Ixledor.UiElements.ErrorBox();
        this.interfaceAddressErrorBox = new Ixledor.UiElements.ErrorBox();
        this.headerLabel = new System.Windows.Forms.Label();
        this.securityFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.actionFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.resetButton = new System.Windows.Forms.Button();
        this.logoBox = new System.Windows.Forms.PictureBox();
        this.clientsTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
        this.overlayPanel = new System.Windows.Forms.Panel();
        this.listLayout = new System.Windows.Forms.TableLayoutPanel();
        this.clientPanel = new Ixledor.UiElements.ListPanel();
        this.emptyLabel = new System.Windows.Forms.Label();
        this.checkLayout = new System.Windows.Forms.TableLayoutPanel();
        this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
        this.internetCheckBox = new System.Windows.Forms.CheckBox();
        this.upgradeButton = new Ixledor.UiElements.PictureButton();
        this.helpButton = new Ixledor.UiElements.PictureButton();
        this.internetTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.clientManager = new ClientManager();
        this.helpTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
        this.accessPanel = new Ixledor.UiElements.ListPanel();
        this.clientView = new ClientView();
        this.TrayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemThree = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemFour = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemFive = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemSix = new System.Windows.Forms.ToolStripMenuItem();
        this.wpsPushButtonItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.statusView = new StatusView();
        this.rootLayout.SuspendLayout();
        this.trayMenu.SuspendLayout();
        this.contentLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.connectionIcon)).BeginInit();
        this.tabControl.SuspendLayout();
        this.disabledPage.SuspendLayout();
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
        this.actionFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
        this.clientsTab.SuspendLayout();
        this.footerLayout.SuspendLayout();
        this.overlayPanel.SuspendLayout();
        this.listLayout.SuspendLayout();
        this.checkLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.upgradeButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
        this.internetTab.SuspendLayout();
        this.helpTab.SuspendLayout();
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
        this.bannerList.ContextMenuStrip = this.trayMenu;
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
        this.bannerList.ItemActivate += new System.EventHandler(this.OnLinkDoubleClicked);
        // 
        // primaryColumn
        // 
        this.primaryColumn.Text = "Action List";
        this.primaryColumn.Width = 250;
        // 
        // trayMenu
        // 
        this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemOne});
        this.trayMenu.Name = "previousCommandsStrip";
        this.trayMenu.Size = new System.Drawing.Size(159, 26);
        this.trayMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CancelIfNoSelection);
        // 
        // menuItemOne
        // 
        this.menuItemOne.Name = "actionListMenu_removeItem";
        this.menuItemOne.Size = new System.Drawing.Size(158, 22);
        this.menuItemOne.Text = "Remove this action";
        this.menuItemOne.Click += new System.EventHandler(this.OnLinkOpenRequested);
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
        this.contentLayout.Controls.Add(this.powerButton, 3, 1);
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
        this.minimizeButton.Click += new System.EventHandler(this.closeButton_Click);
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
        this.infoButton.Click += new System.EventHandler(this.moreButton_clicked);
        // 
        // powerButton
        // 
        this.powerButton.ActiveImage = null;
        this.powerButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.powerButton.DisabledImage = null;
        this.powerButton.HoverImage = null;
        this.powerButton.Location = new System.Drawing.Point(265, 28);
        this.powerButton.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
        this.powerButton.Name = "rdp_btnStop";
        this.powerButton.PressedImage = null;
        this.powerButton.RestImage = null;
        this.powerButton.Size = new System.Drawing.Size(16, 16);
        this.powerButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.powerButton.TabIndex = 7;
        this.powerButton.TabStop = false;
        this.powerButton.UseNativeDraw = false;
        this.powerButton.Click += new System.EventHandler(this.OnRefreshRequested);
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
        this.tabControl.Controls.Add(this.disabledPage);
        this.tabControl.Controls.Add(this.clientsTab);
        this.tabControl.Controls.Add(this.internetTab);
        this.tabControl.Controls.Add(this.helpTab);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabControl.SelectedIndex = -1;
        this.tabControl.ImageList = null;
        this.tabControl.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(213)))), ((int)(((byte)(221)))));
        this.tabControl.Location = new System.Drawing.Point(3, 51);
        this.tabControl.Name = "mainTabsControl";
        this.tabControl.Appearance = TabAppearance.Buttons;
        this.tabControl.BorderWidth = 1;
        this.tabControl.SelectedTab = this.clientsTab;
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
        // disabledPage
        // 
        this.disabledPage.AutoScroll = true;
        this.disabledPage.Controls.Add(this.statusLayout);
        this.disabledPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.disabledPage.ImageIndex = -1;
        this.disabledPage.Location = new System.Drawing.Point(2, 23);
        this.disabledPage.Name = "networkTab";
        this.disabledPage.Size = new System.Drawing.Size(287, 336);
        this.disabledPage.TabIndex = 0;
        this.disabledPage.Text = "Wi-Fi";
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
        this.actionButton.Click += new System.EventHandler(this.OnFirstShow);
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
        this.detailsLayout.Controls.Add(this.actionFlow, 0, 6);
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
        this.interfaceCombo.SelectedIndexChanged += new System.EventHandler(this.ResetAndRefresh);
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
        this.passwordBox.TextChanged += new System.EventHandler(this.OnSecondaryActionRequested);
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
        this.ssidBox.TextChanged += new System.EventHandler(this.OnPrimaryActionRequested);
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
        this.footerView.Panel1.Controls.Add(this.statusLabel2);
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
        // statusLabel2
        // 
        this.statusLabel2.Dock = System.Windows.Forms.DockStyle.Left;
        this.statusLabel2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.statusLabel2.ForeColor = System.Drawing.Color.Black;
        this.statusLabel2.Location = new System.Drawing.Point(0, 0);
        this.statusLabel2.Name = "advancedSettings_lblCaption";
        this.statusLabel2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
        this.statusLabel2.Size = new System.Drawing.Size(71, 25);
        this.statusLabel2.TabIndex = 0;
        this.statusLabel2.Text = "Advanced";
        this.statusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        this.modeCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAllPanels);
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
        this.adapterCombo.SelectedIndexChanged += new System.EventHandler(this.OnTertiaryActionRequested);
        // 
        // profileFlow
        // 
        this.profileFlow.AutoSize = true;
        this.profileFlow.Controls.Add(this.bandLabel);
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
        // bandLabel
        // 
        this.bandLabel.AutoSize = true;
        this.bandLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.bandLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.bandLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bandLabel.Location = new System.Drawing.Point(3, 0);
        this.bandLabel.Name = "networkName_lblCaption";
        this.bandLabel.Size = new System.Drawing.Size(35, 16);
        this.bandLabel.TabIndex = 4;
        this.bandLabel.Text = "SSID";
        this.bandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        this.bandFlow.Controls.Add(this.apModeLabel);
        this.bandFlow.Controls.Add(this.channelErrorBox);
        this.bandFlow.Dock = System.Windows.Forms.DockStyle.Left;
        this.bandFlow.Location = new System.Drawing.Point(0, 47);
        this.bandFlow.Margin = new System.Windows.Forms.Padding(0);
        this.bandFlow.Name = "hotspotStatusContainer";
        this.bandFlow.Size = new System.Drawing.Size(105, 16);
        this.bandFlow.TabIndex = 10;
        // 
        // apModeLabel
        // 
        this.apModeLabel.AutoSize = true;
        this.apModeLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.apModeLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.apModeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.apModeLabel.Location = new System.Drawing.Point(3, 0);
        this.apModeLabel.Name = "hotspotStatus_lblHotspotStatus";
        this.apModeLabel.Size = new System.Drawing.Size(83, 16);
        this.apModeLabel.TabIndex = 8;
        this.apModeLabel.Text = "Wi-Fi Status:";
        this.apModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        this.clientFlow.Controls.Add(this.comboLabel);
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
        // comboLabel
        // 
        this.comboLabel.AutoSize = true;
        this.comboLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.comboLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.comboLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.comboLabel.Location = new System.Drawing.Point(3, 0);
        this.comboLabel.Name = "security_lblCaption";
        this.comboLabel.Size = new System.Drawing.Size(51, 16);
        this.comboLabel.TabIndex = 5;
        this.comboLabel.Text = "Security";
        this.comboLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        // actionFlow
        // 
        this.actionFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.actionFlow.AutoSize = true;
        this.actionFlow.Controls.Add(this.resetButton);
        this.actionFlow.Location = new System.Drawing.Point(6, 143);
        this.actionFlow.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.actionFlow.Name = "networkTab_startBtnWrap";
        this.actionFlow.Size = new System.Drawing.Size(269, 29);
        this.actionFlow.TabIndex = 11;
        // 
        // resetButton
        // 
        this.resetButton.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.resetButton.Dock = System.Windows.Forms.DockStyle.Top;
        this.resetButton.ForeColor = System.Drawing.Color.Black;
        this.resetButton.Location = new System.Drawing.Point(3, 3);
        this.resetButton.Name = "networkTab_startBtn";
        this.resetButton.Size = new System.Drawing.Size(253, 23);
        this.resetButton.TabIndex = 11;
        this.resetButton.Text = "Start Wi-Fi Sharing";
        this.resetButton.UseVisualStyleBackColor = false;
        this.resetButton.Click += new System.EventHandler(this.adapterList_SelectedIndexChanged);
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
        // clientsTab
        // 
        this.clientsTab.Controls.Add(this.footerLayout);
        this.clientsTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.clientsTab.ImageIndex = -1;
        this.clientsTab.Location = new System.Drawing.Point(2, 23);
        this.clientsTab.Name = "workingTab";
        this.clientsTab.Size = new System.Drawing.Size(279, 336);
        this.clientsTab.TabIndex = 1;
        this.clientsTab.Text = "Sharing";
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
        this.checkLayout.Controls.Add(this.autoStartCheckBox, 0, 1);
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
        // autoStartCheckBox
        // 
        this.autoStartCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.autoStartCheckBox.AutoSize = true;
        this.autoStartCheckBox.ForeColor = System.Drawing.Color.Black;
        this.autoStartCheckBox.Location = new System.Drawing.Point(5, 27);
        this.autoStartCheckBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.autoStartCheckBox.Name = "workingTab_displayLogChkBox";
        this.autoStartCheckBox.Size = new System.Drawing.Size(231, 18);
        this.autoStartCheckBox.TabIndex = 3;
        this.autoStartCheckBox.Text = "Disable hotspot when computer goes idle";
        this.autoStartCheckBox.UseVisualStyleBackColor = true;
        this.autoStartCheckBox.CheckStateChanged += new System.EventHandler(this.OnLocalAccessChanged);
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
        // internetTab
        // 
        this.internetTab.Controls.Add(this.clientManager);
        this.internetTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.internetTab.ImageIndex = -1;
        this.internetTab.Location = new System.Drawing.Point(2, 23);
        this.internetTab.Name = "logTab";
        this.internetTab.Size = new System.Drawing.Size(279, 312);
        this.internetTab.TabIndex = 2;
        this.internetTab.Text = "Log";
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
        // helpTab
        // 
        this.helpTab.AutoScroll = true;
        this.helpTab.Controls.Add(this.accessPanel);
        this.helpTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.helpTab.ImageIndex = -1;
        this.helpTab.Location = new System.Drawing.Point(2, 23);
        this.helpTab.Name = "optionsTab";
        this.helpTab.Size = new System.Drawing.Size(287, 312);
        this.helpTab.TabIndex = 3;
        this.helpTab.Text = "Options";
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
        this.menuItemTwo,
        this.menuItemFour});
        this.TrayContextMenu.Name = "contextMenuStrip1";
        this.TrayContextMenu.Size = new System.Drawing.Size(141, 48);
        // 
        // menuItemTwo
        // 
        this.menuItemTwo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemThree});
        this.menuItemTwo.Name = "startIxledorMenuItem";
        this.menuItemTwo.Size = new System.Drawing.Size(140, 22);
        this.menuItemTwo.Text = "Restore WLAN";
        this.menuItemTwo.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnDriveMenuItemClicked);
        this.menuItemTwo.DropDownOpening += new System.EventHandler(this.OnRemovableMenuOpening);
        // 
        // menuItemThree
        // 
        this.menuItemThree.Name = "removeSharedAdapterFilterMenuItem";
        this.menuItemThree.Size = new System.Drawing.Size(117, 22);
        this.menuItemThree.Text = "Remove shared NIC filter";
        // 
        // menuItemFour
        // 
        this.menuItemFour.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemFive,
        this.wpsPushButtonItem,
        this.menuItemSix});
        this.menuItemFour.Name = "supportThisShareToolStripMenuItem";
        this.menuItemFour.Size = new System.Drawing.Size(140, 22);
        this.menuItemFour.Text = "<Loading Wi-Fi...>";
        this.menuItemFour.Visible = false;
        // 
        // menuItemFive
        // 
        this.menuItemFive.Name = "supportThisShareOption2";
        this.menuItemFive.Size = new System.Drawing.Size(139, 22);
        this.menuItemFive.Text = "<Loading ICS...>";
        this.menuItemFive.Click += new System.EventHandler(this.OnWpsClick);
        // 
        // menuItemSix
        // 
        this.menuItemSix.Name = "menuItemSix";
        this.menuItemSix.Size = new System.Drawing.Size(139, 22);
        this.menuItemSix.Text = "";
        this.menuItemSix.Click += new System.EventHandler(this.OnResetClick);
        // 
        // wpsPushButtonItem
        // 
        this.wpsPushButtonItem.Name = "wpsPushButtonItem";
        this.wpsPushButtonItem.Size = new System.Drawing.Size(139, 22);
        this.wpsPushButtonItem.Text = "";
        this.wpsPushButtonItem.Click += new System.EventHandler(this.OnWpsPushButtonClick);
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
        this.ResizeEnd += new System.EventHandler(this.ToolStripVisibilityChanged);
        this.rootLayout.ResumeLayout(false);
        this.trayMenu.ResumeLayout(false);
        this.contentLayout.ResumeLayout(false);
        this.contentLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.connectionIcon)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.disabledPage.ResumeLayout(false);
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
        this.actionFlow.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
        this.clientsTab.ResumeLayout(false);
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
        this.internetTab.ResumeLayout(false);
        this.helpTab.ResumeLayout(false);
        this.helpTab.PerformLayout();
        this.TrayContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
