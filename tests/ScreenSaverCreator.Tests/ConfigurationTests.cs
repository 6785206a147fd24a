/*
 * Round-trips a media list and options through Configuration's save and load, and checks a load
 * from an absent file and from one holding a bad value. The list passed by ref is replaced by the
 * loaded one, not appended to. Options are filled field by field until a value fails to parse.
 * Whatever the load didn't reach keeps the caller's value.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using Xunit;

namespace ScreenSaverCreator.Tests
{
	public class ConfigurationTests
	{
		/// <summary>
		/// One entry, used both as data to save and as a placeholder that the load must replace or
		/// keep.
		/// </summary>
		static ArrayList OneEntry(string path)
		{
			MediaProperties media = new MediaProperties();
			media.MediaPath = path;
			return new ArrayList { media };
		}

		[Fact]
		public void ASavedFileLoadsBackTheSameListAndOptions()
		{
			string path = Path.Combine(Ui.NewFolder(), "config.scr.xml");
			// The space checks that paths come back exactly as saved.
			ArrayList list = OneEntry("/pictures/a b.jpg");
			MediaProperties movie = new MediaProperties();
			movie.MediaPath = "/movies/c.swf";
			movie.oMediaType = eMediaType.MediaType_Flash;
			list.Add(movie);
			ScreenSaverOptions options = new ScreenSaverOptions();
			options.ImageFitToScreen = true;
			options.Interval = 5000;
			// The alpha of 10 checks that the colour keeps all four channels.
			options.oBackgroundColor = Color.FromArgb(10, 20, 30, 40);
			Configuration.SaveConfiguration(path, list, options);

			ArrayList loadedList = OneEntry("/old.jpg");
			ScreenSaverOptions loaded = new ScreenSaverOptions();
			Configuration.LoadConfiguration(path, ref loadedList, ref loaded);

			// Two entries, not three: the placeholder /old.jpg was dropped, not kept in front.
			Assert.Equal(2, loadedList.Count);
			Assert.Equal("/pictures/a b.jpg", ((MediaProperties)loadedList[0]).MediaPath);
			Assert.Equal(eMediaType.MediaType_Image, ((MediaProperties)loadedList[0]).oMediaType);
			Assert.Equal("/movies/c.swf", ((MediaProperties)loadedList[1]).MediaPath);
			Assert.Equal(eMediaType.MediaType_Flash, ((MediaProperties)loadedList[1]).oMediaType);
			Assert.True(loaded.ImageFitToScreen);
			Assert.Equal(5000, loaded.Interval);
			Assert.Equal(Color.FromArgb(10, 20, 30, 40), loaded.oBackgroundColor);
		}

		[Fact]
		public void AMissingOrBrokenFileLeavesWhatTheCallerPassed()
		{
			string folder = Ui.NewFolder();
			ArrayList list = OneEntry("/kept.jpg");
			ScreenSaverOptions options = new ScreenSaverOptions();
			Configuration.LoadConfiguration(Path.Combine(folder, "missing.xml"), ref list, ref options);

			Assert.Equal("/kept.jpg", ((MediaProperties)Assert.Single(list)).MediaPath);
			// 3000 is the interval of a new ScreenSaverOptions, which the absent file leaves
			// alone.
			Assert.Equal(3000, options.Interval);

			// The load stops at the bad FitToScreen: the interval before it is taken, the rest kept.
			string broken = Path.Combine(folder, "broken.xml");
			File.WriteAllText(broken, "<Settings><TransitionSpeed>4000</TransitionSpeed><FitToScreen>maybe</FitToScreen>"
				+ "<BackgroundColor A=\"255\" R=\"0\" G=\"0\" B=\"255\"/><MediaPaths/></Settings>");
			Configuration.LoadConfiguration(broken, ref list, ref options);

			Assert.Equal(4000, options.Interval);
			Assert.False(options.ImageFitToScreen);
			// Red is the default background; the blue in the file comes after the bad value and is
			// never read.
			Assert.Equal(Color.Red, options.oBackgroundColor);
			Assert.Single(list);
		}
	}
}
