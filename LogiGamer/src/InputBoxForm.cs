/*
 * Shows a fixed dialog with a title, prompt and starting text supplied by the caller. Enter closes
 * it with OK and Escape with Cancel, and Value reads the text box's current text whatever the
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// Asks for one line of text; Value holds it once DialogResult is OK.
	/// </summary>
	public class InputBoxForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPrompt;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public InputBoxForm(string title, string prompt, string defaultValue)
		{
			InitializeComponent();
			this.Text = title;
			labelPrompt.Text = prompt;
			textBoxValue.Text = defaultValue;
		}

		public string Value
		{
			get { return textBoxValue.Text; }
		}

		private void InitializeComponent()
		{
			this.labelPrompt = new System.Windows.Forms.Label();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelPrompt.Location = new System.Drawing.Point(8, 8);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(304, 40);
			this.textBoxValue.Location = new System.Drawing.Point(8, 56);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new System.Drawing.Size(304, 20);
			this.textBoxValue.TabIndex = 0;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(156, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&Ok";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(236, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.Add(this.labelPrompt);
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBoxForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
