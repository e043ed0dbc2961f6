/*
 * A reusable dialog for editing a licence's registration key and name against a shared
 * LicenseManager. Every text change, show, cancel and SetCredentials call goes through
 * UpdateNotice. UpdateNotice validates the current key, then sets the message colour and the
 * registration button's text and enabled state. OK deactivates on an empty key and hides on
 * unchanged credentials; otherwise it validates and activates the new ones. The loaded flag lets
 * values from SetCredentials survive the next OnVisibleChanged, which would otherwise reload the
 * stored licence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Ixledor;
using Ixledor.ui;
using log4net;

/// <summary>
/// The dialog is reused. User closes are turned into Hide in LicenseForm_FormClosing.
/// </summary>
internal sealed class LicenseForm : System.Windows.Forms.Form
{
	private static readonly ILog log = LogManager.GetLogger(typeof(LicenseForm));

	/// <summary>
	/// Validate changes this manager's state, and GetState and GetStatusMessage then read it, so
	/// calls on it must stay in that order.
	/// </summary>
	private LicenseManager ApplicationLicenseStatus;
	/// <summary>
	/// Set only by SetCredentials and cleared at the end of OnVisibleChanged.
	/// </summary>
	private bool loaded;
	private System.ComponentModel.IContainer components = null;
	private Button ButtonOK;
	private TextBox ApplicationRegistrationKey;
	private Label ApplicationRegistrationKeyLabel;
	private Button ButtonCancel;
	private TextBox ApplicationRegistrationName;
	private Label ApplicationRegistrationNameLabel;
	private Label NoticeMessage;
	private Label NoticeTitle;
	private Label NoticeDescription;
	private Button ButtonRegistration;
	/// <summary>
	/// These hold the stored licence as of the last visibility change. ButtonOK_Click compares them
	/// with the entered values to decide whether anything changed.
	/// </summary>
	private string originalRegistrationKey = string.Empty;
	private string originalRegistrationName = string.Empty;

	internal LicenseForm(LicenseManager licenseManager)
	{
		this.Visible = false;
		this.ApplicationLicenseStatus = licenseManager;
		this.InitializeComponent();
		// The handlers are attached before the fields are filled, so each assignment below runs
		// UpdateNotice and therefore Validate.
		this.ApplicationRegistrationKey.TextChanged += new EventHandler(this.KeyTextChanged);
		this.ApplicationRegistrationName.TextChanged += new EventHandler(this.KeyTextChanged);
		this.NoticeTitle.Text = StringTable.Get(-121993076) + AppInfo.GetInstance().NameShort + StringTable.Get(-121969448);
		// The key is assigned before the name. The first UpdateNotice therefore validates the new
		// key with the still-empty name, and the second assignment validates again with both
		// values.
		this.ApplicationRegistrationKey.Text = this.ApplicationLicenseStatus.GetLicenseKey();
		this.ApplicationRegistrationName.Text = this.ApplicationLicenseStatus.GetLicenseData();
	}

	private void KeyTextChanged(object sender, EventArgs e)
	{
		this.UpdateNotice(this.ApplicationRegistrationKey.Text, this.ApplicationRegistrationName.Text);
	}

	/// <summary>
	/// TimeSpan.Days truncates. For example, 4 days 23 hours gives 4 and returns true, while 5 days
	/// 1 hour gives 5 and returns false. A past expiry gives a negative value and returns true.
	/// </summary>
	internal static bool IsExpiringSoon(LicenseManager licenseManager)
	{
		if (licenseManager.HasExpiration())
		{
			DateTime expiry = licenseManager.GetExpiryDate();
			// remaining is negative once the expiry date has passed.
			TimeSpan remaining = expiry - DateTime.Now;
			if (remaining.Days < 5)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Validate changes the licence manager's state before GetState reads it. registrationKey must
	/// not be null.
	/// </summary>
	private void UpdateNotice(string registrationKey, string registrationName)
	{
		// These defaults cover an empty key: a black message, the default button text and an
		// enabled button.
		bool isError = false;
		string message = StringTable.Get(-121992838);
		string buttonText = StringTable.Get(-121992737);
		// Only the exact empty string skips validation, so whitespace-only text typed into the
		// field is still validated.
		if (!registrationKey.Equals(string.Empty))
		{
			buttonText = StringTable.Get(-121992727);
			this.ApplicationLicenseStatus.Validate(registrationKey, registrationName);
			LicenseState state = this.ApplicationLicenseStatus.GetState();
			// These states reset the button to its default text. EXPIRED keeps the alternate text
			// but is still shown in red.
			if (state == LicenseState.ERROR || state == LicenseState.INVALID || state == LicenseState.LISTED)
			{
				isError = true;
				buttonText = StringTable.Get(-121992737);
				this.ButtonRegistration.Enabled = true;
			}
			else if (state == LicenseState.EXPIRED)
			{
				isError = true;
				this.ButtonRegistration.Enabled = true;
			}
			else if (state == LicenseState.GRACE_PERIOD || state == LicenseState.SOON_TO_EXPIRE)
			{
				this.ButtonRegistration.Enabled = true;
			}
			else
			{
				// Any other state disables the registration button.
				this.ButtonRegistration.Enabled = false;
			}
			// The message is read after the state checks, so it reflects the same Validate call.
			message = this.ApplicationLicenseStatus.GetStatusMessage();
		}
		else
		{
			this.ButtonRegistration.Enabled = true;
		}

		if (isError)
			this.NoticeMessage.ForeColor = Color.Red;
		else
			this.NoticeMessage.ForeColor = Color.Black;
		this.NoticeMessage.Text = message;
		this.ButtonRegistration.Text = buttonText;
	}

	private void ButtonOK_Click(object sender, EventArgs e)
	{
		try
		{
			// The trimmed values are validated here, while TextChanged passes untrimmed text.
			string registrationKey = this.ApplicationRegistrationKey.Text.Trim();
			string registrationName = this.ApplicationRegistrationName.Text.Trim();
			// The notice is refreshed with the submitted values before any branch, so after a beep
			// it shows their status.
			this.UpdateNotice(registrationKey, registrationName);
			// An empty key deactivates the current licence and hides the dialog.
			if (registrationKey == null || registrationKey.Equals(string.Empty))
			{
				Exceptions.ShowWarning(log, StringTable.Get(-121992716), StringTable.Get(-121992799));
				this.ApplicationLicenseStatus.Deactivate();
				this.Hide();
				return;
			}
			// The key is compared exactly and the name ignoring case. Unchanged credentials just
			// hide the dialog.
			if (!registrationKey.Equals(this.originalRegistrationKey) || !registrationName.ToUpper().Equals(this.originalRegistrationName.ToUpper()))
			{
				// This Validate call repeats the one inside UpdateNotice, and its boolean result
				// decides whether Activate is tried.
				if (this.ApplicationLicenseStatus.Validate(registrationKey, registrationName))
				{
					Exceptions.ShowWarning(log, StringTable.Get(-121992633), StringTable.Get(-121992699));
					// The UI thread waits two seconds between the warning and Activate.
					Thread.Sleep(2000);
					if (!this.ApplicationLicenseStatus.Activate(registrationKey, registrationName))
					{
						// A failed activation or validation beeps and leaves the dialog open so
						// the input can be corrected.
						Console.Beep();
					}
					else
					{
						this.Hide();
						return;
					}
				}
				else
				{
					Console.Beep();
				}
			}
			else
			{
				this.Hide();
				return;
			}
		}
		catch (Exception ex)
		{
			// An exception from validation, activation or deactivation is reported through this
			// error record instead of leaving the click handler.
			Errors err = new Errors();
			err.errorCode = 3473948672u;
			err.errorText = StringTable.Get(-121992659);
			Exceptions.ShowErrorForException(err, StringTable.Get(-121992503), log, ex);
		}
	}

	/// <summary>
	/// Setting loaded makes the next OnVisibleChanged keep these values instead of reloading the
	/// stored ones.
	/// </summary>
	public void SetCredentials(string registrationKey, string registrationName)
	{
		this.ApplicationRegistrationKey.Text = registrationKey;
		this.ApplicationRegistrationName.Text = registrationName;
		// TextChanged fires only when the text actually changes, so this explicit call refreshes
		// the notice even when the values were already shown.
		this.UpdateNotice(this.ApplicationRegistrationKey.Text, this.ApplicationRegistrationName.Text);
		this.loaded = true;
	}

	private void ButtonCancel_Click(object sender, EventArgs e)
	{
		this.Hide();
		if (AppController.MainWindow != null)
		{
			// The deferred call reads AppController.MainWindow again when it runs, not this
			// captured reference.
			MainForm mainForm = AppController.MainWindow;
			// BeginInvoke queues the reshow on the main window's thread.
			mainForm.BeginInvoke(new DeferredAction(() => AppController.MainWindow.ShowWindow()));
		}
		// Edits are discarded and the stored licence is shown again.
		this.ApplicationRegistrationKey.Text = this.ApplicationLicenseStatus.GetLicenseKey();
		this.ApplicationRegistrationName.Text = this.ApplicationLicenseStatus.GetLicenseData();
		// As in SetCredentials, this refresh covers the case where restoring the stored values
		// does not change the text.
		this.UpdateNotice(this.ApplicationRegistrationKey.Text, this.ApplicationRegistrationName.Text);
	}

	/// <summary>
	/// This runs on every show and hide. Clearing loaded means supplied credentials survive only
	/// one visibility change.
	/// </summary>
	protected override void OnVisibleChanged(System.EventArgs e)
	{
		CenterToScreen();
		if (!loaded)
		{
			ApplicationRegistrationKey.Text = ApplicationLicenseStatus.GetLicenseKey();
			ApplicationRegistrationName.Text = ApplicationLicenseStatus.GetLicenseData();
		}
		// The originals always come from the stored licence, even when loaded kept supplied
		// values. Supplied values therefore count as changed on OK unless they match the stored
		// ones.
		originalRegistrationKey = ApplicationLicenseStatus.GetLicenseKey();
		originalRegistrationName = ApplicationLicenseStatus.GetLicenseData();
		UpdateNotice(ApplicationRegistrationKey.Text, ApplicationRegistrationName.Text);
		BringToFront();
		Activate();
		loaded = false;
	}

	private void ButtonRegistration_Click(object sender, EventArgs e)
	{
		this.Hide();
		// The dialog is hidden while the request form is open modally.
		LicenseRequestForm requestForm = new LicenseRequestForm();
		DialogResult result = requestForm.ShowDialog();
		// The form is shown again whatever the result. Any result other than OK leaves the fields
		// unchanged.
		base.Show();
		if (result == DialogResult.OK)
		{
			string registrationKey = requestForm.GetRegistrationKey();
			string registrationName = requestForm.GetRegistrationName();
			// Filling the fields only triggers validation through TextChanged. Activation still
			// requires OK.
			this.ApplicationRegistrationKey.Text = registrationKey;
			this.ApplicationRegistrationName.Text = registrationName;
		}
	}

	private void LicenseForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Every close reason hides the dialog, but only user closes are cancelled.
		this.Hide();
		// Closes not started by the user, such as shutdown, are allowed to proceed.
		if (e.CloseReason != CloseReason.UserClosing)
			return;
		e.Cancel = true;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
		this.ButtonOK = new System.Windows.Forms.Button();
		this.ApplicationRegistrationKey = new System.Windows.Forms.TextBox();
		this.ApplicationRegistrationKeyLabel = new System.Windows.Forms.Label();
		this.ButtonCancel = new System.Windows.Forms.Button();
		this.ApplicationRegistrationName = new System.Windows.Forms.TextBox();
		this.ApplicationRegistrationNameLabel = new System.Windows.Forms.Label();
		this.NoticeMessage = new System.Windows.Forms.Label();
		this.NoticeTitle = new System.Windows.Forms.Label();
		this.NoticeDescription = new System.Windows.Forms.Label();
		this.ButtonRegistration = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// ButtonOK
		// 
		this.ButtonOK.Location = new System.Drawing.Point(725, 153);
		this.ButtonOK.Name = StringTable.Get(-121969479);
		this.ButtonOK.Size = new System.Drawing.Size(75, 23);
		this.ButtonOK.TabIndex = 5;
		this.ButtonOK.Text = StringTable.Get(-121968710);
		this.ButtonOK.UseVisualStyleBackColor = true;
		this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
		// 
		// ApplicationRegistrationKey
		// 
		this.ApplicationRegistrationKey.Location = new System.Drawing.Point(78, 88);
		this.ApplicationRegistrationKey.Name = StringTable.Get(-121992493);
		this.ApplicationRegistrationKey.Size = new System.Drawing.Size(722, 20);
		this.ApplicationRegistrationKey.TabIndex = 7;
		// 
		// ApplicationRegistrationKeyLabel
		// 
		this.ApplicationRegistrationKeyLabel.AutoSize = true;
		this.ApplicationRegistrationKeyLabel.Location = new System.Drawing.Point(8, 91);
		this.ApplicationRegistrationKeyLabel.Name = StringTable.Get(-121968989);
		this.ApplicationRegistrationKeyLabel.Size = new System.Drawing.Size(68, 13);
		this.ApplicationRegistrationKeyLabel.TabIndex = 6;
		this.ApplicationRegistrationKeyLabel.Text = StringTable.Get(-121992480);
		// 
		// ButtonCancel
		// 
		this.ButtonCancel.Location = new System.Drawing.Point(644, 153);
		this.ButtonCancel.Name = StringTable.Get(-121965450);
		this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
		this.ButtonCancel.TabIndex = 8;
		this.ButtonCancel.Text = StringTable.Get(-121970634);
		this.ButtonCancel.UseVisualStyleBackColor = true;
		this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
		// 
		// ApplicationRegistrationName
		// 
		this.ApplicationRegistrationName.Location = new System.Drawing.Point(78, 55);
		this.ApplicationRegistrationName.Name = StringTable.Get(-121992561);
		this.ApplicationRegistrationName.Size = new System.Drawing.Size(722, 20);
		this.ApplicationRegistrationName.TabIndex = 10;
		// 
		// ApplicationRegistrationNameLabel
		// 
		this.ApplicationRegistrationNameLabel.AutoSize = true;
		this.ApplicationRegistrationNameLabel.Location = new System.Drawing.Point(8, 58);
		this.ApplicationRegistrationNameLabel.Name = StringTable.Get(-121968785);
		this.ApplicationRegistrationNameLabel.Size = new System.Drawing.Size(35, 13);
		this.ApplicationRegistrationNameLabel.TabIndex = 11;
		this.ApplicationRegistrationNameLabel.Text = StringTable.Get(-121992550);
		// 
		// NoticeMessage
		// 
		this.NoticeMessage.AutoSize = true;
		this.NoticeMessage.Font = new System.Drawing.Font(StringTable.Get(-121969180), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.NoticeMessage.Location = new System.Drawing.Point(8, 127);
		this.NoticeMessage.Name = StringTable.Get(-121992529);
		this.NoticeMessage.Size = new System.Drawing.Size(0, 16);
		this.NoticeMessage.TabIndex = 12;
		// 
		// NoticeTitle
		// 
		this.NoticeTitle.AutoSize = true;
		this.NoticeTitle.Location = new System.Drawing.Point(8, 9);
		this.NoticeTitle.Name = StringTable.Get(-121968782);
		this.NoticeTitle.Size = new System.Drawing.Size(555, 13);
		this.NoticeTitle.TabIndex = 13;
		this.NoticeTitle.Text = StringTable.Get(-121992517);
		// 
		// NoticeDescription
		// 
		this.NoticeDescription.AutoSize = true;
		this.NoticeDescription.Location = new System.Drawing.Point(8, 32);
		this.NoticeDescription.Name = StringTable.Get(-121968834);
		this.NoticeDescription.Size = new System.Drawing.Size(621, 13);
		this.NoticeDescription.TabIndex = 14;
		this.NoticeDescription.Text = StringTable.Get(-121992388);
		// 
		// ButtonRegistration
		// 
		this.ButtonRegistration.Location = new System.Drawing.Point(482, 153);
		this.ButtonRegistration.Name = StringTable.Get(-121964562);
		this.ButtonRegistration.Size = new System.Drawing.Size(156, 23);
		this.ButtonRegistration.TabIndex = 15;
		this.ButtonRegistration.Text = StringTable.Get(-121992737);
		this.ButtonRegistration.UseVisualStyleBackColor = true;
		this.ButtonRegistration.Click += new System.EventHandler(this.ButtonRegistration_Click);
		// 
		// LicenseForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(814, 185);
		this.Controls.Add(this.ButtonRegistration);
		this.Controls.Add(this.NoticeDescription);
		this.Controls.Add(this.NoticeTitle);
		this.Controls.Add(this.NoticeMessage);
		this.Controls.Add(this.ApplicationRegistrationNameLabel);
		this.Controls.Add(this.ApplicationRegistrationName);
		this.Controls.Add(this.ButtonCancel);
		this.Controls.Add(this.ApplicationRegistrationKey);
		this.Controls.Add(this.ApplicationRegistrationKeyLabel);
		this.Controls.Add(this.ButtonOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(-121969077));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(-121992265);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(-121964650);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseForm_FormClosing);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// BeginInvoke takes a Delegate, and a lambda cannot convert to that type directly, so this
	/// parameterless delegate type wraps the reshow call.
	/// </summary>
	private delegate void DeferredAction();
}
