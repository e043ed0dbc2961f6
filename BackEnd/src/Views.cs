/*
 * Defines the main window's custom controls: a tab strip that paints its own tabs in settable
 * colours and raises TabPageSwitching after each page change, a two-row box with a fixed-height
 * header, and the Log tab. In the Log tab, ClientManager keeps one ServiceItemControl label per
 * device, matched by MAC address. ClientManager.AddService finds or creates the device's row and
 * passes the service on. The row then rewrites its Text from the device name, IP and service names
 * each time its list changes. IconLibrary hands out one shared blank bitmap for every image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GrayIris.Utilities.UI.Controls;
using Ixledor.ServiceComms.IxledorNOWServiceClient;
using Scannify;

/// <summary>Blank placeholder images; the product's art is not part of this program.</summary>
internal static class IconLibrary
{
	/// <summary>
	/// One 16 by 16 bitmap, created once, that every member of IconLibrary returns, so all callers
	/// receive the same object.
	/// </summary>
	public static readonly Image Blank = new Bitmap(16, 16);

	public static Image RedX { get { return Blank; } }
	public static Image YellowExclaim { get { return Blank; } }
	public static Image StopBtn_Active { get { return Blank; } }
	public static Image StopBtn_Hover { get { return Blank; } }
	public static Image StopBtn_Pressed { get { return Blank; } }
	public static Image GetStartingIcon() { return Blank; }
	public static Image GetServiceDownIcon() { return Blank; }
	public static Image GetHotspotIcon() { return Blank; }
	public static Image GetNoInternetIcon() { return Blank; }
	public static Image GetInternetIcon() { return Blank; }
	public static Image GetInternetWarningIcon() { return Blank; }
	public static Image GetClientsIcon() { return Blank; }
}

/// <summary>The window's tab strip, drawn in the theme's colours; TabPageSwitching follows each page change.</summary>
internal sealed class PageNavigator : TabControl
{
	/// <summary>
	/// These are public fields: assigning them directly skips the Invalidate that the Set methods
	/// add, so the tabs change only at the next repaint.
	/// </summary>
	public Color TabSelectedColor, TabNotSelectedColor, BorderColor, InnerBorderColor, TabForeColor, TabNotSelectedForeColor;
	public Font TabFont, TabNotSelectedFont;
	public int BorderWidth;
	public DockStyle TabDock;
	public Padding TabPadding;
	public Control HeaderItem;

	public event EventHandler TabPageSwitching;

	public PageNavigator()
	{
		// OwnerDrawFixed makes the control call OnDrawItem for each tab, which paints it in the
		// colours held here.
		DrawMode = TabDrawMode.OwnerDrawFixed;
	}

	/// <summary>
	/// Null when no tab is selected or when the selected page is not a YaTabPage.
	/// </summary>
	public YaTabPage CurrentPage { get { return SelectedTab as YaTabPage; } }
	public void setCurrent(YaTabPage page) { SelectedTab = page; }
	public int GetSelectedIndex() { return SelectedIndex; }

	public void SetBackActiveColor(Color color) { TabSelectedColor = color; Invalidate(); }
	public void SetBackInactiveColor(Color color) { TabNotSelectedColor = color; Invalidate(); }
	/// <summary>
	/// Unlike the other setters this one calls no Invalidate, because setting BackColor already
	/// repaints the control.
	/// </summary>
	public void SetBackNormColor(Color color) { BackColor = color; }
	public void SetBorderColor(Color color) { BorderColor = color; Invalidate(); }
	public void SetFontActiveColor(Color color) { TabForeColor = color; Invalidate(); }
	public void SetFontInactiveColor(Color color) { TabNotSelectedForeColor = color; Invalidate(); }

	protected override void OnSelectedIndexChanged(EventArgs e)
	{
		base.OnSelectedIndexChanged(e);
		// Raised after the base handlers, so listeners already see the new SelectedIndex.
		if (TabPageSwitching != null)
			TabPageSwitching(this, e);
	}

	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		bool selected = e.Index == SelectedIndex;
		using (Brush back = new SolidBrush(selected ? TabSelectedColor : TabNotSelectedColor))
			e.Graphics.FillRectangle(back, e.Bounds);
		// A BorderWidth below 1, including the default 0, is drawn as a one-pixel line.
		using (Pen border = new Pen(BorderColor, Math.Max(1, BorderWidth)))
			e.Graphics.DrawRectangle(border, e.Bounds);
		// A null TabFont or TabNotSelectedFont falls back to the control's own Font.
		TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, (selected ? TabFont : TabNotSelectedFont) ?? Font, e.Bounds,
			selected ? TabForeColor : TabNotSelectedForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}
}

/// <summary>A box with a header row (Panel1) over its content (Panel2).</summary>
internal sealed class FooterView : TableLayoutPanel
{
	public readonly Panel Panel1 = new Panel();
	public readonly Panel Panel2 = new Panel();
	public Color HeaderBorderColor;

	public FooterView()
	{
		ColumnCount = 1;
		RowCount = 2;
		ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		// The header row has a fixed height of 23 pixels, which HeaderHeight reads and writes; the
		// content row sizes itself to Panel2.
		RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
		RowStyles.Add(new RowStyle(SizeType.AutoSize));
		Controls.Add(Panel1, 0, 0);
		Controls.Add(Panel2, 0, 1);
	}

	public int HeaderHeight
	{
		// The float height is truncated, so a row height of 23.5 reads as 23.
		get { return (int)RowStyles[0].Height; }
		set { RowStyles[0].Height = value; }
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		// The line lies at y = HeaderHeight (23 by default) and runs across the full width.
		using (Pen pen = new Pen(HeaderBorderColor))
			e.Graphics.DrawLine(pen, 0, HeaderHeight, Width, HeaderHeight);
	}
}

/// <summary>The header item of the tab strip.</summary>
internal sealed class ClientView : Control
{
}

/// <summary>The status item the window creates beside its tabs.</summary>
internal sealed class StatusView : Control
{
}

/// <summary>A device's row in the Log tab: its name and the services found on it.</summary>
internal sealed class ServiceItemControl : Label
{
	public readonly IxledorNOWClientData Client;
	/// <summary>
	/// Keeps services in the order they were added; Contains uses BaseServiceData's Equals to keep
	/// out duplicates.
	/// </summary>
	private readonly List<BaseServiceData> services = new List<BaseServiceData>();

	public ServiceItemControl(IxledorNOWClientData client)
	{
		Client = client;
		AutoSize = true;
		Dock = DockStyle.Top;
		Padding = new Padding(3);
		ForeColor = SystemColors.ControlText;
		// Sets the text at once, so a new row shows "no services" before any service arrives.
		ShowServices();
	}

	public void AddService(BaseServiceData service)
	{
		// An already listed service is not added again, but the text is still rewritten.
		if (!services.Contains(service))
			services.Add(service);
		ShowServices();
	}

	public void RemoveService(BaseServiceData service)
	{
		services.Remove(service);
		ShowServices();
	}

	private void ShowServices()
	{
		Text = ClientTile.NameOf(Client) + " (" + Client.IP + "): " + (services.Count == 0 ? "no services" : string.Join(", ", services.Select(s => s.getName())));
	}
}

/// <summary>The Log tab: one row a device, with the services found on it.</summary>
internal sealed class ClientManager : Panel
{
	private ServiceItemControl Find(IxledorNOWClientData client)
	{
		// Rows are matched by MacString rather than by object, so a newly received
		// IxledorNOWClientData for the same device finds its existing row.
		return Controls.OfType<ServiceItemControl>().FirstOrDefault(c => c.Client.MacString == client.MacString);
	}

	public void EnsureClient(ServiceItemControl row)
	{
		// Skipping a MAC that already has a row keeps one row per device.
		if (Find(row.Client) == null)
			Controls.Add(row);
	}

	public void AddService(IxledorNOWClientData client, BaseServiceData service)
	{
		ServiceItemControl row = Find(client);
		if (row == null)
			EnsureClient(row = new ServiceItemControl(client));
		row.AddService(service);
	}

	public void RemoveService(IxledorNOWClientData client, BaseServiceData service)
	{
		ServiceItemControl row = Find(client);
		// Unknown devices are ignored, and a row that loses its last service stays and shows "no
		// services".
		if (row != null)
			row.RemoveService(service);
	}

	public void RemoveClient(IxledorNOWClientData client)
	{
		ServiceItemControl row = Find(client);
		// Controls.Remove takes the row out of the panel but does not dispose it.
		if (row != null)
			Controls.Remove(row);
	}
}
