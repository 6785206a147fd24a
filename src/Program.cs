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
			Application.Run(new MainForm());
		}
	}
}
