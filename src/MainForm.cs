/*
 * Lets the user gather image and Flash files, set how they are shown, preview them as a
 * screensaver, and build a packaged screensaver from them. oMediaPropertiesList and listBoxImage
 * are kept in step index for index: each add, remove and clear changes both, and the selection
 * handler looks up the list by the list box index. Control values reach oScreenSaverOptions only
 * through SetScreenSaverOptionsSettings, which runs before preview, build and close; LoadSettings
 * carries saved values the other way. A build runs ProcessCreateScreensaver on a worker thread,
 * which reports back through the Update* methods that marshal onto the UI thread with Invoke. At
 * load the language is chosen first, then UpdateUI, LoadSettings and LoadTooltips run.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using AxShockwaveFlashObjects;
using Microsoft.Win32;

using ScreenSaverCreator.Resources;

namespace ScreenSaverCreator
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by preview, build and the saved configuration.
		/// </summary>
		private ScreenSaverOptions oScreenSaverOptions = new ScreenSaverOptions();
		/// <summary>
		/// Holds MediaProperties items; item i matches item i of listBoxImage, which is what lets
		/// RemoveAt and the selection handler use the list box index directly.
		/// </summary>
		private ArrayList oMediaPropertiesList = new ArrayList();

		/// <summary>
		/// Created anew for each preview and disposed once its dialog closes.
		/// </summary>
		private ScreenSaverPreview oScreenSaverPreview = null;

		/// <summary>
		/// Folder under the startup path with one subfolder per screensaver name;
		/// ProcessScreensaverName treats an existing subfolder as a taken name.
		/// </summary>
		private string ScreenSaverMultimediaDestFolder = "MyScreenSaversMultimedia";

        /// <summary>
        /// Set by buttonBuildScreensaver_Click and checked in MainForm_FormClosing.
        /// </summary>
        private System.Threading.Thread oCreateScreensaverThread = null;

		/// <summary>
		/// The image preview is stretched to the box. The form starts with the image box visible
		/// and the Flash box hidden.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			SetPictureBoxVisibility (eMediaType.MediaType_Image);

		}

		/// <summary>
		/// Forces the Italian UI culture, then relabels the controls through UpdateUI.
		/// </summary>
		private void LoadLocalizationSettings()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_ItalianCulture;
			UpdateUI ();
		}
		
		/// <summary>
		/// LocalizationText is read for the current thread's UI culture, so CurrentUICulture must
		/// be set before this runs. One try wraps every assignment, so an exception stops all later
		/// labels, which keep their previous text.
		/// </summary>
		private void UpdateUI()
		{
			try
			{
				labelAddImageVideo.Text = LocalizationText.LabelAddImagesVideo;
				radioButtonImageOriginalSize.Text = LocalizationText.RadioButtonOriginalSize;
				radioButtonImageFitToScreen.Text = LocalizationText.RadioButtonFitToScreen;
				groupBoxScreensaverName.Text = LocalizationText.LabelScreensaverName;
				groupBoxBackgroundColor.Text = LocalizationText.LabelBackgroundColor;
				groupBoxTransitionInterval.Text = LocalizationText.GroupBoxTransitionInterval;
				groupBoxImageSize.Text = LocalizationText.GroupBoxImageSize;

				buttonRemoveImage.Text = LocalizationText.ButtonRemove;
				buttonPreviewScreensaver.Text = LocalizationText.ButtonPreviewScreensaver;
				buttonBuildScreensaver.Text = LocalizationText.ButtonCreateScreensaver;
				buttonClearImages.Text = LocalizationText.ButtonClear;
				buttonAddImageFolder.Text = LocalizationText.ButtonAddFolder;
				buttonAddImage.Text = LocalizationText.ButtonAddFile;
				labelHelp.Text = LocalizationText.LabelHelp;
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Fills the media list and options from the XML configuration beside the executable, then
		/// mirrors them into the list box and the controls. Any exception ends loading silently and
		/// leaves whatever was filled so far.
		/// </summary>
		private void LoadSettings()
		{
			try
			{
				string sExePath = Application.StartupPath;
				string sConfigurationFilePath = string.Format ("{0}\\{1}",sExePath,Configuration.XmlFilePath);

				Configuration.LoadConfiguration (sConfigurationFilePath,ref oMediaPropertiesList,ref oScreenSaverOptions);

				// Entries go into the list box in configuration order, which keeps the index
				// pairing with oMediaPropertiesList.
				for (int i=0;i<oMediaPropertiesList.Count ;i++)
				{
					MediaProperties oMediaProperties = oMediaPropertiesList[i] as MediaProperties;
					listBoxImage.Items.Add (oMediaProperties.MediaPath);
				}
				if (oMediaPropertiesList.Count>0)
				{
					// Setting the index fires listBoxImage_SelectedIndexChanged, which loads the
					// first preview.
					listBoxImage.SelectedIndex =0;
				}

				if (oScreenSaverOptions.ImageFitToScreen == true)
				{
					radioButtonImageFitToScreen.Checked = true;
				}
				else
				{
					radioButtonImageOriginalSize.Checked = true;
				}
				colorButton1.Color = oScreenSaverOptions.oBackgroundColor;
				// Interval is held in milliseconds and the control shows seconds: 3000 gives 3. A
				// value outside the control's range of 1 to 5 makes NumericUpDown throw, and the
				// catch then skips the remaining steps.
				numericUpDownInterval.Value = oScreenSaverOptions.Interval/1000;

				UpdateButtonEnableStatus();
				// Setting the name text fires TextChanged, whose warning is shown only when this
				// flag is true, so no warning appears during startup.
				bApplicationHasLoaded = false;
				ProcessScreensaverName();
				bApplicationHasLoaded = true;
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Returns the text from the last dot on, dot included: "a.b.SWF" gives ".SWF". With no
		/// dot, LastIndexOf returns -1 and Substring throws; both callers run it inside a try.
		/// </summary>
		private string GetExtension(string FileName)
		{
			int iPos=FileName.LastIndexOf('.');
			return FileName.Substring (iPos);
		}
		/// <summary>
		/// ProcessScreensaverName, which every caller runs next, may disable the build button
		/// again.
		/// </summary>
		private void UpdateButtonEnableStatus()
		{
			if (listBoxImage.Items.Count >0)
			{
				buttonPreviewScreensaver.Enabled = true; 
				buttonBuildScreensaver.Enabled = true; 
			}
			else
			{
				buttonPreviewScreensaver.Enabled = true; 
				buttonBuildScreensaver.Enabled = true; 
			}
		}
		/// <summary>
		/// Appends each chosen file to both collections. Only a .swf extension sets the Flash type;
		/// other files keep the type a new MediaProperties starts with.
		/// </summary>
		private void buttonAddImage_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Entries come in description|pattern pairs, so the dialog shows one file type at a
			// time.
			openFileDialog.Filter = "Bitmap image(*.bmp)|*.bmp|JPEG image(*.jpg)|*.jpg|GIF image(*.gif)|*.gif|ICON image(*.ico)|*.ico|SWF Video(*.swf)|*.swf";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Multiselect = true;
			try
			{
				if(openFileDialog.ShowDialog() == DialogResult.OK)
				{
					foreach (string sFileName in openFileDialog.FileNames)
					{
						// Each file has its own try, so one failing file does not stop the rest.
						try
						{
							MediaProperties oMediaProperties = new MediaProperties();
							oMediaProperties.MediaPath = sFileName;

							if (GetExtension (sFileName).ToLower().CompareTo (".swf") == 0)
							{
								oMediaProperties.oMediaType = eMediaType.MediaType_Flash;
							}

							oMediaPropertiesList.Add (oMediaProperties);
							listBoxImage.Items.Add (oMediaProperties.MediaPath);
						}
						catch(Exception)
						{
						}
					}
					// Moves the selection to the first item so the preview follows the change.
					listBoxImage.SelectedIndex =0;
				}
			}
			catch(Exception)
			{
			}
			
			// Runs after the try, so the dialog is released whether or not adding threw.
			openFileDialog.Dispose();
			UpdateButtonEnableStatus();
			ProcessScreensaverName();
		}

		/// <summary>
		/// Adds files from the chosen folder's top level only, since GetFiles with no arguments
		/// does not recurse. Files are kept when their lower-cased extension is one of the five
		/// types the file dialog offers.
		/// </summary>
		private void buttonAddImageFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

			if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				DirectoryInfo di = new DirectoryInfo (folderBrowserDialog.SelectedPath);
				FileInfo[] fileInfo = di.GetFiles ();

				foreach (FileInfo fi in fileInfo)
				{
					string sExtension = fi.Extension.ToLower();
					if ((sExtension.CompareTo (".bmp")==0)||(sExtension.CompareTo (".jpg")==0)||(sExtension.CompareTo (".gif")==0)||(sExtension.CompareTo (".ico")==0)||(sExtension.CompareTo (".swf")==0))
					{
						try
						{
							
							MediaProperties oMediaProperties = new MediaProperties();

							oMediaProperties.MediaPath = fi.FullName;
						
							// The same .swf test as in buttonAddImage_Click marks Flash entries.
							if (GetExtension (fi.FullName).ToLower().CompareTo (".swf") == 0)
							{
								oMediaProperties.oMediaType = eMediaType.MediaType_Flash;
							}

							oMediaPropertiesList.Add (oMediaProperties);
							listBoxImage.Items.Add (fi.FullName);
						}
						catch(Exception)
						{
						}
					}
				}
				// An empty or unmatched folder leaves the selection alone.
				if (listBoxImage.Items.Count >0)
				{
					listBoxImage.SelectedIndex =0;
				}
			}
			UpdateButtonEnableStatus();
			ProcessScreensaverName();
		}

		/// <summary>
		/// Removes the selected entry at the same index from both collections so they stay paired,
		/// then selects the first remaining entry. With nothing selected, only the button state and
		/// the name check run.
		/// </summary>
		private void buttonRemoveImage_Click(object sender, System.EventArgs e)
		{
			int SelectedIndex = listBoxImage.SelectedIndex;
			if (SelectedIndex>=0)
			{
				oMediaPropertiesList.RemoveAt (SelectedIndex);
				listBoxImage.Items.RemoveAt (SelectedIndex);
				if (listBoxImage.Items.Count >0)
				{
					listBoxImage.SelectedIndex = 0;
				}

			}
			UpdateButtonEnableStatus();
			ProcessScreensaverName();
		}

		/// <summary>
		/// Empties both collections and returns the preview area to the empty image box.
		/// </summary>
		private void buttonClearImages_Click(object sender, System.EventArgs e)
		{
			oMediaPropertiesList.Clear ();
			listBoxImage.Items.Clear ();

			pictureBoxImage.Image = null;
			SetPictureBoxVisibility (eMediaType.MediaType_Image);

			UpdateButtonEnableStatus();
			ProcessScreensaverName();
		}

		/// <summary>
		/// Finds the media for the selected index. An image is loaded from disk into a new Bitmap,
		/// while a Flash file is handed to the player control by path. Any exception, such as an
		/// unreadable image, is swallowed and leaves the earlier preview in place.
		/// </summary>
		private void listBoxImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (listBoxImage.SelectedIndex >=0)
				{
					MediaProperties oMediaProperties = (MediaProperties)oMediaPropertiesList[listBoxImage.SelectedIndex];
					if (oMediaProperties.oMediaType == eMediaType.MediaType_Image)
					{
						// The bitmap shown before is released, with the file it holds open.
						Image oShownImage = pictureBoxImage.Image;
						// The new image is assigned before the old one is disposed, so the box
						// never paints a disposed image; if the Bitmap constructor throws, the old
						// image stays shown.
						pictureBoxImage.Image = new Bitmap (oMediaProperties.MediaPath);
						if (oShownImage != null)
						{
							oShownImage.Dispose();
						}
						toolTipListBox.SetToolTip (listBoxImage, string.Format ("{0}", oMediaProperties.MediaPath));
					}
					else
					{
						pictureBoxFlashPreview.Movie =oMediaProperties.MediaPath;
						toolTipListBox.SetToolTip (listBoxImage, string.Format ("{0}", oMediaProperties.MediaPath));
					}
					SetPictureBoxVisibility (oMediaProperties.oMediaType );
				}
				else
				{
					// A negative index follows a cleared list or an emptied selection; the tooltip
					// goes back to its general text.
					pictureBoxImage.Image = null;
					SetPictureBoxVisibility (eMediaType.MediaType_Image);
					toolTipListBox.SetToolTip (listBoxImage, ScreenSaverCreator.Resources.LocalizationText.ToolTipListOfImages);
				}

			}
			catch(Exception)
			{
			}
			
		}
		/// <summary>
		/// The two preview controls overlap at nearly the same spot, and exactly one is visible.
		/// Any type other than Image shows the Flash box.
		/// </summary>
		private void SetPictureBoxVisibility (eMediaType oMediaType)
		{
			if (oMediaType == eMediaType.MediaType_Image )
			{
				pictureBoxImage.Visible = true;
				pictureBoxFlashPreview.Visible = false;
			}
			else
			{
				pictureBoxImage.Visible = false;
				pictureBoxFlashPreview.Visible = true;
			}
		}
		/// <summary>
		/// Copies the control state into oScreenSaverOptions. The interval goes from seconds to
		/// milliseconds, so 3 gives 3000.
		/// </summary>
		private void SetScreenSaverOptionsSettings()
		{
			if (radioButtonImageFitToScreen.Checked == true)
			{
				oScreenSaverOptions.ImageFitToScreen = true;
			}
			else
			{
				oScreenSaverOptions.ImageFitToScreen = false;
			}
			oScreenSaverOptions.oBackgroundColor = colorButton1.Color ;
			oScreenSaverOptions.Interval = (int)(numericUpDownInterval.Value*1000);
		}
		/// <summary>
		/// Hides this form while the modal preview runs with the live media list and options, then
		/// shows it again. The cursor is shown once more and the preview form is disposed.
		/// </summary>
		private void buttonPreviewScreensaver_Click(object sender, System.EventArgs e)
		{
			SetScreenSaverOptionsSettings();

			this.Visible = false;
			oScreenSaverPreview = new ScreenSaverPreview (oMediaPropertiesList,oScreenSaverOptions);
			oScreenSaverPreview.ShowDialog ();
			this.Visible = true;

			System.Windows.Forms.Cursor.Show ();
			oScreenSaverPreview.Dispose ();
		}

		/// <summary>
		/// Saves the current list and options with the overload that takes no path, then aborts a
		/// build thread that is still running.
		/// </summary>
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			SetScreenSaverOptionsSettings();
			Configuration.SaveConfiguration (oMediaPropertiesList,oScreenSaverOptions);

            if ((oCreateScreensaverThread!= null ) && (oCreateScreensaverThread.IsAlive))
            {
                oCreateScreensaverThread.Abort();
            }
		}

		/// <summary>
		/// A negative value from LanguageConfiguration means no language is stored, so
		/// SelectLangForm asks for one; index 0 is English and any other index is Italian. If that
		/// dialog is cancelled, no culture is set and the designer texts stay.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			int nLanguage = LanguageConfiguration.LoadConfiguration ();
			if (nLanguage < 0 )
			{
				SelectLangForm oSelectLangForm = new SelectLangForm ();
				this.Visible = false;
				if (oSelectLangForm.ShowDialog () == DialogResult.OK)
				{
					if (oSelectLangForm.SelectedLangIndex == 0)
					{
						System.Threading.Thread.CurrentThread.CurrentUICulture = m_EnglishCulture;
						UpdateUI ();
					}
					else
					{
						System.Threading.Thread.CurrentThread.CurrentUICulture = m_ItalianCulture;
						UpdateUI ();
					}
				}
                this.Visible = true;
			}
			else
			{
				if (nLanguage == 0)
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = m_EnglishCulture;
					UpdateUI ();
				}
				else
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = m_ItalianCulture;
					UpdateUI ();
				}
			}

			// Settings and tooltips load only after the culture is set, because LoadTooltips reads
			// localized strings.
			LoadSettings();
			LoadTooltips();
		}
		/// <summary>
		/// Every tooltip text comes from LocalizationText; an exception stops the tooltips that
		/// follow it.
		/// </summary>
		private void LoadTooltips()
		{
			try
			{
				toolTipAddFile.SetToolTip (buttonAddImage, LocalizationText.ToolTipAddImage);
				toolTipAddFolder.SetToolTip (buttonAddImageFolder, LocalizationText.ToolTipAddFolder);
				toolTipBackgroundColor.SetToolTip (groupBoxBackgroundColor, LocalizationText.ToolTipSetBackgroundColor);
				toolTipBuildScreenSaver.SetToolTip (buttonBuildScreensaver, LocalizationText.ToolTipBuildScreensaver);
				toolTipClear.SetToolTip (buttonClearImages, LocalizationText.ToolTipClearAllImages);
				toolTipFlashPreview.SetToolTip (pictureBoxFlashPreview, LocalizationText.ToolTipPreviewImage);
				toolTipImagePreview.SetToolTip (pictureBoxImage, LocalizationText.ToolTipPreviewImage);
				toolTipListBox.SetToolTip (listBoxImage, LocalizationText.ToolTipListOfImages);
				toolTipImageSize.SetToolTip (groupBoxImageSize, LocalizationText.ToolTipSetImageSize);
				toolTipPreviewScreenSaver.SetToolTip (buttonPreviewScreensaver, LocalizationText.ToolTipPreviewScreensaver);
				toolTipRemove.SetToolTip (buttonRemoveImage, LocalizationText.ToolTipRemoveSelectedFile);
				toolTipScreensaverName.SetToolTip (groupBoxScreensaverName, LocalizationText.ToolTipSetScreensaverName);
				toolTipTransitionInterval.SetToolTip (groupBoxTransitionInterval, LocalizationText.ToolTipTransitionInterval);
			}
			catch(Exception)
			{
			}

		}

		/// <summary>
		/// Used by the build to put every source file directly into one destination folder.
		/// </summary>
		private string GetFileName (string FileName)
		{
			string fileName="";
			// "C:\pics\a.jpg" and "/pics/a.jpg" give "a.jpg". A path without a separator is returned
			// unchanged.
			int iPos = FileName.LastIndexOfAny(new char[] {'\\', '/'});
			if (iPos >= 0)
			{
				fileName = FileName.Substring(iPos + 1);
			}
			else
			{
				fileName = FileName;
			}

			return fileName;
		}

		/// <summary>
		/// Safe to call from the worker thread: when off the UI thread, Invoke runs the callback on
		/// the UI thread and waits for it. The value must lie within the bar's Minimum and Maximum,
		/// or ProgressBar throws.
		/// </summary>
		public void UpdateCurrentProgressBarStatus(int nStatus)	

		{
			if(statusStrip1.InvokeRequired)	
			{
				UpdateCurrentStatusDelegate del = new UpdateCurrentStatusDelegate (OutputProgressBarStatusCallback);
				statusStrip1.Invoke (del, new Object[] {nStatus});
			} 
			else
			{
				OutputProgressBarStatusCallback (nStatus);
			}
			return;
		}
		private void OutputProgressBarStatusCallback (int nStatus)
		{
			toolStripProgressBar1.Value = nStatus;
			return;
		}
		/// <summary>
		/// The build sets the range before its first status update, since a Value outside the range
		/// throws.
		/// </summary>
		public void UpdateCurrentProgressBarRange(int nMin,int nMax)	

		{
			if(statusStrip1.InvokeRequired)	
			{
				UpdateRangeDelegate del = new UpdateRangeDelegate (OutputProgressBarRangeCallback);
				statusStrip1.Invoke (del, new Object[] {nMin,nMax});
			} 
			else
			{
				OutputProgressBarRangeCallback (nMin,nMax);
			}
			return;
		}
		private void OutputProgressBarRangeCallback (int nMin,int nMax)
		{
			toolStripProgressBar1.Minimum = nMin;
			toolStripProgressBar1.Maximum = nMax;
			return;
		}
		/// <summary>
		/// Writes the same single progress bar as UpdateCurrentProgressBarStatus.
		/// </summary>
		public void UpdateOverallProgressBarStatus(int nStatus)	
		{
			if(statusStrip1.InvokeRequired)	
			{
				UpdateCurrentStatusDelegate del = new UpdateCurrentStatusDelegate (OutputOverallProgressBarStatusCallback);
				statusStrip1.Invoke (del, new Object[] {nStatus});
			} 
			else
			{
				OutputOverallProgressBarStatusCallback (nStatus);
			}
			return;
		}
		private void OutputOverallProgressBarStatusCallback (int nStatus)
		{
			toolStripProgressBar1.Value = nStatus;
			return;
		}

		/// <summary>
		/// Shows or hides the status strip together with its bar and label.
		/// </summary>
		public void UpdateStatusbarVisibility (bool bStatus)
		{
			if(statusStrip1.InvokeRequired)	
			{
				UpdateStatusDelegate del = new UpdateStatusDelegate (OutputStatusbarVisibilityCallback);
				statusStrip1.Invoke (del, new Object[] {bStatus});
			} 
			else
			{
				OutputStatusbarVisibilityCallback (bStatus);
			}
			return;
		}
		private void OutputStatusbarVisibilityCallback (bool bStatus)
		{
			statusStrip1.Visible = bStatus;
			toolStripProgressBar1.Visible = bStatus;
			toolStripStatusLabel1.Visible = bStatus;
			return;
		}

		
		/// <summary>
		/// Shared by the status label updater and the name text box updater.
		/// </summary>
		private delegate void OutputUpdateDelegate (string data);
        public void UpdateLabelScreensaverCreation(string data)	

		{
			if(statusStrip1.InvokeRequired)	
			{
				OutputUpdateDelegate del = new OutputUpdateDelegate (OutputLabelScreensaverCreationCallback);
				statusStrip1.Invoke (del, new Object[] {data});
			} 
			else
			{
				OutputLabelScreensaverCreationCallback (data);
			}
			return;
		}
		private void OutputLabelScreensaverCreationCallback (string data)
		{
			toolStripStatusLabel1.Text = data;
			return;
		}
		/// <summary>
		/// Checks the text box rather than the status strip for InvokeRequired. Setting Text fires
		/// TextChanged, which runs ProcessScreensaverName again.
		/// </summary>
		public void UpdateTextboxScreensaverNameCreation(string data)	

		{
			if(textBoxScreenSaverName.InvokeRequired)	
			{
				OutputUpdateDelegate del = new OutputUpdateDelegate (OutputTextboxScreensaverNameCallback);
				textBoxScreenSaverName.Invoke (del, new Object[] {data});
			} 
			else
			{
				OutputTextboxScreensaverNameCallback (data);
			}
			return;
		}
		private void OutputTextboxScreensaverNameCallback (string data)
		{
			textBoxScreenSaverName.Text = data;
			return;
		}

		/// <summary>
		/// Length in bytes cast to int, so a file over int.MaxValue bytes gives a wrong size. A
		/// relative name is resolved against the current working directory.
		/// </summary>
		private int GetFileSize (string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);            
			return (int) fileInfo.Length;
		}

		/// <summary>
		/// Total bytes the build will copy, used as the progress maximum. application.exe and the
		/// two interop DLLs count twice because each is copied into the screensaver folder and into
		/// the system folder; config.scr.xml counts once, and so does each media file. Example: a
		/// 100 KB exe, DLLs of 20 KB and 30 KB, a 1 KB config and two 500 KB images give
		/// 2*150+1+1000 = 1301 KB.
		/// </summary>
		private int GetTotalFileSize ()
		{
			int totalSize = 0;

			totalSize += 2*GetFileSize ("application.exe");
			totalSize += 2*GetFileSize ("AxInterop.ShockwaveFlashObjects.dll");
			totalSize += 2*GetFileSize ("Interop.ShockwaveFlashObjects.dll");
			totalSize += GetFileSize ("config.scr.xml");

			for (int i=0;i<oMediaPropertiesList.Count ;i++)
			{
				MediaProperties oMediaProperties = oMediaPropertiesList[i] as MediaProperties;
				totalSize += GetFileSize (oMediaProperties.MediaPath);
			}
			return totalSize;
		}
		/// <summary>
		/// An existing destination is left as it is, yet the source size is still returned, so
		/// progress advances either way. A missing source makes File.Copy or FileInfo throw.
		/// </summary>
		private int CopyFile (string SrcFilename,string DestFilename)
		{
			if (!File.Exists (DestFilename))
			{
				File.Copy (SrcFilename,DestFilename);
			}

			return GetFileSize (SrcFilename);
		}
        /// <summary>
        /// Runs on the worker thread. It sizes the job, creates the screensaver folder, copies the
        /// media and records the copied paths, writes a configuration for them, copies the exe as a
        /// .scr with the DLLs, copies again into the system folder, and sets the registry. Any
        /// exception shows the reason and skips all later steps.
        /// </summary>
        private void ProcessCreateScreensaver()
        {
            string ScreensaverName = textBoxScreenSaverName.Text;
            
            try
            {
                UpdateStatusbarVisibility(true);
                int totalSize = GetTotalFileSize();
                int uiSection = 0;
                // 100 is multiplied as a long before dividing, so large byte counts do not
                // overflow int: 50,000,000 of 80,000,000 bytes gives 62. A totalSize of 0 throws
                // DivideByZeroException, which the catch reports.
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarRange(0, totalSize);

                string StartupPath = Application.StartupPath;

                // Uses the same blank-name fallback as ProcessScreensaverName.
                if (ScreensaverName.Trim().Length <= 0)
                {
                    ScreensaverName = "screensaver1";
                    UpdateTextboxScreensaverNameCreation(ScreensaverName);
                }

                string ScreenSaverMultimediaDestFolderPath = string.Format("{0}\\{1}\\{2}", StartupPath, ScreenSaverMultimediaDestFolder, ScreensaverName);
                DirectoryInfo di_MyScreensaversMultimedia = new DirectoryInfo(ScreenSaverMultimediaDestFolderPath);
                // Create does nothing if the folder already exists.
                di_MyScreensaversMultimedia.Create();

                // create configuration file...
                ArrayList ScreenSaverMediaPropertiesList = new ArrayList();

                // add media files.
                for (int i = 0; i < oMediaPropertiesList.Count; i++)
                {
                    MediaProperties oMediaProperties = oMediaPropertiesList[i] as MediaProperties;
                    MediaProperties oMediaProperties_ScreenSaver = new MediaProperties();
                    // A new entry is built so that the main list keeps the original source paths.
                    oMediaProperties_ScreenSaver.MediaPath = oMediaProperties.MediaPath;
                    oMediaProperties_ScreenSaver.oMediaType = oMediaProperties.oMediaType;
                    string FileName = GetFileName(oMediaProperties_ScreenSaver.MediaPath);
                    // Sources are flattened to their bare file name. A name that an earlier entry
                    // of this build already took gets this entry's index in front, for example
                    // "3_a.jpg", so two files with the same name from different folders each keep
                    // their own copy.
                    string DestFilename = string.Format("{0}\\{1}", ScreenSaverMultimediaDestFolderPath, FileName);
                    foreach (MediaProperties oCopiedMediaProperties in ScreenSaverMediaPropertiesList)
                    {
                        // The true argument makes the comparison ignore case, so "A.JPG" and
                        // "a.jpg" count as the same name.
                        if (string.Compare(oCopiedMediaProperties.MediaPath, DestFilename, true) == 0)
                            DestFilename = string.Format("{0}\\{1}_{2}", ScreenSaverMultimediaDestFolderPath, i, FileName);
                    }
                    uiSection += CopyFile(oMediaProperties_ScreenSaver.MediaPath, DestFilename);
                    // From here the entry points at the copy, so the configuration written below
                    // refers to files inside the screensaver folder.
                    oMediaProperties_ScreenSaver.MediaPath = DestFilename;

                    ScreenSaverMediaPropertiesList.Add(oMediaProperties_ScreenSaver);
                    UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                    UpdateCurrentProgressBarStatus(uiSection);

                }

                string ConfigurationFilePath = string.Format("{0}\\{1}", ScreenSaverMultimediaDestFolderPath, Configuration.XmlFilePath);
                // This configuration lists the copied paths with the current options.
                Configuration.SaveConfiguration(ConfigurationFilePath, ScreenSaverMediaPropertiesList, oScreenSaverOptions);

                string ApplicationSrcFilepath = string.Format("{0}\\{1}", Application.StartupPath, "application.exe");
                // The application is copied under the screensaver name with a .scr extension.
                string ApplicationPackageFilepath = string.Format("{0}\\{1}.scr", ScreenSaverMultimediaDestFolderPath, ScreensaverName);
                uiSection += CopyFile(ApplicationSrcFilepath, ApplicationPackageFilepath);
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);


                // The DLL source names are relative, so they are resolved against the current
                // working directory.
                uiSection += CopyFile("AxInterop.ShockwaveFlashObjects.dll", string.Format("{0}\\{1}", ScreenSaverMultimediaDestFolderPath, "AxInterop.ShockwaveFlashObjects.dll"));
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);
                

                uiSection += CopyFile("Interop.ShockwaveFlashObjects.dll", string.Format("{0}\\{1}", ScreenSaverMultimediaDestFolderPath, "Interop.ShockwaveFlashObjects.dll"));
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);


                // Copy the same object to the windows/system32 directory.
                string SystemPath = @"C:\Windows\System32";

                // An existing .scr of this name is deleted first; otherwise CopyFile would skip it
                // and leave the earlier build in place.
                string ApplicationSystemFilepath = string.Format("{0}\\{1}.scr", SystemPath,ScreensaverName);

                string axFilepath = string.Format("{0}\\{1}", SystemPath, "AxInterop.ShockwaveFlashObjects.dll");
                string interopFilepath = string.Format("{0}\\{1}", SystemPath, "Interop.ShockwaveFlashObjects.dll");

                if (File.Exists(ApplicationSystemFilepath))
                {
                    File.Delete(ApplicationSystemFilepath);
                }

                uiSection += CopyFile(ApplicationSrcFilepath, ApplicationSystemFilepath);
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);
                // The DLLs are not deleted first, so copies already present in the system folder
                // are kept.
                uiSection += CopyFile("AxInterop.ShockwaveFlashObjects.dll", axFilepath);
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);
                uiSection += CopyFile("Interop.ShockwaveFlashObjects.dll", interopFilepath);
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);

                // Sits beside the system .scr under the same name plus .xml. It is deleted first
                // for the same reason as the .scr.
                string ConfigurationSystemFilepath = string.Format("{0}\\{1}.scr.xml", SystemPath,ScreensaverName);
				if (File.Exists (ConfigurationSystemFilepath))
				{
					File.Delete (ConfigurationSystemFilepath);
				}
				
                uiSection += CopyFile("config.scr.xml", ConfigurationSystemFilepath);
                UpdateLabelScreensaverCreation(string.Format("Creating Screensaver [{0}% Completed]", (100L * uiSection) / totalSize));
                UpdateCurrentProgressBarStatus(uiSection);


                // install it.
                // This runs only after every copy succeeded, so a failed build leaves the selected
                // screensaver as it was.
                RegistryKey myReg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                // OpenSubKey returns null when the key is missing; the value is then not set,
                // though success is still reported.
                if (myReg != null)
                {
                    // SCRNSAVE.EXE under Control Panel\Desktop is the value Windows reads for the
                    // current user's screensaver; it is pointed at the system copy.
                    myReg.SetValue("SCRNSAVE.EXE", string.Format(@"C:\Windows\System32\{0}.scr", ScreensaverName), RegistryValueKind.String);
                    myReg.Close();
                }

                MessageBox.Show("Screensaver is successfully created.", "Screensaver Creator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Shows the exception message as the reason for the failure.
                MessageBox.Show(string.Format("The screensaver was not created. Reason = {0}", ex.Message), "Screensaver Creator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both success and failure, hiding the status strip.
            UpdateStatusbarVisibility(false);
        }
        private void buttonBuildScreensaver_Click(object sender, System.EventArgs e)
        {
            // The list and options are saved before the thread starts; the thread then reads the
            // same oScreenSaverOptions and oMediaPropertiesList fields.
            SetScreenSaverOptionsSettings();
            Configuration.SaveConfiguration(oMediaPropertiesList, oScreenSaverOptions);
            // The build runs on its own thread so the form stays responsive. MainForm_FormClosing
            // aborts it if it is still running.
            oCreateScreensaverThread = new System.Threading.Thread(this.ProcessCreateScreensaver);
		    oCreateScreensaverThread.Start();
        }

		/// <summary>
		/// Signatures used with Invoke by the progress and visibility updaters.
		/// </summary>
		private delegate void UpdateCurrentStatusDelegate (int nStatus);
		private delegate void UpdateRangeDelegate (int nMin,int nMax);
		private delegate void UpdateStatusDelegate (bool status);
		

		/// <summary>
		/// Starting a process whose FileName is a web address lets the shell open it in the default
		/// browser.
		/// </summary>
		private void pictureBoxLogo_Click(object sender, System.EventArgs e)
		{
			ProcessStartInfo sInfo = new  ProcessStartInfo ();
			sInfo.FileName = "http://www.sytara.example";
			sInfo.WindowStyle = ProcessWindowStyle.Maximized; 

			Process p = new Process ();
			p.StartInfo =sInfo;
			p.Start ();
		}

		/// <summary>
		/// Sets the cursor for the whole form, not only the logo.
		/// </summary>
		private void pictureBoxLogo_MouseEnter(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void pictureBoxLogo_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Arrow;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessStartInfo sInfo = new  ProcessStartInfo ();
			sInfo.FileName = "http://www.sytara.example";
			sInfo.WindowStyle = ProcessWindowStyle.Maximized; 

			Process p = new Process ();
			p.StartInfo =sInfo;
			p.Start ();
		}

		/// <summary>
		/// Runs on F1. The help path is the startup path plus the localized HelpFile string, so
		/// that string must start with a separator. Any start failure is shown in a message box.
		/// </summary>
		private void MainForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				ProcessStartInfo sInfo = new  ProcessStartInfo ();
			
				sInfo.FileName = Application.StartupPath + LocalizationText.HelpFile;
				sInfo.WindowStyle = ProcessWindowStyle.Maximized; 
			
				Process p = new Process ();
				p.StartInfo =sInfo;
				p.Start ();				

			}
			catch(Exception ex)
			{
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Warns only after loading is finished, when the name's folder already exists.
		/// </summary>
		private void textBoxScreenSaverName_TextChanged(object sender, System.EventArgs e)
		{
			bool bResult = ProcessScreensaverName ();

			if ((bResult == false)&&(bApplicationHasLoaded == true))
			{
				MessageBox.Show ("The screensaver with this name already exists. Please use a different name for the screen saver","Screensaver Creator",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Returns true when no folder for the name exists under the startup path, and enables or
		/// disables the build button to match. A blank name becomes "screensaver1" and is written
		/// back into the text box; that fires TextChanged, which runs this method again with the
		/// new name.
		/// </summary>
		private bool ProcessScreensaverName ()
		{
			string ScreensaverName = textBoxScreenSaverName.Text;
			bool bResult = false;

			
			string StartupPath = Application.StartupPath;
			
			if (ScreensaverName.Trim().Length <=0)
			{
				ScreensaverName = "screensaver1";
				UpdateTextboxScreensaverNameCreation(ScreensaverName);
			}

			string ScreenSaverMultimediaDestFolderPath = string.Format ("{0}\\{1}\\{2}",StartupPath,ScreenSaverMultimediaDestFolder,ScreensaverName);
			DirectoryInfo di_MyScreensaversMultimedia = new DirectoryInfo (ScreenSaverMultimediaDestFolderPath);
			if (di_MyScreensaversMultimedia.Exists == true)
			{
				buttonBuildScreensaver.Enabled = false;
			}
			else
			{
				buttonBuildScreensaver.Enabled = true;
				bResult = true;
			}
			return bResult;
		}
	}
}
