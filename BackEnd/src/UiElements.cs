using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Ixledor.UiElements
{
	/// <summary>An image button: the rest image, the hover image under the mouse, the pressed image while
	/// held and the disabled image when disabled. With UseNativeDraw the current image (an animation) stays.</summary>
	internal class PictureButton : PictureBox
	{
		public Image ActiveImage { get; set; }
		public Image HoverImage { get; set; }
		public Image PressedImage { get; set; }
		public Image RestImage { get; set; }
		public Image DisabledImage { get; set; }
		public bool UseNativeDraw { get; set; }

		private void Swap(Image image)
		{
			if (!UseNativeDraw && image != null)
				Image = image;
		}

		protected override void OnMouseEnter(EventArgs e) { Swap(HoverImage); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { Swap(RestImage); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { Swap(PressedImage); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { Swap(HoverImage); base.OnMouseUp(e); }
		protected override void OnEnabledChanged(EventArgs e) { Swap(Enabled ? RestImage : DisabledImage); base.OnEnabledChanged(e); }
	}

	/// <summary>Draws a one-pixel border of a control's BorderColor over what the control painted.</summary>
	internal static class Border
	{
		public const int WM_PAINT = 0x000F;

		public static void Draw(Control control, Color color)
		{
			if (color.IsEmpty || !control.IsHandleCreated)
				return;
			using (Graphics g = control.CreateGraphics())
			using (Pen pen = new Pen(color))
				g.DrawRectangle(pen, 0, 0, control.Width - 1, control.Height - 1);
		}
	}

	internal class FlatComboBox : ComboBox
	{
		public Color BorderColor { get; set; }

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == Border.WM_PAINT)
				Border.Draw(this, BorderColor);
		}
	}

	/// <summary>A text box that keeps a fixed extension at the start (SetPrepend(true)) or end of its text:
	/// the SSID prefix of the free licence. The extension is part of Text.</summary>
	internal class ExtensionedTextBox : TextBox
	{
		private string extension = string.Empty;
		private bool prepend;

		public Color BorderColor { get; set; }

		public void SetExtension(string value)
		{
			extension = value ?? string.Empty;
			ApplyExtension();
		}

		public void SetPrepend(bool value)
		{
			prepend = value;
			ApplyExtension();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!ApplyExtension())
				base.OnTextChanged(e);
		}

		/// <summary>Adds the extension where the text lacks it; true when the text was changed.</summary>
		private bool ApplyExtension()
		{
			string text = Text;
			if (extension.Length == 0 || (prepend ? text.StartsWith(extension) : text.EndsWith(extension)))
				return false;
			Text = prepend ? extension + text : text + extension;
			SelectionStart = prepend ? Text.Length : text.Length;
			return true;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == Border.WM_PAINT)
				Border.Draw(this, BorderColor);
		}
	}

	/// <summary>A warning or error sign: shown with its text as tooltip while there is a text; with an address
	/// a click opens it.</summary>
	internal class ErrorBox : PictureBox
	{
		private readonly ToolTip toolTip = new ToolTip();
		private string url;

		public void SetError(string text)
		{
			SetError(text, null);
		}

		public void SetError(string text, string url)
		{
			this.url = url;
			toolTip.SetToolTip(this, text ?? string.Empty);
			Cursor = url == null ? Cursors.Default : Cursors.Hand;
			Visible = !string.IsNullOrEmpty(text);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			string address = url;
			if (address != null)
				new Thread(delegate ()
				{
					try { Process.Start(address); }
					catch (Exception) { Ixledor.ui.Exceptions.ShowMessage(log4net.LogManager.GetLogger(typeof(ErrorBox)), address, string.Empty); }
				}).Start();
		}
	}

	/// <summary>A one-column list of controls (device tiles). Sorted keeps them in order of their Text.</summary>
	internal class ListPanel : TableLayoutPanel
	{
		public bool Sorted { get; set; }
		public Color BorderColor { get; set; }

		public void Add(Control control)
		{
			Controls.Add(control);
			Update(control);
		}

		public void Remove(Control control)
		{
			Controls.Remove(control);
		}

		public new bool Contains(Control control)
		{
			return Controls.Contains(control);
		}

		/// <summary>Puts a changed control back in its place and repaints it.</summary>
		public void Update(Control control)
		{
			if (Sorted)
			{
				Control[] ordered = Controls.Cast<Control>().OrderBy(c => c.Text, StringComparer.CurrentCultureIgnoreCase).ToArray();
				for (int i = 0; i < ordered.Length; i++)
					Controls.SetChildIndex(ordered[i], i);
			}
			control.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!BorderColor.IsEmpty)
				using (Pen pen = new Pen(BorderColor))
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}
}
