/*
 * Shows read-only, scrollable text on how search queries are built; Close both accepts and cancels
 * the fixed dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTor
{
	// Explains how the search queries are built from the imported columns.
	public class SearchHelp: Form
	{
		private TextBox txtHelp;
		private Button btnClose;

		public SearchHelp()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtHelp = new TextBox();
			this.btnClose = new Button();
			this.SuspendLayout();
			// 
			// txtHelp
			// 
			this.txtHelp.BackColor = SystemColors.Window;
			this.txtHelp.Location = new Point(12, 12);
			this.txtHelp.Multiline = true;
			this.txtHelp.Name = "txtHelp";
			this.txtHelp.ReadOnly = true;
			this.txtHelp.ScrollBars = ScrollBars.Vertical;
			this.txtHelp.Size = new Size(456, 250);
			this.txtHelp.TabStop = false;
			this.txtHelp.Text = string.Join("\r\n", new string[] {
				"How a search query is built",
				"",
				"1. Import a CSV, tab-separated text or Excel file. Its columns are listed under the available columns.",
				"2. Move the columns you want to search with into the list of columns used in the search. "
					+ "Their order in that list is the order of the values in each query; each row of the grid gives one query.",
				"3. Choose how the values are joined: AND, OR, + or nothing (a plain space).",
				"4. Phrase mode puts quotes around each value, for example \"Acme\" AND \"Paris\". "
					+ "All-words mode puts the quotes around the whole query instead.",
				"5. Text typed in the prefix box (for example: email or contact) is put in front of every query.",
				"6. A cell that holds an http, https or ftp address is not searched: that page is crawled directly.",
				"7. One search address is made per query for every search engine that is ticked. "
					+ "The preview shows the first four queries.",
				"",
				"A crawl depth above 1 with more than 700 rows may run out of memory."
			});
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.Location = new Point(393, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 25);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// SearchHelp
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(480, 309);
			this.Controls.Add(this.txtHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchHelp";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search Help";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
