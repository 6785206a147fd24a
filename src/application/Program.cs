using System;
using System.Windows.Forms;

namespace ScreenSaverCreator
{
	/// <summary>
	/// Start of the screensaver program. It plays the slideshow described by the settings file
	/// named after its own executable.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ScreenSaverPreview());
		}
	}
}
