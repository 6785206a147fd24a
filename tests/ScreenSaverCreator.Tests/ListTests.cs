/*
 * Exercises the main form's media list through its buttons and the dialogs they open: adding files
 * and a folder, selecting, removing, clearing, and turning the option controls into
 * ScreenSaverOptions. Each test checks that oMediaPropertiesList and the ListBox items stay in the
 * same order and content. It also checks that the preview follows the selection. Dialogs are
 * filled in through their private controls and fields, found by reflection in Ui.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenSaverCreator.Tests
{
	public class ListTests : CreatorTests
	{
		/// <summary>
		/// Paths held by the form's media list, compared with the ListBox items to keep both in
		/// step.
		/// </summary>
		static string[] Paths(MainForm form)
		{
			return Ui.Get<ArrayList>(form, "oMediaPropertiesList").Cast<MediaProperties>().Select(m => m.MediaPath).ToArray();
		}

		static object[] Items(MainForm form)
		{
			return new ArrayList(Ui.Get<ListBox>(form, "listBoxImage").Items).ToArray();
		}

		[Fact]
		public void AddFilesAddsThemInOrderAndPreviewsTheFirst()
		{
			string folder = Ui.NewFolder();
			string image = Ui.NewImage(folder, "a.jpg", 8, 6);
			string movie = Path.Combine(folder, "b.swf");
			File.WriteAllText(movie, "swf");
			Ui.SaveSettings(new ScreenSaverOptions());
			using (MainForm form = Ui.ShowMain())
			{
				var answered = Ui.Answering(dialogForm =>
				{
					FileDialog dialog = (FileDialog)Ui.DialogOf(dialogForm);
					// Two quoted paths in the file name box pick both files at once, as a
					// multi-select open dialog takes them.
					Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = string.Format("\"{0}\" \"{1}\"", image, movie);
					Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
				}, () => Ui.Get<Button>(form, "buttonAddImage").PerformClick());

				// Only the file dialog opened; a message box would show up here as a second form.
				Assert.Single(answered);
				Assert.Equal(new object[] { image, movie }, Items(form));
				Assert.Equal(new[] { image, movie }, Paths(form));
				Assert.Equal(new[] { eMediaType.MediaType_Image, eMediaType.MediaType_Flash },
					Ui.Get<ArrayList>(form, "oMediaPropertiesList").Cast<MediaProperties>().Select(m => m.oMediaType).ToArray());
				// After the add, the first entry is selected, so the preview shows the 8 by 6
				// image.
				Assert.Equal(0, Ui.Get<ListBox>(form, "listBoxImage").SelectedIndex);
				PictureBox preview = Ui.Get<PictureBox>(form, "pictureBoxImage");
				Assert.True(preview.Visible);
				Assert.Equal(new Size(8, 6), preview.Image.Size);
			}
		}

		[Fact]
		public void AddFolderAddsOnlyItsImagesAndMovies()
		{
			string folder = Ui.NewFolder();
			// All five files here are expected, including the .ico and .gif copies of a.bmp; the
			// text file is not. The upper-case .JPG checks that the extension test ignores case.
			string[] media = { Ui.NewImage(folder, "a.bmp", 4, 4), Ui.NewImage(folder, "b.JPG", 4, 4), Path.Combine(folder, "c.swf"), Path.Combine(folder, "d.ico"), Path.Combine(folder, "e.gif") };
			File.WriteAllText(media[2], "swf");
			File.Copy(media[0], media[3]);
			File.Copy(media[0], media[4]);
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "text");
			Ui.SaveSettings(new ScreenSaverOptions());
			using (MainForm form = Ui.ShowMain())
			{
				Ui.Answering(dialogForm =>
				{
					FolderBrowserDialog dialog = (FolderBrowserDialog)Ui.DialogOf(dialogForm);
					dialog.SelectedPath = folder;
					Ui.Get<Button>(dialog, "okButton").PerformClick();
				}, () => Ui.Get<Button>(form, "buttonAddImageFolder").PerformClick());

				// Compared after sorting, since the order of a folder listing is not fixed.
				Assert.Equal(media.OrderBy(p => p), Paths(form).OrderBy(p => p));
				Assert.Equal(Paths(form), Items(form));
				MediaProperties movie = Ui.Get<ArrayList>(form, "oMediaPropertiesList").Cast<MediaProperties>().Single(m => m.MediaPath == media[2]);
				Assert.Equal(eMediaType.MediaType_Flash, movie.oMediaType);
				Assert.Equal(0, Ui.Get<ListBox>(form, "listBoxImage").SelectedIndex);
			}
		}

		[Fact]
		public void SelectingAnEntryPreviewsItAndShowsItsPath()
		{
			string folder = Ui.NewFolder();
			string image = Ui.NewImage(folder, "a.jpg", 5, 7);
			string movie = Path.Combine(folder, "b.swf");
			// b.swf is never written; the list and the Flash preview only need its path.
			Ui.SaveSettings(new ScreenSaverOptions(), image, movie);
			using (MainForm form = Ui.ShowMain())
			{
				ListBox list = Ui.Get<ListBox>(form, "listBoxImage");
				PictureBox imagePreview = Ui.Get<PictureBox>(form, "pictureBoxImage");
				AxShockwaveFlashObjects.AxShockwaveFlash flashPreview = Ui.Get<AxShockwaveFlashObjects.AxShockwaveFlash>(form, "pictureBoxFlashPreview");
				ToolTip toolTip = Ui.Get<ToolTip>(form, "toolTipListBox");

				// Selecting the movie hides the picture box, shows the Flash control on that path
				// and puts the path in the list's tooltip.
				list.SelectedIndex = 1;
				Assert.True(flashPreview.Visible);
				Assert.False(imagePreview.Visible);
				Assert.Equal(movie, flashPreview.Movie);
				Assert.Equal(movie, toolTip.GetToolTip(list));

				list.SelectedIndex = 0;
				Assert.True(imagePreview.Visible);
				Assert.False(flashPreview.Visible);
				Assert.Equal(new Size(5, 7), imagePreview.Image.Size);
				Assert.Equal(image, toolTip.GetToolTip(list));
			}
		}

		[Fact]
		public void RemoveTakesOutTheSelectedEntryAndClearAllEmptiesTheList()
		{
			string folder = Ui.NewFolder();
			string[] images = { Ui.NewImage(folder, "a.bmp", 2, 2), Ui.NewImage(folder, "b.bmp", 3, 3), Ui.NewImage(folder, "c.bmp", 4, 4) };
			Ui.SaveSettings(new ScreenSaverOptions(), images);
			using (MainForm form = Ui.ShowMain())
			{
				ListBox list = Ui.Get<ListBox>(form, "listBoxImage");
				// Removing the middle of three entries leaves the first and third, with index 0
				// selected.
				list.SelectedIndex = 1;
				Ui.Get<Button>(form, "buttonRemoveImage").PerformClick();

				Assert.Equal(new[] { images[0], images[2] }, Paths(form));
				Assert.Equal(Paths(form), Items(form));
				Assert.Equal(0, list.SelectedIndex);

				Ui.Get<Button>(form, "buttonClearImages").PerformClick();

				Assert.Empty(Paths(form));
				Assert.Empty(Items(form));
				// Clearing also drops the previewed image.
				Assert.Null(Ui.Get<PictureBox>(form, "pictureBoxImage").Image);
			}
		}

		[Fact]
		public void ImageSizeIntervalAndPickedColourBecomeTheOptions()
		{
			Ui.SaveSettings(new ScreenSaverOptions());
			using (MainForm form = Ui.ShowMain())
			{
				Ui.Get<RadioButton>(form, "radioButtonImageFitToScreen").Checked = true;
				Ui.Get<NumericUpDown>(form, "numericUpDownInterval").Value = 4;
				ColorButton colorButton = Ui.Get<ColorButton>(form, "colorButton1");
				// Set inside the answer, so the check below shows which colour the dialog opened
				// on.
				Color start = Color.Empty;
				Ui.Answering(dialogForm =>
				{
					ColorDialog dialog = (ColorDialog)Ui.DialogOf(dialogForm);
					start = dialog.Color;
					dialog.Color = Color.FromArgb(0, 128, 0);
					dialogForm.DialogResult = DialogResult.OK;
				}, () => colorButton.PerformClick());

				// Red is the background of new options, loaded into the button when the form
				// starts.
				Assert.Equal(Color.Red.ToArgb(), start.ToArgb());
				Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), colorButton.Color.ToArgb());

				// Runs the private method that copies the controls into oScreenSaverOptions, which
				// is read next.
				Ui.Call(form, "SetScreenSaverOptionsSettings");
				ScreenSaverOptions options = Ui.Get<ScreenSaverOptions>(form, "oScreenSaverOptions");
				Assert.True(options.ImageFitToScreen);
				// The spinner's 4 is seconds, while the options keep milliseconds: 4 × 1000 =
				// 4000.
				Assert.Equal(4000, options.Interval);
				Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), options.oBackgroundColor.ToArgb());
			}
		}
	}
}
