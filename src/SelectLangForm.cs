/*
 * Shows English and Italiano in a drop-down list with English preselected. OK writes the chosen
 * index through LanguageConfiguration and closes with DialogResult.OK. Cancel or Escape closes
 * without writing anything, so the question comes back on the next start.
 */
using System;
using System.Windows.Forms;

namespace ScreenSaverCreator
{
	/// <summary>
	/// Asks for the language of the program on a start with no lang.xml. OK saves the choice,
	/// so later starts don't ask again.
	/// </summary>
	public class SelectLangForm : Form
	{
		private System.Windows.Forms.Label labelLanguage;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public SelectLangForm()
		{
			InitializeComponent();
			// Starting at index 0 keeps SelectedLangIndex from being -1 when OK is pressed without
			// a pick.
			comboBoxLanguage.SelectedIndex = 0;
		}

		/// <summary>
		/// 0 for English, 1 for Italian.
		/// </summary>
		public int SelectedLangIndex
		{
			get { return comboBoxLanguage.SelectedIndex; }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			LanguageConfiguration.SaveConfiguration(SelectedLangIndex);
			// Setting DialogResult is what closes the modal form; Cancel gets there through its
			// own DialogResult, with no handler.
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelLanguage = new System.Windows.Forms.Label();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelLanguage
			// 
			this.labelLanguage.AutoSize = true;
			this.labelLanguage.Location = new System.Drawing.Point(12, 15);
			this.labelLanguage.Name = "labelLanguage";
			this.labelLanguage.Text = "Language / Lingua:";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.Items.AddRange(new object[] {
            "English",
            "Italiano"});
			this.comboBoxLanguage.Location = new System.Drawing.Point(130, 12);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(120, 21);
			this.comboBoxLanguage.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(94, 48);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(175, 48);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// SelectLangForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 83);
			this.Controls.Add(this.labelLanguage);
			this.Controls.Add(this.comboBoxLanguage);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectLangForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Language";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
