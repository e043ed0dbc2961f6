/*
 * Builds the program's small modal dialogs: ChoiceDialog.Layout stacks any controls above OK and
 * Cancel buttons, and ChoiceBox, InputBox and LicenseRequestForm all use it, then read their own
 * control after the dialog closes. ClientSettingsForm is a plain name/value list of interface
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;

internal static class ChoiceDialog
{
	/// <summary>Asks for one of the choices; its index, or -1 on cancel.</summary>
	public static int ChoiceBox(string title, string label, string[] choices)
	{
		ComboBox list = new ComboBox();
		list.DropDownStyle = ComboBoxStyle.DropDownList;
		list.Width = 260;
		list.Items.AddRange(choices);
		// With no choices nothing is selected, so pressing OK returns -1, the same as cancelling.
		list.SelectedIndex = choices.Length > 0 ? 0 : -1;
		using (Form dialog = new Form())
		{
			Layout(dialog, title, new Label { Text = label, AutoSize = true }, list);
			// The index is read inside the using block, before the dialog and its controls are
			// disposed.
			return dialog.ShowDialog() == DialogResult.OK ? list.SelectedIndex : -1;
		}
	}

	/// <summary>Asks for a line of text; null on cancel.</summary>
	public static string InputBox(string title, string label)
	{
		TextBox box = new TextBox { Width = 260 };
		using (Form dialog = new Form())
		{
			Layout(dialog, title, new Label { Text = label, AutoSize = true }, box);
			// The text is trimmed, so input of only spaces comes back as an empty string rather
			// than null; null means only cancel.
			return dialog.ShowDialog() == DialogResult.OK ? box.Text.Trim() : null;
		}
	}

	/// <summary>Lays the controls out top to bottom above OK and Cancel buttons.</summary>
	internal static void Layout(Form dialog, string title, params Control[] content)
	{
		FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill, Padding = new Padding(8), AutoSize = true };
		panel.Controls.AddRange(content);
		// A button's DialogResult closes a modal form with that result without a click handler;
		// AcceptButton and CancelButton also map Enter and Esc to them.
		Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
		Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
		FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
		buttons.Controls.AddRange(new Control[] { ok, cancel });
		panel.Controls.Add(buttons);
		dialog.Controls.Add(panel);
		dialog.Text = title;
		dialog.AcceptButton = ok;
		dialog.CancelButton = cancel;
		dialog.AutoSize = true;
		// With AutoSize and GrowAndShrink the dialog takes the size of the panel, whatever
		// controls were passed in.
		dialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
		dialog.MaximizeBox = dialog.MinimizeBox = false;
		dialog.StartPosition = FormStartPosition.CenterScreen;
	}
}

/// <summary>Shows an internet interface's settings.</summary>
internal sealed class ClientSettingsForm : Form
{
	public ClientSettingsForm(PluginSetting[] settings)
	{
		ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
		list.Columns.Add("Setting", 140);
		list.Columns.Add("Value", 140);
		// Each setting becomes one row of name and value, in the array's order.
		foreach (PluginSetting setting in settings)
			list.Items.Add(new ListViewItem(new string[] { setting.name, setting.value }));
		Controls.Add(list);
		Text = "Settings";
		ClientSize = new Size(300, 160);
		FormBorderStyle = FormBorderStyle.SizableToolWindow;
		// With Manual the form opens at whatever Location is set on it instead of being placed by
		// Windows.
		StartPosition = FormStartPosition.Manual;
		TopMost = true;
	}
}

/// <summary>Takes the name and key of a licence the user has been given.</summary>
internal sealed class LicenseRequestForm : Form
{
	private readonly TextBox nameBox = new TextBox { Width = 300 };
	private readonly TextBox keyBox = new TextBox { Width = 300 };

	public LicenseRequestForm()
	{
		// The form itself is the dialog, so it gets OK and Cancel from Layout and is read with the
		// two getters below after ShowDialog.
		ChoiceDialog.Layout(this, "Registration", new Label { Text = "Name", AutoSize = true }, nameBox, new Label { Text = "Registration key", AutoSize = true }, keyBox);
	}

	public string GetRegistrationKey() { return keyBox.Text.Trim(); }
	public string GetRegistrationName() { return nameBox.Text.Trim(); }
}
