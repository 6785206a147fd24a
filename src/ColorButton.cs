using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenSaverCreator
{
	/// <summary>
	/// Button that shows its colour; a click lets the user pick another with the standard colour
	/// dialog, which opens on the current colour.
	/// </summary>
	public class ColorButton : Button
	{
		private Color m_Color = Color.Black;

		/// <summary>
		/// Captions of the automatic and the more-colours choices.
		/// </summary>
		public string Automatic = "Automatic";
		public string MoreColors = "More Colors...";

		public Color Color
		{
			get { return m_Color; }
			set
			{
				m_Color = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			using (SolidBrush oBrush = new SolidBrush(m_Color))
			{
				pevent.Graphics.FillRectangle(oBrush, 4, 4, Width - 8, Height - 8);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog oColorDialog = new ColorDialog())
			{
				oColorDialog.Color = m_Color;
				if (oColorDialog.ShowDialog() == DialogResult.OK)
				{
					Color = oColorDialog.Color;
				}
			}
		}
	}
}
