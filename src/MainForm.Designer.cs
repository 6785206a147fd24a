using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace ScreenSaverCreator
{
	partial class MainForm
	{
		private System.Globalization.CultureInfo m_EnglishCulture = new System.Globalization.CultureInfo("en-US");
		private System.Globalization.CultureInfo m_ItalianCulture = new System.Globalization.CultureInfo ("it-IT");

		private bool bApplicationHasLoaded = false;
		
		private System.Windows.Forms.PictureBox pictureBoxImage;
		private System.Windows.Forms.Button buttonPreviewScreensaver;
		private System.Windows.Forms.Button buttonBuildScreensaver;
		private System.Windows.Forms.Panel panelImagesLoad;		
		private System.Windows.Forms.Label labelAddImageVideo;

		private System.Windows.Forms.Button buttonClearImages;
		private System.Windows.Forms.Button buttonRemoveImage;
		private System.Windows.Forms.Button buttonAddImageFolder;
		private System.Windows.Forms.Button buttonAddImage;
		private System.Windows.Forms.ListBox listBoxImage;
		private AxShockwaveFlashObjects.AxShockwaveFlash pictureBoxFlashPreview;
		private System.Windows.Forms.RadioButton radioButtonImageFitToScreen;
		private System.Windows.Forms.RadioButton radioButtonImageOriginalSize;
		private System.Windows.Forms.GroupBox groupBoxImageSize;
		private System.Windows.Forms.TextBox textBoxScreenSaverName;
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.GroupBox groupBoxTransitionInterval;
		private System.Windows.Forms.GroupBox groupBoxScreensaverName;
		private System.Windows.Forms.GroupBox groupBoxBackgroundColor;
		private ColorButton colorButton1;
		private System.Windows.Forms.ToolTip toolTipListBox;
		private System.Windows.Forms.ToolTip toolTipImagePreview;
		private System.Windows.Forms.ToolTip toolTipFlashPreview;
		private System.Windows.Forms.ToolTip toolTipAddFile;
		private System.Windows.Forms.ToolTip toolTipAddFolder;
		private System.Windows.Forms.ToolTip toolTipRemove;
		private System.Windows.Forms.ToolTip toolTipClear;
		private System.Windows.Forms.ToolTip toolTipPreviewScreenSaver;
		private System.Windows.Forms.ToolTip toolTipBuildScreenSaver;
		private System.Windows.Forms.ToolTip toolTipImageSize;
		private System.Windows.Forms.ToolTip toolTipTransitionInterval;
		private System.Windows.Forms.ToolTip toolTipBackgroundColor;
		private System.Windows.Forms.ToolTip toolTipScreensaverName;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label labelHelp;

		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panelImagesLoad = new System.Windows.Forms.Panel();
			this.pictureBoxFlashPreview = new AxShockwaveFlashObjects.AxShockwaveFlash();
			this.labelAddImageVideo = new System.Windows.Forms.Label();
			this.pictureBoxImage = new System.Windows.Forms.PictureBox();
			this.buttonClearImages = new System.Windows.Forms.Button();
			this.buttonRemoveImage = new System.Windows.Forms.Button();
			this.buttonAddImageFolder = new System.Windows.Forms.Button();
			this.buttonAddImage = new System.Windows.Forms.Button();
			this.listBoxImage = new System.Windows.Forms.ListBox();
			this.radioButtonImageFitToScreen = new System.Windows.Forms.RadioButton();
			this.radioButtonImageOriginalSize = new System.Windows.Forms.RadioButton();
			this.groupBoxImageSize = new System.Windows.Forms.GroupBox();
			this.textBoxScreenSaverName = new System.Windows.Forms.TextBox();
			this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
			this.groupBoxTransitionInterval = new System.Windows.Forms.GroupBox();
			this.groupBoxScreensaverName = new System.Windows.Forms.GroupBox();
			this.groupBoxBackgroundColor = new System.Windows.Forms.GroupBox();
			this.colorButton1 = new ColorButton();
			this.toolTipListBox = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipImagePreview = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipFlashPreview = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipAddFile = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipAddFolder = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipRemove = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipClear = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipPreviewScreenSaver = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipBuildScreenSaver = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipImageSize = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipTransitionInterval = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipBackgroundColor = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipScreensaverName = new System.Windows.Forms.ToolTip(this.components);
			this.buttonBuildScreensaver = new System.Windows.Forms.Button();
			this.buttonPreviewScreensaver = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.labelHelp = new System.Windows.Forms.Label();
			this.panelImagesLoad.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
			this.groupBoxImageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
			this.groupBoxTransitionInterval.SuspendLayout();
			this.groupBoxScreensaverName.SuspendLayout();
			this.groupBoxBackgroundColor.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelImagesLoad
			// 
			this.panelImagesLoad.Controls.Add(this.pictureBoxFlashPreview);
			this.panelImagesLoad.Controls.Add(this.labelAddImageVideo);
			this.panelImagesLoad.Controls.Add(this.pictureBoxImage);
			this.panelImagesLoad.Controls.Add(this.buttonClearImages);
			this.panelImagesLoad.Controls.Add(this.buttonRemoveImage);
			this.panelImagesLoad.Controls.Add(this.buttonAddImageFolder);
			this.panelImagesLoad.Controls.Add(this.buttonAddImage);
			this.panelImagesLoad.Controls.Add(this.listBoxImage);
			this.panelImagesLoad.Location = new System.Drawing.Point(12, 32);
			this.panelImagesLoad.Name = "panelImagesLoad";
			this.panelImagesLoad.Size = new System.Drawing.Size(514, 317);
			this.panelImagesLoad.TabIndex = 0;
			// 
			// pictureBoxFlashPreview
			// 
			this.pictureBoxFlashPreview.Enabled = true;
			this.pictureBoxFlashPreview.Location = new System.Drawing.Point(319, 30);
			this.pictureBoxFlashPreview.Name = "pictureBoxFlashPreview";
			this.pictureBoxFlashPreview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pictureBoxFlashPreview.OcxState")));
			this.pictureBoxFlashPreview.Size = new System.Drawing.Size(192, 192);
			this.pictureBoxFlashPreview.TabIndex = 28;
			this.pictureBoxFlashPreview.TabStop = false;
			// 
			// labelAddImageVideo
			// 
			this.labelAddImageVideo.AutoSize = true;
			this.labelAddImageVideo.Location = new System.Drawing.Point(120, 7);
			this.labelAddImageVideo.Name = "labelAddImageVideo";
			this.labelAddImageVideo.Size = new System.Drawing.Size(279, 13);
			this.labelAddImageVideo.TabIndex = 18;
			this.labelAddImageVideo.Text = "Add Images/Video Files here(*.BMP, *.JPG, *.GIF, *.SWF)";
			// 
			// pictureBoxImage
			// 
			this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxImage.Location = new System.Drawing.Point(317, 30);
			this.pictureBoxImage.Name = "pictureBoxImage";
			this.pictureBoxImage.Size = new System.Drawing.Size(194, 186);
			this.pictureBoxImage.TabIndex = 15;
			this.pictureBoxImage.TabStop = false;
			// 
			// buttonClearImages
			// 
			this.buttonClearImages.BackColor = System.Drawing.SystemColors.Control;
			this.buttonClearImages.Image = global::ScreenSaverCreator.Properties.Resources.clear;
			this.buttonClearImages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonClearImages.Location = new System.Drawing.Point(418, 266);
			this.buttonClearImages.Name = "buttonClearImages";
			this.buttonClearImages.Size = new System.Drawing.Size(93, 41);
			this.buttonClearImages.TabIndex = 14;
			this.buttonClearImages.Text = "Clear All";
			this.buttonClearImages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonClearImages.UseVisualStyleBackColor = false;
			this.buttonClearImages.Click += new System.EventHandler(this.buttonClearImages_Click);
			// 
			// buttonRemoveImage
			// 
			this.buttonRemoveImage.BackColor = System.Drawing.SystemColors.Control;
			this.buttonRemoveImage.Image = global::ScreenSaverCreator.Properties.Resources.remove;
			this.buttonRemoveImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRemoveImage.Location = new System.Drawing.Point(319, 266);
			this.buttonRemoveImage.Name = "buttonRemoveImage";
			this.buttonRemoveImage.Size = new System.Drawing.Size(93, 41);
			this.buttonRemoveImage.TabIndex = 13;
			this.buttonRemoveImage.Text = "Remove";
			this.buttonRemoveImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonRemoveImage.UseVisualStyleBackColor = false;
			this.buttonRemoveImage.Click += new System.EventHandler(this.buttonRemoveImage_Click);
			// 
			// buttonAddImageFolder
			// 
			this.buttonAddImageFolder.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAddImageFolder.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddImageFolder.Image")));
			this.buttonAddImageFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAddImageFolder.Location = new System.Drawing.Point(418, 222);
			this.buttonAddImageFolder.Name = "buttonAddImageFolder";
			this.buttonAddImageFolder.Size = new System.Drawing.Size(93, 41);
			this.buttonAddImageFolder.TabIndex = 12;
			this.buttonAddImageFolder.Text = "Add Folder";
			this.buttonAddImageFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAddImageFolder.UseVisualStyleBackColor = false;
			this.buttonAddImageFolder.Click += new System.EventHandler(this.buttonAddImageFolder_Click);
			// 
			// buttonAddImage
			// 
			this.buttonAddImage.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAddImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddImage.Image")));
			this.buttonAddImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAddImage.Location = new System.Drawing.Point(319, 222);
			this.buttonAddImage.Name = "buttonAddImage";
			this.buttonAddImage.Size = new System.Drawing.Size(93, 41);
			this.buttonAddImage.TabIndex = 11;
			this.buttonAddImage.Text = "Add File(s)";
			this.buttonAddImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAddImage.UseVisualStyleBackColor = false;
			this.buttonAddImage.Click += new System.EventHandler(this.buttonAddImage_Click);
			// 
			// listBoxImage
			// 
			this.listBoxImage.FormattingEnabled = true;
			this.listBoxImage.Location = new System.Drawing.Point(16, 30);
			this.listBoxImage.Name = "listBoxImage";
			this.listBoxImage.Size = new System.Drawing.Size(285, 277);
			this.listBoxImage.TabIndex = 10;
			this.listBoxImage.Tag = "";
			this.listBoxImage.SelectedIndexChanged += new System.EventHandler(this.listBoxImage_SelectedIndexChanged);
			// 
			// radioButtonImageFitToScreen
			// 
			this.radioButtonImageFitToScreen.AutoSize = true;
			this.radioButtonImageFitToScreen.Location = new System.Drawing.Point(6, 45);
			this.radioButtonImageFitToScreen.Name = "radioButtonImageFitToScreen";
			this.radioButtonImageFitToScreen.Size = new System.Drawing.Size(85, 17);
			this.radioButtonImageFitToScreen.TabIndex = 1;
			this.radioButtonImageFitToScreen.Text = "Fit to Screen";
			this.radioButtonImageFitToScreen.UseVisualStyleBackColor = true;
			// 
			// radioButtonImageOriginalSize
			// 
			this.radioButtonImageOriginalSize.AutoSize = true;
			this.radioButtonImageOriginalSize.Checked = true;
			this.radioButtonImageOriginalSize.Location = new System.Drawing.Point(6, 20);
			this.radioButtonImageOriginalSize.Name = "radioButtonImageOriginalSize";
			this.radioButtonImageOriginalSize.Size = new System.Drawing.Size(83, 17);
			this.radioButtonImageOriginalSize.TabIndex = 0;
			this.radioButtonImageOriginalSize.TabStop = true;
			this.radioButtonImageOriginalSize.Text = "Original Size";
			this.radioButtonImageOriginalSize.UseVisualStyleBackColor = true;
			// 
			// groupBoxImageSize
			// 
			this.groupBoxImageSize.Controls.Add(this.radioButtonImageOriginalSize);
			this.groupBoxImageSize.Controls.Add(this.radioButtonImageFitToScreen);
			this.groupBoxImageSize.Location = new System.Drawing.Point(547, 39);
			this.groupBoxImageSize.Name = "groupBoxImageSize";
			this.groupBoxImageSize.Size = new System.Drawing.Size(184, 68);
			this.groupBoxImageSize.TabIndex = 35;
			this.groupBoxImageSize.TabStop = false;
			this.groupBoxImageSize.Text = "Image Size";
			// 
			// textBoxScreenSaverName
			// 
			this.textBoxScreenSaverName.Location = new System.Drawing.Point(43, 16);
			this.textBoxScreenSaverName.Name = "textBoxScreenSaverName";
			this.textBoxScreenSaverName.Size = new System.Drawing.Size(114, 20);
			this.textBoxScreenSaverName.TabIndex = 34;
			this.textBoxScreenSaverName.TextChanged += new System.EventHandler(this.textBoxScreenSaverName_TextChanged);
			// 
			// numericUpDownInterval
			// 
			this.numericUpDownInterval.Location = new System.Drawing.Point(91, 18);
			this.numericUpDownInterval.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownInterval.Name = "numericUpDownInterval";
			this.numericUpDownInterval.Size = new System.Drawing.Size(66, 20);
			this.numericUpDownInterval.TabIndex = 31;
			this.numericUpDownInterval.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// groupBoxTransitionInterval
			// 
			this.groupBoxTransitionInterval.Controls.Add(this.numericUpDownInterval);
			this.groupBoxTransitionInterval.Location = new System.Drawing.Point(547, 113);
			this.groupBoxTransitionInterval.Name = "groupBoxTransitionInterval";
			this.groupBoxTransitionInterval.Size = new System.Drawing.Size(184, 45);
			this.groupBoxTransitionInterval.TabIndex = 36;
			this.groupBoxTransitionInterval.TabStop = false;
			this.groupBoxTransitionInterval.Text = "Transition Interval(secs)";
			// 
			// groupBoxScreensaverName
			// 
			this.groupBoxScreensaverName.Controls.Add(this.textBoxScreenSaverName);
			this.groupBoxScreensaverName.Location = new System.Drawing.Point(547, 216);
			this.groupBoxScreensaverName.Name = "groupBoxScreensaverName";
			this.groupBoxScreensaverName.Size = new System.Drawing.Size(184, 42);
			this.groupBoxScreensaverName.TabIndex = 37;
			this.groupBoxScreensaverName.TabStop = false;
			this.groupBoxScreensaverName.Text = "Screensaver Name";
			// 
			// groupBoxBackgroundColor
			// 
			this.groupBoxBackgroundColor.Controls.Add(this.colorButton1);
			this.groupBoxBackgroundColor.Location = new System.Drawing.Point(547, 165);
			this.groupBoxBackgroundColor.Name = "groupBoxBackgroundColor";
			this.groupBoxBackgroundColor.Size = new System.Drawing.Size(184, 40);
			this.groupBoxBackgroundColor.TabIndex = 38;
			this.groupBoxBackgroundColor.TabStop = false;
			this.groupBoxBackgroundColor.Text = "BackgroundColor";
			// 
			// colorButton1
			// 
			this.colorButton1.Automatic = "Automatic";
			this.colorButton1.Color = System.Drawing.Color.DarkRed;
			this.colorButton1.Location = new System.Drawing.Point(85, 14);
			this.colorButton1.MoreColors = "More Colors...";
			this.colorButton1.Name = "colorButton1";
			this.colorButton1.Size = new System.Drawing.Size(75, 20);
			this.colorButton1.TabIndex = 0;
			this.colorButton1.UseVisualStyleBackColor = true;
			// 
			// buttonBuildScreensaver
			// 
			this.buttonBuildScreensaver.BackColor = System.Drawing.SystemColors.Control;
			this.buttonBuildScreensaver.Image = global::ScreenSaverCreator.Properties.Resources.screensaver;
			this.buttonBuildScreensaver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonBuildScreensaver.Location = new System.Drawing.Point(590, 305);
			this.buttonBuildScreensaver.Name = "buttonBuildScreensaver";
			this.buttonBuildScreensaver.Size = new System.Drawing.Size(141, 34);
			this.buttonBuildScreensaver.TabIndex = 24;
			this.buttonBuildScreensaver.Text = "Build Screensaver";
			this.buttonBuildScreensaver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBuildScreensaver.UseVisualStyleBackColor = false;
			this.buttonBuildScreensaver.Click += new System.EventHandler(this.buttonBuildScreensaver_Click);
			// 
			// buttonPreviewScreensaver
			// 
			this.buttonPreviewScreensaver.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPreviewScreensaver.Image = global::ScreenSaverCreator.Properties.Resources.preview;
			this.buttonPreviewScreensaver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPreviewScreensaver.Location = new System.Drawing.Point(590, 264);
			this.buttonPreviewScreensaver.Name = "buttonPreviewScreensaver";
			this.buttonPreviewScreensaver.Size = new System.Drawing.Size(141, 38);
			this.buttonPreviewScreensaver.TabIndex = 23;
			this.buttonPreviewScreensaver.Text = "Preview Screensaver";
			this.buttonPreviewScreensaver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPreviewScreensaver.UseVisualStyleBackColor = false;
			this.buttonPreviewScreensaver.Click += new System.EventHandler(this.buttonPreviewScreensaver_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 392);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(754, 22);
			this.statusStrip1.TabIndex = 40;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(635, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
			this.toolStripProgressBar1.Visible = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel1.Location = new System.Drawing.Point(243, 364);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(181, 18);
			this.linkLabel1.TabIndex = 41;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "www.sytara.example ";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// labelHelp
			// 
			this.labelHelp.AutoSize = true;
			this.labelHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHelp.Location = new System.Drawing.Point(550, 9);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(47, 15);
			this.labelHelp.TabIndex = 42;
			this.labelHelp.Text = "label1";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(754, 414);
			this.Controls.Add(this.labelHelp);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBoxBackgroundColor);
			this.Controls.Add(this.groupBoxScreensaverName);
			this.Controls.Add(this.groupBoxTransitionInterval);
			this.Controls.Add(this.groupBoxImageSize);
			this.Controls.Add(this.buttonBuildScreensaver);
			this.Controls.Add(this.buttonPreviewScreensaver);
			this.Controls.Add(this.panelImagesLoad);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(770, 450);
			this.MinimumSize = new System.Drawing.Size(770, 450);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FENRIREL ScreenSaver 1.0";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.panelImagesLoad.ResumeLayout(false);
			this.panelImagesLoad.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
			this.groupBoxImageSize.ResumeLayout(false);
			this.groupBoxImageSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
			this.groupBoxTransitionInterval.ResumeLayout(false);
			this.groupBoxScreensaverName.ResumeLayout(false);
			this.groupBoxScreensaverName.PerformLayout();
			this.groupBoxBackgroundColor.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
