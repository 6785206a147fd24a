using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ScreenSaverCreator;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenSaverCreator.Tests
{
	/// <summary>
	/// Tests that run the creator in bin/, the user's folder: each removes the settings files it
	/// wrote there, so the next start is a user's first.
	/// </summary>
	public abstract class CreatorTests : IDisposable
	{
		public virtual void Dispose()
		{
			File.Delete(LanguageConfiguration.XmlFilePath);
			File.Delete(Configuration.XmlFilePath);
		}
	}

	/// <summary>
	/// Runs the forms as the creator does when started from its output folder, and answers the
	/// modal dialogs that its handlers open.
	/// </summary>
	static class Ui
	{
		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		/// <summary>
		/// The output folder: the tests run in it, as the creator does.
		/// </summary>
		public static readonly string Bin = Environment.CurrentDirectory;

		static Ui()
		{
			StartAs(Path.Combine(Bin, "ScreenSaverCreator.exe"));
		}

		/// <summary>
		/// Application.StartupPath and ExecutablePath follow the command line's first argument.
		/// </summary>
		public static void StartAs(string executablePath)
		{
			mono_runtime_set_main_args(1, new string[] { executablePath });
		}

		public static MainForm ShowMain()
		{
			if (LanguageConfiguration.LoadConfiguration() < 0)
			{
				LanguageConfiguration.SaveConfiguration(0);
			}
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}

		/// <summary>
		/// Runs action; each modal form it opens is passed to answer, which must close it.
		/// Returns the forms answered.
		/// </summary>
		public static List<Form> Answering(Action<Form> answer, Action action)
		{
			List<Form> answered = new List<Form>();
			List<Form> before = new List<Form>();
			foreach (Form form in Application.OpenForms)
				before.Add(form);
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Visible && form.Modal && !before.Contains(form) && !answered.Contains(form))
					{
						answered.Add(form);
						answer(form);
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return answered;
		}

		/// <summary>
		/// Closes a message box, on the thread that shows it, and gives its text.
		/// </summary>
		public static string MessageOf(Form messageBox)
		{
			string text = Get<string>(messageBox, "msgbox_text");
			messageBox.Invoke((MethodInvoker)messageBox.Close);
			return text;
		}

		/// <summary>
		/// The common dialog (OpenFileDialog, FolderBrowserDialog, ColorDialog) behind a modal form.
		/// </summary>
		public static CommonDialog DialogOf(Form form)
		{
			return Get<CommonDialog>(form, "owner");
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Writes the creator's settings file with these media (.swf as Flash) and options.
		/// </summary>
		public static void SaveSettings(ScreenSaverOptions options, params string[] paths)
		{
			ArrayList list = new ArrayList();
			foreach (string path in paths)
			{
				MediaProperties media = new MediaProperties();
				media.MediaPath = path;
				if (path.EndsWith(".swf"))
					media.oMediaType = eMediaType.MediaType_Flash;
				list.Add(media);
			}
			Configuration.SaveConfiguration(list, options);
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "sscreator-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static string NewImage(string folder, string name, int width, int height)
		{
			string path = Path.Combine(folder, name);
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
			{
				bitmap.Save(path, name.EndsWith(".jpg") ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Bmp);
			}
			return path;
		}
	}
}
