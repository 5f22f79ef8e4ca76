/*
 * Edits the values of the registry key REGKEY_GAMES under HKEY_CURRENT_USER, where each value's
 * name is a program and its data is a game title. Load fills a two-column list view sorted by
 * program. Add and Remove change only the list view, and OK rewrites the key from it, so Cancel
 * leaves the registry untouched. Enter runs Add.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LogiGamer
{
	/// <summary>
	/// Views and edits the driver's list of compatible games: the values of the Games key under
	/// REGKEY_GAMING, each named by the game's program file with the game's title as data. OK
	/// writes the list back.
	/// </summary>
	public class CompatGamesForm : System.Windows.Forms.Form
	{
		public const string REGKEY_GAMES = LogiGamerForm.REGKEY_GAMING + "Games";

		private System.Windows.Forms.ListView listViewGames;
		private System.Windows.Forms.ColumnHeader columnProgram;
		private System.Windows.Forms.ColumnHeader columnTitle;
		private System.Windows.Forms.Label labelProgram;
		private System.Windows.Forms.TextBox textBoxProgram;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public CompatGamesForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listViewGames = new System.Windows.Forms.ListView();
			this.columnProgram = new System.Windows.Forms.ColumnHeader();
			this.columnTitle = new System.Windows.Forms.ColumnHeader();
			this.labelProgram = new System.Windows.Forms.Label();
			this.textBoxProgram = new System.Windows.Forms.TextBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.columnProgram.Text = "Program";
			this.columnProgram.Width = 120;
			this.columnTitle.Text = "Game";
			this.columnTitle.Width = 180;
			this.listViewGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnProgram, this.columnTitle });
			this.listViewGames.FullRowSelect = true;
			this.listViewGames.HideSelection = false;
			this.listViewGames.Location = new System.Drawing.Point(8, 8);
			this.listViewGames.MultiSelect = false;
			this.listViewGames.Name = "listViewGames";
			this.listViewGames.Size = new System.Drawing.Size(320, 160);
			this.listViewGames.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewGames.TabIndex = 0;
			this.listViewGames.View = System.Windows.Forms.View.Details;
			this.btnRemove.Location = new System.Drawing.Point(336, 8);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.labelProgram.Location = new System.Drawing.Point(8, 180);
			this.labelProgram.Name = "labelProgram";
			this.labelProgram.Size = new System.Drawing.Size(56, 16);
			this.labelProgram.Text = "Program:";
			this.textBoxProgram.Location = new System.Drawing.Point(64, 176);
			this.textBoxProgram.Name = "textBoxProgram";
			this.textBoxProgram.Size = new System.Drawing.Size(96, 20);
			this.textBoxProgram.TabIndex = 2;
			this.labelTitle.Location = new System.Drawing.Point(168, 180);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(40, 16);
			this.labelTitle.Text = "Game:";
			this.textBoxTitle.Location = new System.Drawing.Point(208, 176);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(120, 20);
			this.textBoxTitle.TabIndex = 3;
			this.btnAdd.Location = new System.Drawing.Point(336, 175);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(256, 212);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(336, 212);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			this.AcceptButton = this.btnAdd;
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 244);
			this.Controls.Add(this.listViewGames);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.labelProgram);
			this.Controls.Add(this.textBoxProgram);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxTitle);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompatGamesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compatible Games";
			this.Load += new System.EventHandler(this.CompatGamesForm_Load);
			this.ResumeLayout(false);
		}

		private void CompatGamesForm_Load(object sender, System.EventArgs e)
		{
			this.Icon = LogiGamerForm.GetIcon("Res.games");
			// OpenSubKey returns null while the key doesn't exist yet, and the list then starts
			// empty.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(REGKEY_GAMES);
			if (key == null)
				return;
			foreach (string program in key.GetValueNames())
				listViewGames.Items.Add(new ListViewItem(new string[] { program, key.GetValue(program).ToString() }));
			key.Close();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			string program = textBoxProgram.Text.Trim();
			if (program == "")
				return;
			foreach (ListViewItem item in listViewGames.Items)
			{
				// Program names compare without case, so adding "game.exe" after "Game.exe"
				// replaces that row instead of adding a second one.
				if (item.Text.ToLower() == program.ToLower())
					item.Remove();
			}
			listViewGames.Items.Add(new ListViewItem(new string[] { program, textBoxTitle.Text.Trim() }));
			textBoxProgram.Text = textBoxTitle.Text = "";
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (listViewGames.SelectedItems.Count > 0)
				listViewGames.SelectedItems[0].Remove();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(REGKEY_GAMES);
			// Every existing value is deleted before the rows are written, so rows removed in the
			// dialog also vanish from the registry.
			foreach (string program in key.GetValueNames())
				key.DeleteValue(program);
			foreach (ListViewItem item in listViewGames.Items)
				key.SetValue(item.Text, item.SubItems[1].Text);
			key.Close();
		}
	}
}
