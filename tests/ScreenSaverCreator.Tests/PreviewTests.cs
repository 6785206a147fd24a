/*
 * Runs ScreenSaverPreview three ways: from the main form's preview button, directly on a list
 * whose first file is missing, and as the screensaver program reading the settings named after its
 * executable. Entries change every Interval milliseconds after a short first delay, so each pump
 * is sized to land on the wanted entry. The preview closes once the pointer's screen position
 * differs from where it started. Mouse events alone don't close it.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ScreenSaverCreator.Tests
{
	public class PreviewTests : CreatorTests
	{
		[Fact]
		public void PreviewShowsTheListWithTheOptionsUntilThePointerMoves()
		{
			string folder = Ui.NewFolder();
			ScreenSaverOptions options = new ScreenSaverOptions();
			options.oBackgroundColor = Color.FromArgb(0, 0, 255);
			options.ImageFitToScreen = true;
			options.Interval = 1000;
			Ui.SaveSettings(options, Ui.NewImage(folder, "a.bmp", 30, 20), Path.Combine(folder, "b.swf"));
			// The pointer's position when the preview opens is its reference.
			Cursor.Position = new Point(200, 200);
			using (MainForm form = Ui.ShowMain())
			{
				var answered = Ui.Answering(preview =>
				{
					// The main form hides while the preview runs and has to be visible again once
					// the preview closes.
					Assert.False(form.Visible);
					Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), preview.BackColor.ToArgb());
					PictureBox image = Ui.Get<PictureBox>(preview, "pictureBoxImagePreview");
					Assert.Equal(PictureBoxSizeMode.StretchImage, image.SizeMode);
					// 600 ms is enough for the first entry, the 30 by 20 image, to be shown.
					Ui.Pump(600);
					Assert.True(image.Visible);
					Assert.Equal(new Size(30, 20), image.Image.Size);
					// The window moves under the still pointer: events at other window points.
					Ui.Call(preview, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
					Ui.Call(preview, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, 20, 0));
					Assert.True(preview.Visible);
					// Moving the real pointer makes the next mouse event close the preview.
					Cursor.Position = new Point(300, 300);
					Ui.Call(preview, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, 20, 0));
				}, () => Ui.Get<Button>(form, "buttonPreviewScreensaver").PerformClick());

				Assert.IsType<ScreenSaverPreview>(Assert.Single(answered));
				Assert.True(form.Visible);
			}
		}

		[Fact]
		public void AnImageThatFailsToLoadIsReportedOnceAndTheImagesAfterItStillShow()
		{
			string folder = Ui.NewFolder();
			ArrayList list = new ArrayList();
			foreach (string path in new[] { Path.Combine(folder, "missing.bmp"), Ui.NewImage(folder, "a.bmp", 30, 20) })
			{
				MediaProperties media = new MediaProperties();
				media.MediaPath = path;
				list.Add(media);
			}
			ScreenSaverOptions options = new ScreenSaverOptions();
			options.Interval = 1000;
			using (ScreenSaverPreview preview = new ScreenSaverPreview(list, options))
			{
				PictureBox image = Ui.Get<PictureBox>(preview, "pictureBoxImagePreview");
				var messages = Ui.Answering(messageBox => Ui.MessageOf(messageBox), () =>
				{
					preview.Show();
					// The missing file's entry shows from 0.1 s, the next image from 1.1 s.
					Ui.Pump(1600);
				});

				// In 1.6 s only the missing file's report appears, and the valid image after it
				// still loads.
				Assert.Single(messages);
				Assert.Equal(new Size(30, 20), image.Image.Size);
				preview.Close();
			}
		}

		[Fact]
		public void TheScreensaverProgramLoadsTheSettingsNamedAfterItself()
		{
			string folder = Ui.NewFolder();
			string program = Path.Combine(folder, "garden.scr");
			MediaProperties media = new MediaProperties();
			media.MediaPath = "/pictures/a.jpg";
			ScreenSaverOptions options = new ScreenSaverOptions();
			options.Interval = 2000;
			Configuration.SaveConfiguration(program + ".xml", new ArrayList { media }, options);
			// Makes the executable path garden.scr, so the parameterless constructor reads
			// garden.scr.xml; the finally block restores the creator's path for later tests.
			Ui.StartAs(program);
			try
			{
				using (ScreenSaverPreview preview = new ScreenSaverPreview())
				{
					Assert.Equal("/pictures/a.jpg", ((MediaProperties)Assert.Single(preview.oMediaPropertiesList)).MediaPath);
					Assert.Equal(2000, preview.oScreenSaverOptions.Interval);
				}
			}
			finally
			{
				Ui.StartAs(Path.Combine(Ui.Bin, "ScreenSaverCreator.exe"));
			}
		}
	}
}
