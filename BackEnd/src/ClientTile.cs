using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Scannify;

/// <summary>A device's row in the Sharing and Options tabs: its name, address, access rights and the services
/// found on it. Its menu sets the device's rights, renames it or forgets it. Tag holds the device's data.</summary>
internal sealed class ClientTile : Panel
{
	private readonly PictureBox avatar = new PictureBox();
	private readonly Label nameLabel = new Label();
	private readonly Label detailLabel = new Label();
	private readonly TextBox renameBox = new TextBox();
	private readonly ToolStripMenuItem internetItem = new ToolStripMenuItem("Internet access");
	private readonly ToolStripMenuItem localItem = new ToolStripMenuItem("Access to this computer");
	private readonly List<BaseServiceData> services = new List<BaseServiceData>();

	public ClientTile(IxledorNOWClientData data)
	{
		Tag = data;
		Height = 42;
		ForeColor = SystemColors.ControlText;
		Padding = new Padding(2);
		avatar.Width = 22;
		avatar.Dock = DockStyle.Left;
		nameLabel.Font = new Font(Font, FontStyle.Bold);
		nameLabel.Height = detailLabel.Height = 18;
		nameLabel.Dock = renameBox.Dock = DockStyle.Top;
		detailLabel.Dock = DockStyle.Bottom;
		renameBox.Visible = false;
		renameBox.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Rename(); };
		renameBox.Leave += delegate { Rename(); };
		Controls.AddRange(new Control[] { detailLabel, nameLabel, renameBox, avatar });
		ContextMenuStrip = new ContextMenuStrip();
		ContextMenuStrip.Items.AddRange(new ToolStripItem[] { internetItem, localItem,
			new ToolStripMenuItem("Rename", null, delegate { StartRename(); }),
			new ToolStripMenuItem("Forget this device", null, delegate { MainForm.GetInstance().ForgetClient(Data); }) });
		internetItem.Click += delegate
		{
			Data.accessRights.Internet = !Data.accessRights.Internet;
			MainForm.GetInstance().SetClientAccess(Data, Data.accessRights.Internet);
			SetClientData();
		};
		localItem.Click += delegate
		{
			Data.accessRights.Local = !Data.accessRights.Local;
			MainForm.GetInstance().SetClientAccessLocal(Data, Data.accessRights.Local);
			SetClientData();
			if (Data.state == IxledorNOWClientState.Connected)
				MainForm.GetInstance().ScanClientNetwork(this, Data);
		};
		SetClientData();
	}

	private IxledorNOWClientData Data { get { return (IxledorNOWClientData)Tag; } }

	/// <summary>The name a device is shown under: the one the user gave, else its host name, else its address.</summary>
	public static string NameOf(IxledorNOWClientData data)
	{
		return !string.IsNullOrEmpty(data.displayName) ? data.displayName : !string.IsNullOrEmpty(data.hostname) ? data.hostname : data.MacString;
	}

	public void SetData(IxledorNOWClientData data)
	{
		SetClientData(data);
	}

	public void SetClientData(IxledorNOWClientData data)
	{
		Tag = data;
		SetClientData();
	}

	/// <summary>Shows the device's data as it now is.</summary>
	public void SetClientData()
	{
		IxledorNOWClientData data = Data;
		Text = nameLabel.Text = NameOf(data);
		internetItem.Checked = data.accessRights.Internet;
		localItem.Checked = data.accessRights.Local;
		detailLabel.Text = data.IP + "  Internet: " + (data.accessRights.Internet ? "yes" : "no") + "  Local: " + (data.accessRights.Local ? "yes" : "no")
			+ (services.Count == 0 ? string.Empty : "  " + string.Join(", ", services.Select(s => s.getName())));
	}

	public void SetClientAvatar(bool connected)
	{
		avatar.Image = connected ? IconLibrary.GetClientsIcon() : IconLibrary.GetHotspotIcon();
		nameLabel.ForeColor = connected ? SystemColors.ControlText : SystemColors.GrayText;
	}

	public void PaintClient()
	{
		SetClientData();
		Invalidate(true);
	}

	/// <summary>The hotspot adapter the device is reached through.</summary>
	public string GetAdapterName()
	{
		MainForm form = MainForm.GetInstance();
		IxledorNOWInterfaceData adapter = form.ixledorState.apList == null ? null
			: form.ixledorState.apList.FirstOrDefault(a => a.Guid == form.ixledorState.data.currentAPGuid);
		return adapter == null ? null : adapter.Name;
	}

	public void AddService(BaseServiceData service)
	{
		if (!services.Contains(service))
			services.Add(service);
		SetClientData();
	}

	public void RemoveService(BaseServiceData service)
	{
		services.Remove(service);
		SetClientData();
	}

	/// <summary>Forgets the services found on the device, which has left.</summary>
	public void RefreshClient()
	{
		Reset();
	}

	public void Reset()
	{
		services.Clear();
		SetClientData();
	}

	private void StartRename()
	{
		renameBox.Text = NameOf(Data);
		renameBox.Visible = true;
		renameBox.Focus();
	}

	/// <summary>Sends the name the user typed to the service as the device's display name.</summary>
	private void Rename()
	{
		if (!renameBox.Visible)
			return;
		renameBox.Visible = false;
		if (renameBox.Text.Length == 0 || renameBox.Text == NameOf(Data))
			return;
		Data.displayName = renameBox.Text;
		MainForm.GetInstance().LockClient(Data);
		SetClientData();
		MainForm.GetInstance().UpdateClientTile(this);
	}
}
