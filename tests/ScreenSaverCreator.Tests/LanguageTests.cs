/*
 * Checks the first-start language question, the texts and tooltips that follow the stored choice,
 * and that a help file exists for each culture. Tests that delete the language file build MainForm
 * themselves rather than calling Ui.ShowMain, which would store English first. Showing the form
 * opens SelectLangForm, and Ui.Answering answers it.
 */
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace ScreenSaverCreator.Tests
{
	public class LanguageTests : CreatorTests
	{
		static string AddFileText(MainForm form)
		{
			return Ui.Get<Button>(form, "buttonAddImage").Text;
		}

		static string AddFileToolTip(MainForm form)
		{
			return Ui.Get<ToolTip>(form, "toolTipAddFile").GetToolTip(Ui.Get<Button>(form, "buttonAddImage"));
		}

		[Fact]
		public void TheFirstStartAsksTheLanguageAndTheNextStartReadsIt()
		{
			File.Delete(LanguageConfiguration.XmlFilePath);
			MainForm form = new MainForm();
			var answered = Ui.Answering(dialog =>
			{
				// Index 1 is Italiano; OK stores it before the form applies its texts, so the form
				// comes up in Italian.
				Ui.Get<ComboBox>(dialog, "comboBoxLanguage").SelectedIndex = 1;
				Ui.Get<Button>(dialog, "buttonOK").PerformClick();
			}, form.Show);
			using (form)
			{
				Assert.IsType<SelectLangForm>(Assert.Single(answered));
				Assert.Equal(1, LanguageConfiguration.LoadConfiguration());
				Assert.Equal("Aggiungi file", AddFileText(form));
				Assert.Equal("Aggiungi una o più immagini o file Flash", AddFileToolTip(form));
			}

			MainForm next = null;
			// The next start must not ask: a dialog would be closed and counted here, so the list
			// has to stay empty.
			answered = Ui.Answering(dialog => dialog.Close(), () => next = Ui.ShowMain());
			using (next)
			{
				Assert.Empty(answered);
				Assert.Equal("Aggiungi file", AddFileText(next));
			}
		}

		[Fact]
		public void CancellingTheLanguageDialogSavesNothing()
		{
			File.Delete(LanguageConfiguration.XmlFilePath);
			MainForm form = new MainForm();
			Ui.Answering(dialog => Ui.Get<Button>(dialog, "buttonCancel").PerformClick(), form.Show);
			form.Dispose();

			// LoadConfiguration gives -1 when no language is stored.
			Assert.Equal(-1, LanguageConfiguration.LoadConfiguration());
		}

		[Fact]
		public void StoredEnglishGivesEnglishTextsAndTooltips()
		{
			LanguageConfiguration.SaveConfiguration(0);
			using (MainForm form = Ui.ShowMain())
			{
				Assert.Equal("Add File(s)", AddFileText(form));
				Assert.Equal("Press F1 for Help", Ui.Get<Label>(form, "labelHelp").Text);
				Assert.Equal("Add one or more image or Flash files", AddFileToolTip(form));
			}
		}

		[Fact]
		public void HelpOpensTheHelpFileThatShipsForEachLanguage()
		{
			ResourceManager texts = new ResourceManager("ScreenSaverCreator.Resources.LocalizationText", typeof(MainForm).Assembly);
			foreach (string culture in new[] { "en-US", "it-IT" })
			{
				string helpFile = texts.GetString("HelpFile", new CultureInfo(culture));
				// The HelpFile text is joined to the startup folder as it stands, with no
				// separator added.
				Assert.True(File.Exists(Application.StartupPath + helpFile), helpFile);
			}

			// F1 sends WM_HELP. Mono can't open a document, so the handler's catch says why.
			using (MainForm form = Ui.ShowMain())
			{
				// 0x53 is WM_HELP, the message HelpKeyFilter makes from F1; the single message box
				// is the help handler's report.
				Message help = Message.Create(form.Handle, 0x53, System.IntPtr.Zero, System.IntPtr.Zero);
				var messages = Ui.Answering(messageBox => Ui.MessageOf(messageBox), () => form.WindowTarget.OnMessage(ref help));
				Assert.Single(messages);
			}
		}
	}
}
