/*
 * Previews the main form's printDocument and lets the user edit its page setup. Print only closes
 * the dialog with OK; the caller does the printing.
 */
using System;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// Shows the main form's reference sheet as it will print; Print closes with OK, and the
	/// caller then prints.
	/// </summary>
	public class PrintPreviewForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PrintPreviewControl printPreviewControl;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnPageSetup;
		private System.Windows.Forms.Button btnCancel;
		private LogiGamerForm mainForm;

		public PrintPreviewForm(LogiGamerForm form)
		{
			mainForm = form;
			InitializeComponent();
			// Mono's print dialog leaves its own print controller on the document, which the
			// preview would print through instead of drawing the page.
			form.printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
			printPreviewControl.Document = form.printDocument;
			// The anti-alias choice applies to this preview only.
			printPreviewControl.UseAntiAlias = form.options.bPreviewAntiAlias;
		}

		private void InitializeComponent()
		{
			this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnPageSetup = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.printPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreviewControl.Name = "printPreviewControl";
			this.printPreviewControl.Zoom = 0.5;
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Height = 32;
			this.panelButtons.Name = "panelButtons";
			this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnPrint.Location = new System.Drawing.Point(4, 4);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Text = "&Print";
			this.btnPageSetup.Location = new System.Drawing.Point(84, 4);
			this.btnPageSetup.Name = "btnPageSetup";
			this.btnPageSetup.Size = new System.Drawing.Size(88, 23);
			this.btnPageSetup.Text = "Page &Setup...";
			this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(180, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "&Close";
			this.panelButtons.Controls.Add(this.btnPrint);
			this.panelButtons.Controls.Add(this.btnPageSetup);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(480, 560);
			this.Controls.Add(this.printPreviewControl);
			this.Controls.Add(this.panelButtons);
			this.Name = "PrintPreviewForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Preview";
			this.Load += new System.EventHandler(this.PrintPreviewForm_Load);
			this.ResumeLayout(false);
		}

		private void PrintPreviewForm_Load(object sender, System.EventArgs e)
		{
			this.Icon = LogiGamerForm.GetIcon("Res.printpreview");
		}

		private void btnPageSetup_Click(object sender, System.EventArgs e)
		{
			PageSetupDialog pageSetup = new PageSetupDialog();
			pageSetup.Document = mainForm.printDocument;
			// The dialog edits the shared printDocument, so the new page settings also reach what
			// the caller prints. InvalidatePreview redraws the pages with them.
			if (pageSetup.ShowDialog() == DialogResult.OK)
				printPreviewControl.InvalidatePreview();
		}
	}
}
