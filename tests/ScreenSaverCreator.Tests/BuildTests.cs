/*
 * Drives a screensaver build through the main form and checks what lands in the package folder, in
 * C:/Windows/System32 and in the registry. It also checks that closing the form keeps its settings
 * for the next start. The constructor records the user's SCRNSAVE.EXE value so that Dispose can
 * restore it after deleting the test packages and installed files. Build types a name, clicks the
 * build button and keeps pumping messages while the form's worker thread lives. Ui.Answering
 * closes the message box the build ends with and hands back its text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ScreenSaverCreator.Tests
{
	public class BuildTests : CreatorTests
	{
		/// <summary>
		/// Null when no screensaver was selected; Dispose then deletes the value instead of writing
		/// it back.
		/// </summary>
		readonly object selectedScreensaver;

		public BuildTests()
		{
			using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
				selectedScreensaver = desktop.GetValue("SCRNSAVE.EXE");
		}

		/// <summary>
		/// Removes the packages and installed files the tests made and selects the screensaver
		/// that was selected before.
		/// </summary>
		public override void Dispose()
		{
			// The base deletes both settings files before the package cleanup below.
			base.Dispose();
			Remove("garden");
			if (Directory.Exists(Package("taken")))
				Directory.Delete(Package("taken"));
			string packages = Path.GetDirectoryName(Package("garden"));
			// The packages folder goes only when nothing is left in it, so packages that other
			// builds made stay.
			if (Directory.Exists(packages) && !Directory.EnumerateFileSystemEntries(packages).Any())
				Directory.Delete(packages);
			using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true))
			{
				if (selectedScreensaver == null)
					desktop.DeleteValue("SCRNSAVE.EXE", false);
				else
					desktop.SetValue("SCRNSAVE.EXE", selectedScreensaver);
			}
		}

		static string Package(string name)
		{
			return Path.Combine(Ui.Bin, "MyScreenSaversMultimedia", name);
		}

		static void Remove(string name)
		{
			if (Directory.Exists(Package(name)))
				Directory.Delete(Package(name), true);
			// File.Delete does nothing for an absent file, so Remove works before a test as well
			// as after one.
			File.Delete("C:/Windows/System32/" + name + ".scr");
			File.Delete("C:/Windows/System32/" + name + ".scr.xml");
		}

		/// <summary>
		/// Builds under this name, waits for the build to end and gives the message it closed with.
		/// </summary>
		static string Build(MainForm form, string name)
		{
			Ui.Get<TextBox>(form, "textBoxScreenSaverName").Text = name;
			string message = null;
			Ui.Answering(messageBox => message = Ui.MessageOf(messageBox), () =>
			{
				Ui.Get<Button>(form, "buttonBuildScreensaver").PerformClick();
				// Pumping keeps the UI thread handling messages while the build runs, so the
				// closing message box can appear and be answered.
				while (Ui.Get<System.Threading.Thread>(form, "oCreateScreensaverThread").IsAlive)
					Ui.Pump(50);
			});
			return message;
		}

		[Fact]
		public void BuildCopiesThePackageInstallsItAndSelectsIt()
		{
			Remove("garden");
			string first = Ui.NewFolder(), second = Ui.NewFolder();
			string movie = Path.Combine(second, "c.swf");
			File.WriteAllText(movie, "swf");
			string twin = Ui.NewImage(second, "a.jpg", 6, 6);
			// Four entries, two of them named a.jpg from different folders; the fourth one (index
			// 3) has to be stored under its own name, 3_a.jpg, next to the first.
			Ui.SaveSettings(new ScreenSaverOptions(), Ui.NewImage(first, "a.jpg", 4, 4), Ui.NewImage(second, "b.bmp", 4, 4), movie, twin);
			using (MainForm form = Ui.ShowMain())
			{
				Assert.Equal("Screensaver is successfully created.", Build(form, "garden"));
				ToolStripProgressBar progress = Ui.Get<ToolStripProgressBar>(form, "toolStripProgressBar1");
				// A finished build leaves the progress bar at its maximum.
				Assert.Equal(progress.Maximum, progress.Value);
				Assert.Equal("Creating Screensaver [100% Completed]", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
			}

			string package = Package("garden");
			foreach (string file in new[] { "a.jpg", "b.bmp", "c.swf", "config.scr.xml", "garden.scr", "AxInterop.ShockwaveFlashObjects.dll", "Interop.ShockwaveFlashObjects.dll" })
				Assert.True(File.Exists(Path.Combine(package, file)), file);
			// The second a.jpg, from another folder, keeps its own copy.
			Assert.Equal(File.ReadAllBytes(twin), File.ReadAllBytes(Path.Combine(package, "3_a.jpg")));
			ArrayList copies = new ArrayList();
			ScreenSaverOptions options = new ScreenSaverOptions();
			Configuration.LoadConfiguration(Path.Combine(package, "config.scr.xml"), ref copies, ref options);
			// The package's settings list the copies in the original order, as backslash paths
			// under Bin.
			Assert.Equal(new[] { "a.jpg", "b.bmp", "c.swf", "3_a.jpg" }.Select(f => string.Format("{0}\\MyScreenSaversMultimedia\\garden\\{1}", Ui.Bin, f)),
				copies.Cast<MediaProperties>().Select(m => m.MediaPath));
			foreach (string file in new[] { "garden.scr", "garden.scr.xml", "AxInterop.ShockwaveFlashObjects.dll", "Interop.ShockwaveFlashObjects.dll" })
				Assert.True(File.Exists("C:/Windows/System32/" + file), file);
			// The new .scr becomes the selected screensaver; Dispose puts the earlier one back.
			using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
				Assert.Equal(@"C:\Windows\System32\garden.scr", desktop.GetValue("SCRNSAVE.EXE"));
		}

		[Fact]
		public void AFailedBuildSaysSoAndKeepsTheSelectedScreensaver()
		{
			Remove("garden");
			// The only entry names a file that doesn't exist, which makes the build fail.
			Ui.SaveSettings(new ScreenSaverOptions(), Path.Combine(Ui.NewFolder(), "missing.bmp"));
			using (MainForm form = Ui.ShowMain())
				Assert.StartsWith("The screensaver was not created.", Build(form, "garden"));
			using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
				Assert.Equal(selectedScreensaver, desktop.GetValue("SCRNSAVE.EXE"));
		}

		[Fact]
		public void AnExistingNameDisablesBuildAndABlankNameBecomesScreensaver1()
		{
			Remove("screensaver1");
			// An existing package folder makes the name taken.
			Directory.CreateDirectory(Package("taken"));
			Ui.SaveSettings(new ScreenSaverOptions());
			using (MainForm form = Ui.ShowMain())
			{
				TextBox name = Ui.Get<TextBox>(form, "textBoxScreenSaverName");
				Button build = Ui.Get<Button>(form, "buttonBuildScreensaver");
				// Typing a taken name shows exactly one warning and disables the build button.
				var warnings = Ui.Answering(messageBox => Ui.MessageOf(messageBox), () => name.Text = "taken");

				Assert.Single(warnings);
				Assert.False(build.Enabled);

				// A blank name is replaced with screensaver1, which is free, so the build button
				// is enabled again.
				name.Text = " ";

				Assert.Equal("screensaver1", name.Text);
				Assert.True(build.Enabled);
			}
		}

		[Fact]
		public void ClosingSavesTheSettingsAndTheNextStartShowsThem()
		{
			string image = Ui.NewImage(Ui.NewFolder(), "a.bmp", 2, 2);
			Ui.SaveSettings(new ScreenSaverOptions(), image);
			using (MainForm form = Ui.ShowMain())
			{
				Ui.Get<RadioButton>(form, "radioButtonImageFitToScreen").Checked = true;
				Ui.Get<NumericUpDown>(form, "numericUpDownInterval").Value = 5;
				Ui.Get<ColorButton>(form, "colorButton1").Color = System.Drawing.Color.FromArgb(1, 2, 3);
				// Closing saves the changed controls; the second form has to show them from the
				// settings file.
				form.Close();
			}
			using (MainForm form = Ui.ShowMain())
			{
				Assert.Equal(new object[] { image }, new ArrayList(Ui.Get<ListBox>(form, "listBoxImage").Items).ToArray());
				Assert.True(Ui.Get<RadioButton>(form, "radioButtonImageFitToScreen").Checked);
				Assert.Equal(5, Ui.Get<NumericUpDown>(form, "numericUpDownInterval").Value);
				Assert.Equal(System.Drawing.Color.FromArgb(1, 2, 3).ToArgb(), Ui.Get<ColorButton>(form, "colorButton1").Color.ToArgb());
			}
		}
	}
}
