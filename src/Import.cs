/*
 * Collects a file path, typed or picked through a file dialog, and a header-row choice. OK checks
 * the path and closes the dialog only when the file exists, while Cancel closes it directly
 * through its DialogResult.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrideTor
{
	// Asks for the file to import and whether its first row holds the column names.
	// fileName and hasHeaderCol are plain fields, set before DialogResult becomes OK, because
	// the caller reads them on another thread after the dialog has closed.
	public class Import: Form
	{
		public string fileName;
		public bool hasHeaderCol;

		private Label lblFile;
		private TextBox txtFilePath;
		private Button btnBrowse;
		private CheckBox chkHeaderRow;
		private Label lblMessage;
		private Button btnOK;
		private Button btnCancel;

		public Import()
		{
			InitializeComponent();
		}

		// Takes the path and the checkbox; closes with OK only when the file exists.
		private bool AcceptSelection()
		{
			string path = txtFilePath.Text.Trim();
			if (path.Length == 0 || !File.Exists(path))
			{
				lblMessage.Text = "Choose an existing file.";
				return false;
			}
			// The full path is stored so that later reads of the file do not depend on the working
			// directory.
			fileName = Path.GetFullPath(path);
			hasHeaderCol = chkHeaderRow.Checked;
			this.DialogResult = DialogResult.OK;
			return true;
		}

		/// <summary>
		/// OK has no DialogResult of its own, so the dialog stays open when AcceptSelection rejects
		/// the path; Enter also comes here as the AcceptButton.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			AcceptSelection();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "Import data file";
				dialog.Filter = "CSV (*.csv)|*.csv|Tab-separated text (*.txt)|*.txt|Excel workbook (*.xlsx)|*.xlsx";
				dialog.CheckFileExists = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					txtFilePath.Text = dialog.FileName;
					// Clearing the message removes any earlier rejection notice once a file is
					// picked.
					lblMessage.Text = "";
				}
			}
		}

		private void InitializeComponent()
		{
			this.lblFile = new Label();
			this.txtFilePath = new TextBox();
			this.btnBrowse = new Button();
			this.chkHeaderRow = new CheckBox();
			this.lblMessage = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new Point(12, 15);
			this.lblFile.Name = "lblFile";
			this.lblFile.Text = "File (.csv, .txt or .xlsx):";
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new Point(12, 34);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new Size(330, 20);
			this.txtFilePath.TabIndex = 0;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new Point(348, 32);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(75, 24);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			// 
			// chkHeaderRow
			// 
			this.chkHeaderRow.AutoSize = true;
			this.chkHeaderRow.Checked = true;
			this.chkHeaderRow.CheckState = CheckState.Checked;
			this.chkHeaderRow.Location = new Point(12, 64);
			this.chkHeaderRow.Name = "chkHeaderRow";
			this.chkHeaderRow.TabIndex = 2;
			this.chkHeaderRow.Text = "First row contains column names";
			this.chkHeaderRow.UseVisualStyleBackColor = true;
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = false;
			this.lblMessage.ForeColor = Color.DarkRed;
			this.lblMessage.Location = new Point(12, 96);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(240, 18);
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(267, 92);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(348, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// Import
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(435, 129);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.chkHeaderRow);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Import";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
