/*
 * Shows the fixed-size About dialog: after the layout is built, the constructor sets both icons
 * from LogiGamerForm.GetIcon and fills the labels with the product version and LogiGamerForm's
 * address constants. Its one button closes the dialog with OK on both Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// Program name, version, the author's e-mail address and home page.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label linkEmail;
		private System.Windows.Forms.Label linkHome;
		private System.Windows.Forms.Button btnOk;

		public AboutForm()
		{
			InitializeComponent();
			this.Icon = LogiGamerForm.GetIcon("Res.about");
			pictureBoxIcon.Image = LogiGamerForm.GetIcon("Res.LogiGamer").ToBitmap();
			labelName.Text = "LogiGamer\nVersion " + Application.ProductVersion;
			linkEmail.Text = LogiGamerForm.URL_EMAIL;
			linkHome.Text = LogiGamerForm.URL_HOME_PAGE;
		}

		private void InitializeComponent()
		{
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelName = new System.Windows.Forms.Label();
			this.linkEmail = new System.Windows.Forms.Label();
			this.linkHome = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.pictureBoxIcon.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.labelName.Location = new System.Drawing.Point(56, 12);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(224, 32);
			this.linkEmail.Location = new System.Drawing.Point(56, 52);
			this.linkEmail.Name = "linkEmail";
			this.linkEmail.Size = new System.Drawing.Size(224, 16);
			this.linkHome.Location = new System.Drawing.Point(56, 72);
			this.linkHome.Name = "linkHome";
			this.linkHome.Size = new System.Drawing.Size(224, 16);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(205, 100);
			this.btnOk.Name = "btnOk";
			this.btnOk.Text = "&Ok";
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 132);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.linkEmail);
			this.Controls.Add(this.linkHome);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About LogiGamer";
			this.ResumeLayout(false);
		}
	}
}
