using System;
using System.Windows.Forms;

namespace ScreenSaverCreator
{
	/// <summary>
	/// Start of the screensaver creator.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.AddMessageFilter(new HelpKeyFilter());
			Application.Run(new MainForm());
		}
	}

	/// <summary>
	/// Windows turns an F1 key press into WM_HELP, which raises HelpRequested; Mono's X11 driver
	/// doesn't. This filter sends WM_HELP to the form that has the key press.
	/// </summary>
	class HelpKeyFilter : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_HELP = 0x53;

		public bool PreFilterMessage(ref Message m)
		{
			if ((m.Msg != WM_KEYDOWN) || ((Keys)(int)m.WParam != Keys.F1))
			{
				return false;
			}
			Control oControl = Control.FromChildHandle(m.HWnd);
			Form oForm = (oControl == null) ? null : oControl.FindForm();
			if (oForm == null)
			{
				return false;
			}
			Message oHelp = Message.Create(oForm.Handle, WM_HELP, IntPtr.Zero, IntPtr.Zero);
			oForm.WindowTarget.OnMessage(ref oHelp);
			return true;
		}
	}
}
