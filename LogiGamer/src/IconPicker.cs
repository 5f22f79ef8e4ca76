/*
 * Lets the user choose one icon from a file. The caller sets iconFileName and iconIndex, and Load
 * lists that file's icons through ExtractIconUtil with the given one selected. Browse lists the
 * icons of a newly chosen file with the first one selected. OK or a double-click stores the
 * selection and closes the dialog with OK, and Cancel leaves both fields as the caller set them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// Picks one icon out of an .ico, .exe or .dll file; iconFileName and iconIndex hold the
	/// choice once DialogResult is OK.
	/// </summary>
	public class IconPicker : System.Windows.Forms.Form
	{
		public string iconFileName;
		public int iconIndex;

		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.ListView listViewIcons;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public IconPicker()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.listViewIcons = new System.Windows.Forms.ListView();
			this.imageListIcons = new System.Windows.Forms.ImageList();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.textBoxFile.Location = new System.Drawing.Point(8, 8);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size(224, 20);
			this.textBoxFile.TabIndex = 0;
			this.textBoxFile.ReadOnly = true;
			this.btnBrowse.Location = new System.Drawing.Point(240, 7);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.imageListIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.listViewIcons.HideSelection = false;
			this.listViewIcons.Location = new System.Drawing.Point(8, 36);
			this.listViewIcons.MultiSelect = false;
			this.listViewIcons.Name = "listViewIcons";
			this.listViewIcons.Size = new System.Drawing.Size(307, 120);
			this.listViewIcons.SmallImageList = this.imageListIcons;
			this.listViewIcons.TabIndex = 2;
			this.listViewIcons.View = System.Windows.Forms.View.SmallIcon;
			this.listViewIcons.DoubleClick += new System.EventHandler(this.btnOk_Click);
			this.btnOk.Location = new System.Drawing.Point(159, 164);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(240, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(323, 196);
			this.Controls.Add(this.textBoxFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.listViewIcons);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IconPicker";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pick a Profile Icon";
			this.Load += new System.EventHandler(this.IconPicker_Load);
			this.ResumeLayout(false);
		}

		private void IconPicker_Load(object sender, System.EventArgs e)
		{
			this.Icon = LogiGamerForm.GetIcon("Res.iconset");
			textBoxFile.Text = iconFileName;
			iconsShow(iconIndex);
		}

		/// <summary>
		/// Lists every icon of the file named in the text box and selects icon number select.
		/// </summary>
		private void iconsShow(int select)
		{
			listViewIcons.Items.Clear();
			imageListIcons.Images.Clear();
			if (!File.Exists(textBoxFile.Text))
				return;

			int count = ExtractIconUtil.GetIconCount(textBoxFile.Text);
			for (int i = 0; i < count; i++)
			{
				Icon icon = ExtractIconUtil.GetSmallIcon(textBoxFile.Text, i);
				// A blank 16x16 bitmap fills in for an icon that can't be read, so image i and
				// item i still match icon number i.
				imageListIcons.Images.Add(icon != null ? icon.ToBitmap() : new Bitmap(16, 16));
				listViewIcons.Items.Add(i.ToString(), i);
			}
			// An index outside the file's icons, such as one kept from another file, selects
			// nothing.
			if (select >= 0 && select < count)
				listViewIcons.Items[select].Selected = true;
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Title = "Pick a file holding icons";
			fd.Filter = "Icon files (*.ico;*.exe;*.dll)|*.ico;*.exe;*.dll|All files (*.*)|*.*";
			if (fd.ShowDialog() == DialogResult.Cancel)
				return;
			textBoxFile.Text = fd.FileName;
			iconsShow(0);
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// btnOk sets no DialogResult of its own, so with nothing selected the dialog stays
			// open.
			if (listViewIcons.SelectedIndices.Count == 0)
			{
				MessageBox.Show(this, "Pick a file and one of its icons first.", "No Icon Selected",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			iconFileName = textBoxFile.Text;
			iconIndex = listViewIcons.SelectedIndices[0];
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
