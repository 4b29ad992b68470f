/*
 * Shows a fixed-size dialog with the product name, version and description from application
 * metadata; Enter and Esc both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTor
{
	// The About box: product name and version, a one-line description and an OK button.
	public class About: Form
	{
		private Label lblProduct;
		private Label lblVersion;
		private Label lblDescription;
		private Button btnOK;

		public About()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.lblVersion = new Label();
			this.lblDescription = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = false;
			this.lblProduct.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
			this.lblProduct.Location = new Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new Size(336, 22);
			this.lblProduct.Text = Application.ProductName;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = false;
			this.lblVersion.Location = new Point(12, 38);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(336, 18);
			this.lblVersion.Text = "Version " + Application.ProductVersion;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = false;
			this.lblDescription.Location = new Point(12, 62);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(336, 36);
			this.lblDescription.Text = "Searches the web for the rows of an imported list and collects the e-mail addresses and phone numbers it finds.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(273, 108);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(360, 145);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About " + Application.ProductName;
			this.ResumeLayout(false);
		}
	}
}
