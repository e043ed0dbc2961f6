/*
 * An About dialog that shows the application's short name, a website link and the system
 * information icon. The constructor runs InitializeComponent first and then replaces the
 * placeholder texts, building the link URL from build properties and an optional modifier.
 * Clicking the link opens the URL stored in the link's Tag on a new thread. OK closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Ixledor.ui;
using log4net;

internal sealed class AboutForm : System.Windows.Forms.Form
{
	private static readonly ILog log = LogManager.GetLogger(typeof(AboutForm));

	private System.ComponentModel.IContainer components = null;
	private TableLayoutPanel layoutPanel;
	private FlowLayoutPanel textPanel;
	private Label nameLabel;
	private LinkLabel websiteLink;
	private PictureBox iconPictureBox;
	private Button okButton;

	public AboutForm()
	{
		this.InitializeComponent();
		// The title is set after InitializeComponent, because that method assigns its own Text and
		// would otherwise overwrite this one.
		this.Text = AppInfo.GetInstance().NameLong + StringTable.Get(-121966556);

		string urlModifier = AppInfo.GetInstance().URLModifier;
		// The modifier segment is appended only when URLModifier is non-empty.
		string url = StringTable.Get(-121969466)
			+ Ixledor.BuildProps.Props.webSub
			+ StringTable.Get(-121969448)
			+ Ixledor.BuildProps.Props.baseUrl
			+ StringTable.Get(-121966391)
			+ (string.IsNullOrEmpty(urlModifier) ? string.Empty : StringTable.Get(-121969523) + urlModifier);

		this.nameLabel.Text = AppInfo.GetInstance().NameShort + StringTable.Get(-121966354);
		this.websiteLink.Text = url;
		// LinkArea is a struct, so the copy is changed and then assigned back. The link covers the
		// whole text.
		LinkArea linkArea = this.websiteLink.LinkArea;
		linkArea.Start = 0;
		linkArea.Length = this.websiteLink.Text.Length;
		this.websiteLink.LinkArea = linkArea;
		// OpenWebsite reads the URL from Tag, not from the displayed text.
		this.websiteLink.Tag = url;

		Icon icon = SystemIcons.Information;
		// The picture box takes the icon's own dimensions, replacing the 50x50 size set in
		// InitializeComponent.
		this.iconPictureBox.Size = new Size(icon.Width, icon.Height);
		this.iconPictureBox.Image = icon.ToBitmap();
	}

	private void websiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// Process.Start runs off the UI thread. OpenWebsite reads websiteLink.Tag from that
		// thread.
		Thread thread = new Thread(new ThreadStart(this.OpenWebsite));
		thread.Start();
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.textPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.nameLabel = new System.Windows.Forms.Label();
		this.websiteLink = new System.Windows.Forms.LinkLabel();
		this.iconPictureBox = new System.Windows.Forms.PictureBox();
		this.okButton = new System.Windows.Forms.Button();
		this.layoutPanel.SuspendLayout();
		this.textPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
		this.SuspendLayout();
		// 
		// layoutPanel
		// 
		this.layoutPanel.ColumnCount = 2;
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 306f));
		this.layoutPanel.Controls.Add(this.textPanel, 1, 0);
		this.layoutPanel.Controls.Add(this.iconPictureBox, 0, 0);
		this.layoutPanel.Controls.Add(this.okButton, 1, 1);
		this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutPanel.Location = new System.Drawing.Point(0, 0);
		this.layoutPanel.Name = StringTable.Get(-121968901);
		this.layoutPanel.RowCount = 2;
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.Size = new System.Drawing.Size(354, 119);
		this.layoutPanel.TabIndex = 0;
		// 
		// textPanel
		// 
		this.textPanel.AutoSize = true;
		this.textPanel.Controls.Add(this.nameLabel);
		this.textPanel.Controls.Add(this.websiteLink);
		this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textPanel.Location = new System.Drawing.Point(59, 3);
		this.textPanel.Name = StringTable.Get(-121966304);
		this.textPanel.Size = new System.Drawing.Size(300, 69);
		this.textPanel.TabIndex = 1;
		// 
		// nameLabel
		// 
		this.nameLabel.AutoSize = true;
		this.nameLabel.Location = new System.Drawing.Point(3, 0);
		this.nameLabel.Name = StringTable.Get(-121968989);
		this.nameLabel.Size = new System.Drawing.Size(35, 13);
		this.nameLabel.TabIndex = 0;
		this.nameLabel.Text = StringTable.Get(-121968989);
		// 
		// websiteLink
		// 
		this.websiteLink.AutoSize = true;
		this.websiteLink.Location = new System.Drawing.Point(44, 0);
		this.websiteLink.Name = StringTable.Get(-121966133);
		this.websiteLink.Size = new System.Drawing.Size(55, 13);
		this.websiteLink.TabIndex = 1;
		this.websiteLink.TabStop = true;
		this.websiteLink.Text = StringTable.Get(-121966133);
		this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
		// 
		// iconPictureBox
		// 
		this.iconPictureBox.Location = new System.Drawing.Point(3, 3);
		this.iconPictureBox.Name = StringTable.Get(-121969396);
		this.iconPictureBox.Size = new System.Drawing.Size(50, 50);
		this.iconPictureBox.TabIndex = 2;
		this.iconPictureBox.TabStop = false;
		// 
		// okButton
		// 
		this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.okButton.Location = new System.Drawing.Point(284, 93);
		this.okButton.Name = StringTable.Get(-121968764);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 3;
		this.okButton.Text = StringTable.Get(-121968710);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		// 
		// AboutForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(354, 119);
		this.Controls.Add(this.layoutPanel);
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(-121969077));
		this.MaximumSize = new System.Drawing.Size(370, 200);
		this.Name = StringTable.Get(-121966120);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Get(-121966106);
		this.layoutPanel.ResumeLayout(false);
		this.layoutPanel.PerformLayout();
		this.textPanel.ResumeLayout(false);
		this.textPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
		this.ResumeLayout(false);
	}

	private void OpenWebsite()
	{
		// Any exception from Process.Start ends here instead of escaping the worker thread.
		try
		{
			System.Diagnostics.Process.Start((string)this.websiteLink.Tag);
		}
		catch (Exception)
		{
			// On failure the URL is shown so it can be opened by hand.
			Exceptions.ShowMessage(log, StringTable.Get(-121966195) + (string)this.websiteLink.Tag, string.Empty);
		}
	}
}
