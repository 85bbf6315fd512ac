/*
 * Transparent Windows Forms user control holding a string, a font, two angles and a private
 * GraphicsPath, which it frees when disposed.
 */
using ZalviLin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalviLin
{
	[DesignTimeVisible(true), ComVisible(true)]
	public class Wingdingsfont : ZalviLin.Controls.UserControl2
	{
		private IContainer components;

		public string _wingfont;

		public Font ofont;

		public int sangle1;

		public int sangle2;

		private GraphicsPath path = new GraphicsPath();

		/// <summary>
		/// A shared instance, created the first time the class is used.
		/// </summary>
		public static Wingdingsfont wingshape = new Wingdingsfont("s", "f");

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Clearing WS_CLIPCHILDREN and setting WS_EX_TRANSPARENT lets the parent paint
				// beneath this control.
				createParams.Style &= ~0x02000000;
				createParams.ExStyle |= 0x20;
				return createParams;
			}
		}

		public Wingdingsfont(string s, string font)
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// With Opaque set, WinForms skips painting the background, so the parent's pixels stay
			// visible.
			SetStyle(ControlStyles.Opaque, true);
			BackColor = Color.Transparent;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				// The control owns the path, so it frees it only on explicit disposal.
				path.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			Name = "Wingdingsfont";
			base.Size = new System.Drawing.Size(100, 100);
			ResumeLayout(false);
		}
	}
}
