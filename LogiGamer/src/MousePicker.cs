/*
 * A fixed dialog that lets the user pick which of several installed mouse models to configure. On
 * load it probes four device keys under the current user's MouseWare scheme path, built from
 * LogiGamerForm.mouseDeviceReg, and lists a model name for each key that exists. Ok maps the
 * selected name to MouseType and closes with DialogResult.OK, double-click forwards to Ok, and
 * Quit is the cancel button. Callers read MouseType after the dialog returns OK.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace LogiGamer
{
	public class MousePicker : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxMouse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnQuit;
		/// <summary>
		/// Starts as MX500 and keeps that value when the dialog is cancelled, because only
		/// btnOk_Click assigns it.
		/// </summary>
		public MouseTypes MouseType = MouseTypes.MX500;
		private System.ComponentModel.Container components = null;

		public MousePicker()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	    #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxMouse = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxMouse
			// 
			this.listBoxMouse.Location = new System.Drawing.Point(8, 80);
			this.listBoxMouse.Name = "listBoxMouse";
			this.listBoxMouse.Size = new System.Drawing.Size(272, 69);
			this.listBoxMouse.TabIndex = 0;
			this.listBoxMouse.DoubleClick += new System.EventHandler(this.listBoxMouse_DoubleClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(272, 64);
			this.label1.TabIndex = 1;
			this.label1.Text = "You appear to have more than one type of mouse installed.\n Please select the mou" +
				"se you wish to configure.";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(208, 160);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnQuit.Location = new System.Drawing.Point(128, 160);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.TabIndex = 3;
			this.btnQuit.Text = "&Quit";
			// 
			// MousePicker
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnQuit;
			this.ClientSize = new System.Drawing.Size(292, 192);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxMouse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MousePicker";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Mouse:";
			this.Load += new System.EventHandler(this.MousePicker_Load);
			this.ResumeLayout(false);

		}
		#endregion


		private void MousePicker_Load(object sender, System.EventArgs e)
		{
		  	// Index 0 of mouseDeviceReg is probed for the MX500, 1 for the MX700, 2 for the MX310
		  	// and 3 for the MX510, so the list order below differs from the index order.
		  	RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\.Default\\Devices\\" + LogiGamerForm.mouseDeviceReg[0]);
			RegistryKey key2 = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\\\.Default\\Devices\\" + LogiGamerForm.mouseDeviceReg[1]);
			RegistryKey key3 = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\\\.Default\\Devices\\" + LogiGamerForm.mouseDeviceReg[2]);
			RegistryKey key4 = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\\\.Default\\Devices\\" + LogiGamerForm.mouseDeviceReg[3]);
		
			// Try the MX500
			if (key!=null)
			{
				listBoxMouse.Items.Add("MX500");
			}
			// Now try the MX510
			if (key4!=null)
			{
				listBoxMouse.Items.Add("MX510");
			}
			// Now try the MX700
			if (key2!=null)
			{
				listBoxMouse.Items.Add("MX700");
			}
			// Now the MX310
			if (key3!=null)
			{
				listBoxMouse.Items.Add("MX310");
			}
			// The keys are closed once the list is filled, because the list holds only the model
			// names.
			foreach (RegistryKey opened in new RegistryKey[] { key, key2, key3, key4 })
				if (opened!=null) opened.Close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, the dialog shows a message and stays open.
			if (listBoxMouse.SelectedItem==null)
			{
				MessageBox.Show("You Must Select a Mouse Type from the list below.", "No Mouse Selected");
				return;
			}
			

			// The selected text must match the strings added in MousePicker_Load exactly, and a
			// name that matches none leaves MouseType unchanged.
			if (listBoxMouse.SelectedItem.ToString() == "MX500") 
				MouseType = MouseTypes.MX500;
			if (listBoxMouse.SelectedItem.ToString() == "MX510") 
				MouseType = MouseTypes.MX510;
			else if (listBoxMouse.SelectedItem.ToString() == "MX700") 
				MouseType = MouseTypes.MX700;
			else if (listBoxMouse.SelectedItem.ToString() == "MX310") 
				MouseType = MouseTypes.MX310;

			// Setting DialogResult to OK lets the caller tell a pick apart from Quit, which
			// returns Cancel through CancelButton.
			DialogResult = DialogResult.OK;
			Close();
		}
		private void listBoxMouse_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click with nothing selected is ignored instead of raising the no-selection
			// message.
			if (listBoxMouse.SelectedItem==null) return;
			btnOk.PerformClick();
		}
	}
}
