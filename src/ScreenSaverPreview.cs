using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ScreenSaverCreator
{
    /// <summary>
    /// Full-screen preview form. It can take its media list and options from the caller, or load
    /// them from the XML file named after the executable.
    /// </summary>
    public class ScreenSaverPreview : Form
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetLongPathName(
          [MarshalAs(UnmanagedType.LPTStr)]
            string path,
          [MarshalAs(UnmanagedType.LPTStr)]
            StringBuilder longPath,
          int longPathLength);

        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        public static extern IntPtr LoadCursorFromFile(string str); 

        private System.Windows.Forms.PictureBox pictureBoxImagePreview;
        private AxShockwaveFlashObjects.AxShockwaveFlash pictureBoxFlashPreview;

        #region Public Member
        /// <summary>
        /// Replaced in both constructors, so this starting instance only serves as the ref target
        /// for the configuration load.
        /// </summary>
        public ScreenSaverOptions oScreenSaverOptions = new ScreenSaverOptions();
        public ArrayList oMediaPropertiesList = new ArrayList();
        #endregion

        Thread oThreadForScreenSaverPreview = null;
        SubClassHWnd oSubClassWnd = new SubClassHWnd();
        ArrayList oBitmapList = new ArrayList();
        /// <summary>
        /// Both the form and the image box write this shared value, the pointer's screen position.
        /// A value of (0,0) counts as "not yet recorded".
        /// </summary>
        Point MouseXY = new Point();

        private System.ComponentModel.IContainer components = null;

        public ScreenSaverPreview(ArrayList a_oMediaPropList, ScreenSaverOptions a_SSO)
        {
            InitializeComponent();
            
            // The form keeps the caller's list instance rather than a copy, so changes the caller
            // makes to it show up here.
            this.oMediaPropertiesList = a_oMediaPropList;
            this.oScreenSaverOptions  = a_SSO;

        }
        public ScreenSaverPreview()
        {
            InitializeComponent();

            this.oMediaPropertiesList.Clear();

            // The config file is the executable's long path plus ".xml", for example
            // "C:\Apps\Saver.scr.xml".
            StringBuilder sbPath = new StringBuilder(255);
            GetLongPathName(Application.ExecutablePath, sbPath, sbPath.Capacity);
            string fileName = string.Format("{0}.xml", sbPath.ToString());

            Configuration.LoadConfiguration(fileName, ref oMediaPropertiesList, ref oScreenSaverOptions);
        }

        /// <summary>
        /// Loading image Files into Images List. 
        /// </summary>
        private void LoadBitmapImagesList()
        {
            try
            {
                this.oBitmapList.Clear();

                // Bitmaps are added in the same order as the image entries in the media list, so
                // the nth image entry maps to oBitmapList[n]. A file that fails to load is reported
                // and held as null, so its entry shows only the background and the images after it
                // still load.
                for (int i = 0; i < oMediaPropertiesList.Count; i++)
                {
                    MediaProperties oMediaProperty = oMediaPropertiesList[i] as MediaProperties;

                    if (oMediaProperty.oMediaType == eMediaType.MediaType_Image)
                    {
                        Image oImage = null;
                        try
                        {
                            oImage = new System.Drawing.Bitmap(oMediaProperty.MediaPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error in Initialization: " + ex.Message);
                        }
                        this.oBitmapList.Add(oImage);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Initialization: " + ex.Message);
            }
        }

        /// <summary>
        /// Initialization of ScreenSaver Preview.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                Cursor.Hide();

                //Set the window bounds to Screen's width and height.
                this.Bounds = Screen.PrimaryScreen.Bounds;

                //Set the image bounds to Screen's width and height.
                pictureBoxImagePreview.Bounds = Screen.PrimaryScreen.Bounds;

                //Set the flash bounds to Screen's width and height.
                pictureBoxFlashPreview.Bounds = Screen.PrimaryScreen.Bounds;

                // The Flash box is subclassed here, and FormClosing undoes it on the same handle.
                oSubClassWnd.StartSubclass(pictureBoxFlashPreview.Handle);
                
                //Set the window's background color.
                this.BackColor = oScreenSaverOptions.oBackgroundColor;

                //Set flash loop parameter to false.
                this.pictureBoxFlashPreview.Loop = false;

                //Set initial visibility of image and flash to false.
                this.pictureBoxFlashPreview.Visible = false;
                this.pictureBoxImagePreview.Visible = false;

                //Turn off the wait cursor over the flash preview.
                this.pictureBoxFlashPreview.UseWaitCursor = false;
                
                //Load the Image files into Image List.
                LoadBitmapImagesList();

                //Get the mode of image fitting, whether to fit in Image or not.
                if (oScreenSaverOptions.ImageFitToScreen)
                    this.pictureBoxImagePreview.SizeMode = PictureBoxSizeMode.StretchImage;  //Image to fit in screen.
                else
                    this.pictureBoxImagePreview.SizeMode = PictureBoxSizeMode.CenterImage;       //Image need not fit in screen and retained the size.

                // With an empty list no worker starts, and the form shows only the background
                // colour.
                if (this.oMediaPropertiesList.Count > 0)
                {
                    //Create new thread for preview.
                    oThreadForScreenSaverPreview = new Thread(new ThreadStart(ProcessScreenSaverPreview));

                    //Start the thread.
                    oThreadForScreenSaverPreview.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading screen saver = " + ex.Message);
            }
        }
        
        /// <summary>
        /// Calling appropriate Picturebox functions according to the type.
        /// </summary>
        private void ProcessScreenSaverPreview()
        {
            // Runs on the worker thread. The loop has no exit, so it ends only when FormClosing
            // aborts the thread or an exception leaves the try.
            try
            {
                Thread.Sleep(100);

                int nFileIndex = 0;
                // Advances only on image entries and wraps at oBitmapList.Count. Example: for
                // [imageA, flash, imageB] it goes 0, stays 0 for the movie, goes to 1, then wraps
                // to 0.
                int nImageIndex = 0;

                while (nFileIndex < oMediaPropertiesList.Count)
                {
                    SetPictureBox(oMediaPropertiesList[nFileIndex] as MediaProperties, ref nImageIndex);

                    // Each entry stays on screen for Interval milliseconds before the next one is
                    // shown.
                    System.Threading.Thread.Sleep(oScreenSaverOptions.Interval);

                    if (nFileIndex == oMediaPropertiesList.Count - 1)
                    {
                        nFileIndex = 0;
                        // Runs once per full pass, and collects generation 0 only.
                        System.GC.Collect(0);
                    }
                    else
                        nFileIndex++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Setting the appropriate Picturebox functions.
        /// </summary>
        /// <param name="oMediaProperties"></param>
        /// <param name="nImageIndex"></param>
        private void SetPictureBox(MediaProperties oMediaProperties, ref int nImageIndex)
        {
            try
            {
                if (oMediaProperties.oMediaType == eMediaType.MediaType_Image)
                {
                    // The new image is set before the box is shown, and the other box is hidden
                    // only after that.
                    UpdateImagePreviewPathStatus(nImageIndex);
                    UpdateImagePreviewVisibleStatus(true);
                    UpdateFlashPreviewVisibleStatus(false);

                    if (nImageIndex == oBitmapList.Count - 1)
                        nImageIndex = 0;
                    else
                        nImageIndex++;
                }
                else
                {
                    UpdateFlashPreviewPathStatus(oMediaProperties.MediaPath);
                    UpdateImagePreviewVisibleStatus(false);
                    UpdateFlashPreviewVisibleStatus(true);
                }
            }
            catch (Exception)
            {
            }
        }

        #region Utility functions of Image.
        private delegate void UpdatePreviewLocAndSizeDelegate();
        /// <summary>
        /// To resize the image preview to the new size - at the size of the Screen size.
        /// </summary>
        public void UpdateImagePreviewLocAndSize()
        {
            // These helpers run on the worker thread. Invoke moves the control change onto the UI
            // thread and waits until it is done.
            if (this.pictureBoxImagePreview.InvokeRequired)
                this.pictureBoxImagePreview.Invoke(new UpdatePreviewLocAndSizeDelegate(pictureBoxImagePreviewCallback), new object[] { });
            else
                pictureBoxImagePreviewCallback();
        }

        private void pictureBoxImagePreviewCallback()
        {
            this.pictureBoxImagePreview.Bounds = this.Bounds;
        }

        private delegate void UpdatePreviewStatus(bool bStatus);
        /// <summary>
        /// To update Image Preview's visibility.
        /// </summary>
        /// <param name="bStatus"></param>
        public void UpdateImagePreviewVisibleStatus(bool bStatus)
        {
            if (this.pictureBoxImagePreview.InvokeRequired)
                this.pictureBoxImagePreview.Invoke(new UpdatePreviewStatus(pictureBoxImageVisibleCallback), new object[] { bStatus });
            else
                pictureBoxImageVisibleCallback(bStatus);
        }

        private void pictureBoxImageVisibleCallback(bool bStatus)
        {
            this.pictureBoxImagePreview.Visible = bStatus;
        }

        //Show preview status.
        private delegate void UpdatePreviewIndexPath(int nImageIndex);
        /// <summary>
        /// To Update Image Preview's image.
        /// </summary>
        /// <param name="nImageIndex"></param>
        public void UpdateImagePreviewPathStatus(int nImageIndex)
        {
            if (this.pictureBoxImagePreview.InvokeRequired)
                this.pictureBoxImagePreview.Invoke(new UpdatePreviewIndexPath(pictureBoxImagePathCallback), new object[] { nImageIndex });
            else
                pictureBoxImagePathCallback(nImageIndex);
        }

        private void pictureBoxImagePathCallback(int nImageIndex)
        {
            try
            {
                // An index outside oBitmapList shows a message box instead of throwing back to the
                // worker.
                this.pictureBoxImagePreview.Image = this.oBitmapList[nImageIndex] as Image;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Utility functions of Flash.
        //Resize the flash preview according to the Screen size.
        public void UpdateFlashPreviewLocAndSize()
        {
            if (this.pictureBoxFlashPreview.InvokeRequired)
                this.pictureBoxFlashPreview.Invoke(new UpdatePreviewLocAndSizeDelegate(pictureBoxFlashPreviewCallback), new object[] { });
            else
                pictureBoxFlashPreviewCallback();
        }

        private void pictureBoxFlashPreviewCallback()
        {
            this.pictureBoxFlashPreview.Location = new Point(0, 0);
            this.pictureBoxFlashPreview.Size = new Size(this.Width, this.Height);
        }

        //Update the visibility of flash preview box.
        public void UpdateFlashPreviewVisibleStatus(bool bStatus)
        {
            if (this.pictureBoxFlashPreview.InvokeRequired)
                this.pictureBoxFlashPreview.Invoke(new UpdatePreviewStatus(pictureBoxFlashVisibleCallback), new object[] { bStatus });
            else
                pictureBoxFlashVisibleCallback(bStatus);
        }

        private void pictureBoxFlashVisibleCallback(bool bStatus)
        {
            this.pictureBoxFlashPreview.Visible = bStatus;
        }

        private delegate void UpdatePreviewPath(string filename);
        //Set the path of flash movie.
        public void UpdateFlashPreviewPathStatus(string filename)
        {
            if (this.pictureBoxFlashPreview.InvokeRequired)
                this.pictureBoxFlashPreview.Invoke(new UpdatePreviewPath(pictureBoxFlashPathCallback), new object[] { filename });
            else
                pictureBoxFlashPathCallback(filename);
        }

        private void pictureBoxFlashPathCallback(string filename)
        {
            this.pictureBoxFlashPreview.Movie = filename;
        }
        #endregion
       
        /// <summary>
        /// The bitmaps come from file paths, so GDI+ keeps those files open until they are
        /// disposed.
        /// </summary>
        private void ScreenSaverPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Close all of the open Image streams before the program exits to avoid Windows exceptions.
                for (int i = 0; i < this.oBitmapList.Count; i++)
                {
                    Image oBitmap = oBitmapList[i] as Bitmap;
                    if (oBitmap != null)
                        oBitmap.Dispose();
                }

                oBitmapList.Clear();

                oSubClassWnd.StopSubclass(pictureBoxFlashPreview.Handle);

                //Close the current Thread.
                if (oThreadForScreenSaverPreview != null && oThreadForScreenSaverPreview.IsAlive)
                    oThreadForScreenSaverPreview.Abort();

            }
            catch (Exception)
            {
                
            }
        }

        //Closing the preview mode.
        private void ScreenSaverPreview_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        //Closing the preview mode.
        private void pictureBoxImagePreview_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();       
        }

        //Load the preview settings.
        private void ScreenSaverPreview_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void ScreenSaverPreview_KeyDown(object sender, KeyEventArgs e)
        {
            Close();
        }

        private void ScreenSaverPreview_MouseMove(object sender, MouseEventArgs e)
        {
            // The first event only records the pointer's screen position. A later event with the
            // pointer elsewhere closes the form, while events with the pointer still do not.
            if (!MouseXY.IsEmpty)
            {
                if (MouseXY != MousePosition)
                    Close();
            }
            
            MouseXY = MousePosition;
        }

        private void pictureBoxImagePreview_MouseMove(object sender, MouseEventArgs e)
        {
            // This compares with the form's handler through the same MouseXY, which holds the
            // pointer's screen position, so both agree wherever the form and the image box lie.
            if (!MouseXY.IsEmpty)
            {
                if (MouseXY != MousePosition)
                    Close();
            }

            MouseXY = MousePosition;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenSaverPreview));
            this.pictureBoxImagePreview = new System.Windows.Forms.PictureBox();
            this.pictureBoxFlashPreview = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagePreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxImagePreview
            // 
            this.pictureBoxImagePreview.Location = new System.Drawing.Point(225, 32);
            this.pictureBoxImagePreview.Name = "pictureBoxImagePreview";
            this.pictureBoxImagePreview.Size = new System.Drawing.Size(294, 180);
            this.pictureBoxImagePreview.TabIndex = 0;
            this.pictureBoxImagePreview.TabStop = false;
            this.pictureBoxImagePreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImagePreview_MouseMove);
            this.pictureBoxImagePreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImagePreview_MouseClick);
            // 
            // pictureBoxFlashPreview
            // 
            this.pictureBoxFlashPreview.Enabled = true;
            this.pictureBoxFlashPreview.Location = new System.Drawing.Point(128, 78);
            this.pictureBoxFlashPreview.Name = "pictureBoxFlashPreview";
            this.pictureBoxFlashPreview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pictureBoxFlashPreview.OcxState")));
            this.pictureBoxFlashPreview.Size = new System.Drawing.Size(192, 217);
            this.pictureBoxFlashPreview.TabIndex = 1;
            this.pictureBoxFlashPreview.TabStop = false;
            // 
            // ScreenSaverPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 382);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxFlashPreview);
            this.Controls.Add(this.pictureBoxImagePreview);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenSaverPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScreenSaverPreview";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenSaverPreview_MouseClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScreenSaverPreview_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenSaverPreview_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenSaverPreview_KeyDown);
            this.Load += new System.EventHandler(this.ScreenSaverPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagePreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
