/*
 * Edits the program names tied to one profile in a shared NameValueCollection. The caller sets
 * appList and currentProfile before showing the dialog. Load copies that profile's non-empty names
 * into the list box. Add, Browse and Remove change only the list box, and OK replaces the
 * profile's values with its contents and sets isDirty. Enter runs Add rather than OK.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// Edits the programs whose start auto-applies currentProfile. Programs are kept as process
	/// names, the file name without its extension, the form Process.GetProcessesByName matches.
	/// appList is changed, and isDirty set, only when the dialog closes with OK.
	/// </summary>
	public class AppListForm : System.Windows.Forms.Form
	{
		public NameValueCollection appList;
		public string currentProfile;
		public bool isDirty;

		private System.Windows.Forms.Label labelApps;
		private System.Windows.Forms.ListBox listBoxApps;
		private System.Windows.Forms.TextBox textBoxApp;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public AppListForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelApps = new System.Windows.Forms.Label();
			this.listBoxApps = new System.Windows.Forms.ListBox();
			this.textBoxApp = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelApps.Location = new System.Drawing.Point(8, 8);
			this.labelApps.Name = "labelApps";
			this.labelApps.Size = new System.Drawing.Size(304, 32);
			this.listBoxApps.Location = new System.Drawing.Point(8, 44);
			this.listBoxApps.Name = "listBoxApps";
			this.listBoxApps.Size = new System.Drawing.Size(224, 108);
			this.listBoxApps.TabIndex = 0;
			this.btnRemove.Location = new System.Drawing.Point(240, 44);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.textBoxApp.Location = new System.Drawing.Point(8, 160);
			this.textBoxApp.Name = "textBoxApp";
			this.textBoxApp.Size = new System.Drawing.Size(224, 20);
			this.textBoxApp.TabIndex = 2;
			this.btnAdd.Location = new System.Drawing.Point(240, 159);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnBrowse.Location = new System.Drawing.Point(240, 128);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(159, 192);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(240, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			this.AcceptButton = this.btnAdd;
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(323, 224);
			this.Controls.Add(this.labelApps);
			this.Controls.Add(this.listBoxApps);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.textBoxApp);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.ActiveControl = this.textBoxApp;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Associated Applications";
			this.Load += new System.EventHandler(this.AppListForm_Load);
			this.ResumeLayout(false);
		}

		private void AppListForm_Load(object sender, System.EventArgs e)
		{
			this.Icon = LogiGamerForm.GetIcon("Res.assoc");
			labelApps.Text = "Programs that Auto-Apply the \"" + currentProfile + "\" profile when they start:";
			// GetValues gives null when the profile has no entry in appList, and the list then
			// starts empty.
			string[] apps = appList.GetValues(currentProfile);
			if (apps == null)
				return;
			foreach (string app in apps)
			{
				if (app != null && app != "")
					listBoxApps.Items.Add(app);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The typing stays in the box, for the next program.
			textBoxApp.Focus();
			string app = textBoxApp.Text.Trim();
			// A typed "Game.EXE" becomes "Game", the same form Browse produces; any other text is
			// kept as typed.
			if (app.ToLower().EndsWith(".exe"))
				app = Path.GetFileNameWithoutExtension(app);
			// Contains compares strings exactly, so the same name in another case is added a
			// second time.
			if (app == "" || listBoxApps.Items.Contains(app))
				return;
			listBoxApps.Items.Add(app);
			textBoxApp.Text = "";
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Title = "Pick the program that Auto-Applies this profile";
			fd.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
			if (fd.ShowDialog() == DialogResult.Cancel)
				return;
			textBoxApp.Text = Path.GetFileNameWithoutExtension(fd.FileName);
			btnAdd_Click(sender, e);
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (listBoxApps.SelectedIndex != -1)
				listBoxApps.Items.RemoveAt(listBoxApps.SelectedIndex);
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Removing the profile and then adding each item replaces its values; with an empty
			// list the profile drops out of appList entirely.
			appList.Remove(currentProfile);
			foreach (string app in listBoxApps.Items)
				appList.Add(currentProfile, app);
			isDirty = true;
		}
	}
}
