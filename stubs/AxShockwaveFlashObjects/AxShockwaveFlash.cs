// Stand-in for the Flash player's ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash).
// The player is a renderer that can't be had here: this plain control keeps the members the
// project uses and shows the name of the movie it was given in place of playing it.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
	public class AxShockwaveFlash : Control, ISupportInitialize
	{
		private string movie = "";

		public AxShockwaveFlash()
		{
			SetStyle(ControlStyles.Selectable, false);
		}

		public string Movie
		{
			get { return movie; }
			set { movie = value; Invalidate(); }
		}

		public bool Loop { get; set; }

		public AxHost.State OcxState { get; set; }

		public void BeginInit() { }

		public void EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, "Flash: " + movie, Font, ClientRectangle, ForeColor);
		}
	}
}
