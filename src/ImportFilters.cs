using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTor
{
	// The "apply filters to the grid" dialog. The main form keeps one instance for the whole
	// session and shows it again and again, so it is hidden on close, never disposed.
	// RemoveColumns and AddColumns are called from worker threads: they only change the name
	// list under a lock; the column box is refilled on the UI thread.
	public class ImportFilters: Form
	{
		// Entries, one a line.
		public string filtersText = "";
		// 0 replace, 1 add prefix, 2 add suffix, 3 remove rows containing.
		public int operationType;
		// 0 = all columns, n = the n-th name passed to AddColumns.
		public int opCol;

		private readonly object columnLock = new object();
		private readonly List<string> columnNames = new List<string>();

		private Label lblColumn;
		private ComboBox cmbColumn;
		private Label lblAction;
		private ComboBox cmbAction;
		private Label lblEntries;
		private TextBox txtEntries;
		private Button btnOK;
		private Button btnCancel;

		public ImportFilters()
		{
			InitializeComponent();
			FillColumns();
			cmbAction.SelectedIndex = 0;
		}

		public void RemoveColumns()
		{
			lock (columnLock)
			{
				columnNames.Clear();
			}
			RefillLater();
		}

		public void AddColumns(List<string> columns)
		{
			if (columns == null)
			{
				return;
			}
			lock (columnLock)
			{
				foreach (string name in columns.ToArray())
				{
					columnNames.Add(name == null ? "" : name);
				}
			}
			RefillLater();
		}

		// When the dialog's window exists, refill the box on its thread.
		private void RefillLater()
		{
			if (!IsHandleCreated)
			{
				return;
			}
			try
			{
				BeginInvoke(new MethodInvoker(FillColumns));
			}
			catch (InvalidOperationException)
			{
				// The handle went away meanwhile: the box is refilled when shown.
			}
		}

		// "All columns" and then the names, keeping the chosen name when it is still there.
		private void FillColumns()
		{
			string selected = cmbColumn.SelectedIndex > 0 ? cmbColumn.SelectedItem as string : null;
			string[] names;
			lock (columnLock)
			{
				names = columnNames.ToArray();
			}
			cmbColumn.BeginUpdate();
			cmbColumn.Items.Clear();
			cmbColumn.Items.Add("All columns");
			foreach (string name in names)
			{
				cmbColumn.Items.Add(name);
			}
			int index = selected == null ? 0 : Array.IndexOf(names, selected) + 1;
			cmbColumn.SelectedIndex = index > 0 ? index : 0;
			cmbColumn.EndUpdate();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
			{
				FillColumns();
			}
			base.OnVisibleChanged(e);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			AcceptChoices();
		}

		private void AcceptChoices()
		{
			filtersText = txtEntries.Text;
			operationType = cmbAction.SelectedIndex < 0 ? 0 : cmbAction.SelectedIndex;
			opCol = cmbColumn.SelectedIndex < 0 ? 0 : cmbColumn.SelectedIndex;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblColumn = new Label();
			this.cmbColumn = new ComboBox();
			this.lblAction = new Label();
			this.cmbAction = new ComboBox();
			this.lblEntries = new Label();
			this.txtEntries = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new Point(12, 15);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Text = "Column:";
			// 
			// cmbColumn
			// 
			this.cmbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColumn.Location = new Point(70, 12);
			this.cmbColumn.Name = "cmbColumn";
			this.cmbColumn.Size = new Size(262, 21);
			this.cmbColumn.TabIndex = 0;
			// 
			// lblAction
			// 
			this.lblAction.AutoSize = true;
			this.lblAction.Location = new Point(12, 44);
			this.lblAction.Name = "lblAction";
			this.lblAction.Text = "Action:";
			// 
			// cmbAction
			// 
			this.cmbAction.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAction.Items.AddRange(new object[] {
				"Replace",
				"Add prefix",
				"Add suffix",
				"Remove rows containing"});
			this.cmbAction.Location = new Point(70, 41);
			this.cmbAction.Name = "cmbAction";
			this.cmbAction.Size = new Size(262, 21);
			this.cmbAction.TabIndex = 1;
			// 
			// lblEntries
			// 
			this.lblEntries.AutoSize = true;
			this.lblEntries.Location = new Point(12, 72);
			this.lblEntries.Name = "lblEntries";
			this.lblEntries.Text = "Entries, one a line (at least 2 characters each):";
			// 
			// txtEntries
			// 
			this.txtEntries.AcceptsReturn = true;
			this.txtEntries.Location = new Point(12, 90);
			this.txtEntries.Multiline = true;
			this.txtEntries.Name = "txtEntries";
			this.txtEntries.ScrollBars = ScrollBars.Vertical;
			this.txtEntries.Size = new Size(320, 150);
			this.txtEntries.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(176, 250);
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
			this.btnCancel.Location = new Point(257, 250);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ImportFilters
			// 
			this.CancelButton = this.btnCancel;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(344, 287);
			this.Controls.Add(this.lblColumn);
			this.Controls.Add(this.cmbColumn);
			this.Controls.Add(this.lblAction);
			this.Controls.Add(this.cmbAction);
			this.Controls.Add(this.lblEntries);
			this.Controls.Add(this.txtEntries);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportFilters";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Apply Filters";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
