/*
 * Edits one mouse device's cursor speed, acceleration and double-click delay, which live under a
 * registry key built from a profile name and a device name. Load reads the four values into
 * controls that come in slider and spin-box pairs. Each control's change handler copies its value
 * into its partner and marks the form dirty. Apply and OK write the values back and restart the
 * driver. Closing asks before a cancelled dialog drops unsaved edits.
 */
namespace LogiGamer
{
	using Microsoft.Win32;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class ProfileSettingsForm : Form
	{
		/// <summary>
		/// Leaves currentProfile, currentDevice and options unset, so Load builds its key path
		/// without a profile or device name.
		/// </summary>
		public ProfileSettingsForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// With bInvert true, each call toggles the window's caption between its active and
		/// inactive look once.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

		/// <summary>
		/// The options are kept only to pass the driver-restart beep and sound settings to
		/// restartDriver.
		/// </summary>
		public ProfileSettingsForm(string profile, string device, ref Options op)
		{
			this.options = op;
			this.currentProfile = profile;
			this.currentDevice = device;
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void apply()
		{
			RegistryKey key = Registry.CurrentUser;
			// Opened writable; the profile and device names are inserted into the path unchanged,
			// and a missing key leaves key2 null so the first SetValue throws.
			RegistryKey key2 = key.OpenSubKey(@"Software\Logitech\MouseWare\CurrentVersion\Control Center\Schemes\" + currentProfile + @"\Devices\" + currentDevice + @"\0001\Usability", true);
			// The speeds and delay are stored as strings, which Load turns back into numbers with
			// int.Parse.
			key2.SetValue("MouseSpeedX", numericUpDownX.Value.ToString());
			key2.SetValue("MouseSpeedY", numericUpDownY.Value.ToString());
			key2.SetValue("DoubleClickTime", this.numericUpDownDblClick.Value.ToString());
			// Acceleration is stored as the combo's display text, one of "No", "Low", "Medium" or
			// "High", and read back as text on load.
			key2.SetValue("Acceleration", this.comboBoxAccel.Text);
			key2.Close();
			// The driver is restarted so it picks up the new values; the double-click test
			// reflects the new delay only after this.
			LogiGamerForm.restartDriver(null, this.options.bDriverBeep, this.options.SoundDriverRestart);
			// Cleared last, so a failure while writing or restarting leaves the form marked dirty.
			this.isDirty = false;
		}

		/// <summary>
		/// Writes the values and restarts the driver but keeps the dialog open.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			this.apply();
		}

		/// <summary>
		/// Performs the same write as Apply. The button's DialogResult of OK then closes the
		/// dialog.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			this.apply();
		}

		private void checkBoxSameXY_CheckedChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			// The box always starts unchecked, because Load never sets it.
			if (this.checkBoxSameXY.Checked)
			{
				this.trackBarY.Enabled = false;
				this.numericUpDownY.Enabled = false;
				this.trackBarY.Value = this.trackBarX.Value;
				// The vertical controls take the horizontal value and are locked, keeping X and Y
				// equal until the box is unchecked.
				this.numericUpDownY.Value = this.trackBarX.Value;
			}
			else
			{
				this.trackBarY.Enabled = true;
				this.numericUpDownY.Enabled = true;
			}
		}

		private void comboBoxAccel_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
		}

		/// <summary>
		/// Sets the ranges the handlers rely on. Both speeds run from 10 to 100, and the
		/// double-click delay runs from 180 to 900 ms in steps of 45 on both of its controls. The
		/// two Default buttons are hidden and disabled, and no Click handler is attached to them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tabControl1 = new TabControl();
			this.tabPageSpeed = new TabPage();
			this.label7 = new Label();
			this.comboBoxAccel = new ComboBox();
			this.checkBoxSameXY = new CheckBox();
			this.numericUpDownX = new NumericUpDown();
			this.label1 = new Label();
			this.trackBarX = new TrackBar();
			this.trackBarY = new TrackBar();
			this.label2 = new Label();
			this.numericUpDownY = new NumericUpDown();
			this.label3 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.tabPageTimings = new TabPage();
			this.groupBox1 = new GroupBox();
			this.numericUpDownDblClick = new NumericUpDown();
			this.trackBarDblClick = new TrackBar();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.labelDblClickTest = new Label();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.btnDefaultAll = new Button();
			this.btnDefaultThis = new Button();
			this.btnApply = new Button();
			this.toolTip = new ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPageSpeed.SuspendLayout();
			this.numericUpDownX.BeginInit();
			this.trackBarX.BeginInit();
			this.trackBarY.BeginInit();
			this.numericUpDownY.BeginInit();
			this.tabPageTimings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.numericUpDownDblClick.BeginInit();
			this.trackBarDblClick.BeginInit();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPageSpeed);
			this.tabControl1.Controls.Add(this.tabPageTimings);
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(0x188, 0x138);
			this.tabControl1.TabIndex = 0;
			this.tabPageSpeed.Controls.Add(this.label7);
			this.tabPageSpeed.Controls.Add(this.comboBoxAccel);
			this.tabPageSpeed.Controls.Add(this.checkBoxSameXY);
			this.tabPageSpeed.Controls.Add(this.numericUpDownX);
			this.tabPageSpeed.Controls.Add(this.label1);
			this.tabPageSpeed.Controls.Add(this.trackBarX);
			this.tabPageSpeed.Controls.Add(this.trackBarY);
			this.tabPageSpeed.Controls.Add(this.label2);
			this.tabPageSpeed.Controls.Add(this.numericUpDownY);
			this.tabPageSpeed.Controls.Add(this.label3);
			this.tabPageSpeed.Controls.Add(this.label8);
			this.tabPageSpeed.Controls.Add(this.label9);
			this.tabPageSpeed.Location = new Point(4, 0x16);
			this.tabPageSpeed.Name = "tabPageSpeed";
			this.tabPageSpeed.Size = new Size(0x180, 0x11e);
			this.tabPageSpeed.TabIndex = 0;
			this.tabPageSpeed.Text = "Cursor Speed";
			this.label7.Location = new Point(0x158, 0x10);
			this.label7.Name = "label7";
			this.label7.Size = new Size(0x20, 0x17);
			this.label7.TabIndex = 1;
			this.label7.Text = "100";
			this.label7.TextAlign = ContentAlignment.MiddleLeft;
			this.comboBoxAccel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAccel.Items.AddRange(new object[] { "No", "Low", "Medium", "High" });
			this.comboBoxAccel.Location = new Point(0x80, 0x90);
			this.comboBoxAccel.Name = "comboBoxAccel";
			this.comboBoxAccel.Size = new Size(0x79, 0x15);
			this.comboBoxAccel.TabIndex = 4;
			this.comboBoxAccel.SelectedIndexChanged += new EventHandler(this.comboBoxAccel_SelectedIndexChanged);
			this.checkBoxSameXY.Location = new Point(0x38, 0x68);
			this.checkBoxSameXY.Name = "checkBoxSameXY";
			this.checkBoxSameXY.Size = new Size(0x110, 0x18);
			this.checkBoxSameXY.TabIndex = 3;
			this.checkBoxSameXY.Text = "&Same Horizontal && Vertical Values";
			this.toolTip.SetToolTip(this.checkBoxSameXY, "Make the horizontal & vertical values the same & lock vertical slider and up/down textbox");
			this.checkBoxSameXY.CheckedChanged += new EventHandler(this.checkBoxSameXY_CheckedChanged);
			this.numericUpDownX.Increment = 10M;
			this.numericUpDownX.Location = new Point(120, 0x40);
			this.numericUpDownX.Minimum = 10M;
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new Size(0x40, 20);
			this.numericUpDownX.TabIndex = 2;
			this.toolTip.SetToolTip(this.numericUpDownX, "Change the Horizontal (X) Mouse cursor speed");
			this.numericUpDownX.Value = 10M;
			this.numericUpDownX.ValueChanged += new EventHandler(this.numericUpDownX_ValueChanged);
			this.label1.Location = new Point(0x30, 0x40);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x40, 0x17);
			this.label1.TabIndex = 1;
			this.label1.Text = "&Horizontal";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label1, "Change the Horizontal (X) Mouse cursor speed");
			this.trackBarX.LargeChange = 10;
			this.trackBarX.Location = new Point(0x68, 8);
			this.trackBarX.Maximum = 100;
			this.trackBarX.Minimum = 10;
			this.trackBarX.Name = "trackBarX";
			this.trackBarX.Size = new Size(0xe8, 0x2d);
			this.trackBarX.SmallChange = 5;
			this.trackBarX.TabIndex = 0;
			this.trackBarX.TickFrequency = 10;
			this.trackBarX.TickStyle = TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBarX, "Change the Horizontal (X) Mouse cursor speed");
			this.trackBarX.Value = 10;
			this.trackBarX.ValueChanged += new EventHandler(this.trackBarX_ValueChanged);
			this.trackBarY.LargeChange = 10;
			this.trackBarY.Location = new Point(0x150, 0x20);
			this.trackBarY.Maximum = 100;
			this.trackBarY.Minimum = 10;
			this.trackBarY.Name = "trackBarY";
			this.trackBarY.Orientation = Orientation.Vertical;
			this.trackBarY.Size = new Size(0x2d, 0xe8);
			this.trackBarY.SmallChange = 5;
			this.trackBarY.TabIndex = 0;
			this.trackBarY.TickFrequency = 10;
			this.trackBarY.TickStyle = TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBarY, "Change the Vertical (Y) Mouse cursor speed");
			this.trackBarY.Value = 10;
			this.trackBarY.ValueChanged += new EventHandler(this.trackBarY_ValueChanged);
			this.label2.Location = new Point(0xc0, 0x40);
			this.label2.Name = "label2";
			this.label2.Size = new Size(0x40, 0x17);
			this.label2.TabIndex = 1;
			this.label2.Text = "&Vertical";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label2, "Change the Vertical (Y) Mouse cursor speed");
			this.numericUpDownY.Increment = 10M;
			this.numericUpDownY.Location = new Point(0x108, 0x40);
			this.numericUpDownY.Minimum = 10M;
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new Size(0x40, 20);
			this.numericUpDownY.TabIndex = 2;
			this.toolTip.SetToolTip(this.numericUpDownY, "Change the Vertical (Y) Mouse cursor speed");
			this.numericUpDownY.Value = 10M;
			this.numericUpDownY.ValueChanged += new EventHandler(this.numericUpDownY_ValueChanged);
			this.label3.Location = new Point(0x18, 0x90);
			this.label3.Name = "label3";
			this.label3.Size = new Size(0x60, 0x17);
			this.label3.TabIndex = 1;
			this.label3.Text = "&Acceleration:";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			this.label8.Location = new Point(0x150, 0x108);
			this.label8.Name = "label8";
			this.label8.Size = new Size(0x20, 0x17);
			this.label8.TabIndex = 1;
			this.label8.Text = "0";
			this.label8.TextAlign = ContentAlignment.MiddleCenter;
			this.label9.Location = new Point(0x40, 0x10);
			this.label9.Name = "label9";
			this.label9.Size = new Size(0x20, 0x17);
			this.label9.TabIndex = 1;
			this.label9.Text = "0";
			this.label9.TextAlign = ContentAlignment.MiddleRight;
			this.tabPageTimings.Controls.Add(this.groupBox1);
			this.tabPageTimings.Location = new Point(4, 0x16);
			this.tabPageTimings.Name = "tabPageTimings";
			this.tabPageTimings.Size = new Size(0x180, 0x11e);
			this.tabPageTimings.TabIndex = 1;
			this.tabPageTimings.Text = "Timings &&Trails";
			this.groupBox1.Controls.Add(this.numericUpDownDblClick);
			this.groupBox1.Controls.Add(this.trackBarDblClick);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.labelDblClickTest);
			this.groupBox1.Location = new Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(0x170, 0xd8);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Double Click Speed / Delay";
			this.numericUpDownDblClick.Increment = 45M;
			this.numericUpDownDblClick.Location = new Point(0x80, 0x58);
			this.numericUpDownDblClick.Maximum = 900M;
			this.numericUpDownDblClick.Minimum = 180M;
			this.numericUpDownDblClick.Name = "numericUpDownDblClick";
			this.numericUpDownDblClick.Size = new Size(0x38, 20);
			this.numericUpDownDblClick.TabIndex = 1;
			this.toolTip.SetToolTip(this.numericUpDownDblClick, "Change the Double Click delay time (Lower value is FASTER double click)");
			this.numericUpDownDblClick.Value = 180M;
			this.numericUpDownDblClick.ValueChanged += new EventHandler(this.numericUpDownDblClick_ValueChanged);
			this.trackBarDblClick.LargeChange = 45;
			this.trackBarDblClick.Location = new Point(0x30, 0x18);
			this.trackBarDblClick.Maximum = 900;
			this.trackBarDblClick.Minimum = 180;
			this.trackBarDblClick.Name = "trackBarDblClick";
			this.trackBarDblClick.RightToLeft = RightToLeft.Yes;
			this.trackBarDblClick.Size = new Size(0x110, 0x2d);
			this.trackBarDblClick.SmallChange = 45;
			this.trackBarDblClick.TabIndex = 0;
			this.trackBarDblClick.TickFrequency = 0x2d;
			this.toolTip.SetToolTip(this.trackBarDblClick, "Set the Double Click speed from Slow to Fast");
			this.trackBarDblClick.Value = 180;
			this.trackBarDblClick.ValueChanged += new EventHandler(this.trackBarDblClick_ValueChanged);
			this.label4.Location = new Point(0x10, 0x18);
			this.label4.Name = "label4";
			this.label4.Size = new Size(0x20, 0x18);
			this.label4.TabIndex = 1;
			this.label4.Text = "Slow";
			this.label4.TextAlign = ContentAlignment.MiddleRight;
			this.label5.Location = new Point(320, 0x18);
			this.label5.Name = "label5";
			this.label5.Size = new Size(40, 0x18);
			this.label5.TabIndex = 1;
			this.label5.Text = "Fast";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			this.label6.Location = new Point(0x30, 80);
			this.label6.Name = "label6";
			this.label6.Size = new Size(0x48, 0x20);
			this.label6.TabIndex = 1;
			this.label6.Text = "Delays (ms)";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label6, "Change the Double Click delay time (Lower value is FASTER double click)");
			this.labelDblClickTest.BackColor = SystemColors.Info;
			this.labelDblClickTest.BorderStyle = BorderStyle.FixedSingle;
			this.labelDblClickTest.ForeColor = SystemColors.InfoText;
			this.labelDblClickTest.Location = new Point(8, 0xb0);
			this.labelDblClickTest.Name = "labelDblClickTest";
			this.labelDblClickTest.Size = new Size(0x160, 0x20);
			this.labelDblClickTest.TabIndex = 5;
			this.labelDblClickTest.Text = "Double Click Here to Test Speed (Apply First)";
			this.labelDblClickTest.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip.SetToolTip(this.labelDblClickTest, "Double Click here to test the Double Click Speed (must APPLY first)");
			this.labelDblClickTest.DoubleClick += new EventHandler(this.labelDblClickTest_DoubleClick);
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(320, 320);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(0x40, 0x17);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.toolTip.SetToolTip(this.btnOk, "Click to Apply Changes (Restarts Driver) & Close this form");
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(0xb0, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(0x40, 0x17);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.toolTip.SetToolTip(this.btnCancel, "Close this form without saving changes");
			this.btnDefaultAll.Enabled = false;
			this.btnDefaultAll.Location = new Point(8, 320);
			this.btnDefaultAll.Name = "btnDefaultAll";
			this.btnDefaultAll.TabIndex = 3;
			this.btnDefaultAll.Text = "&Default All";
			this.toolTip.SetToolTip(this.btnDefaultAll, "Set all the values to Default for All Tab Pages");
			this.btnDefaultAll.Visible = false;
			this.btnDefaultThis.Enabled = false;
			this.btnDefaultThis.Location = new Point(0x58, 320);
			this.btnDefaultThis.Name = "btnDefaultThis";
			this.btnDefaultThis.TabIndex = 3;
			this.btnDefaultThis.Text = "&Default This";
			this.toolTip.SetToolTip(this.btnDefaultThis, "Set the Default values for this Tabe Page Only");
			this.btnDefaultThis.Visible = false;
			this.btnApply.Location = new Point(0xf8, 320);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(0x40, 0x17);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "&Apply";
			this.toolTip.SetToolTip(this.btnApply, "Click to Apply Changes (Restarts Driver)");
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			this.AllowDrop = true;
			base.AutoScaleBaseSize = new Size(5, 13);
			base.CancelButton = this.btnCancel;
			base.ClientSize = new Size(0x188, 0x15a);
			base.Controls.Add(this.btnDefaultAll);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.btnDefaultThis);
			base.Controls.Add(this.btnApply);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "ProfileSettingsForm";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Profile Settings";
			base.Closing += new CancelEventHandler(this.ProfileSettingsForm_Closing);
			base.Load += new EventHandler(this.ProfileSettingsForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageSpeed.ResumeLayout(false);
			this.numericUpDownX.EndInit();
			this.trackBarX.EndInit();
			this.trackBarY.EndInit();
			this.numericUpDownY.EndInit();
			this.tabPageTimings.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.numericUpDownDblClick.EndInit();
			this.trackBarDblClick.EndInit();
			base.ResumeLayout(false);
		}

		private void labelDblClickTest_DoubleClick(object sender, EventArgs e)
		{
			// Flashing the title bar gives visible feedback that the double click was registered.
			FlashWindow(base.Handle, true);
			// Counts every double click since the form opened. The count is not reset when the
			// delay changes.
			this.dblClickCount++;
			this.labelDblClickTest.Text = "Double Click Count: " + this.dblClickCount;
		}

		private void numericUpDownDblClick_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			// The track bar shares the 180 to 900 ms range, so any value the spin box accepts
			// fits.
			this.trackBarDblClick.Value = (int) this.numericUpDownDblClick.Value;
		}

		/// <summary>
		/// With the spin box at 40, the track bar moves to 40. If the box is checked, Y also
		/// becomes 40.
		/// </summary>
		private void numericUpDownX_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			// Setting the track bar fires trackBarX_ValueChanged, which writes back the same
			// value; NumericUpDown raises no event for an unchanged value, so the pair does not
			// loop.
			this.trackBarX.Value = (int) this.numericUpDownX.Value;
			if (this.checkBoxSameXY.Checked)
			{
				this.trackBarY.Value = this.trackBarX.Value;
				this.numericUpDownY.Value = this.trackBarX.Value;
			}
		}

		/// <summary>
		/// A change to Y never reaches X. While the box is checked, the Y controls are disabled, so
		/// only X drives both values.
		/// </summary>
		private void numericUpDownY_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			this.trackBarY.Value = (int) this.numericUpDownY.Value;
		}

		/// <summary>
		/// Uses the older Closing event, so returning with e.Cancel set keeps the dialog shown.
		/// </summary>
		private void ProfileSettingsForm_Closing(object sender, CancelEventArgs e)
		{
			// Only a close with DialogResult.Cancel asks; OK has already applied, so isDirty is
			// false by then. Answering Cancel in the message box keeps the form open with its
			// edits.
			if ((this.isDirty && (base.DialogResult == DialogResult.Cancel)) && (MessageBox.Show("Are you sure you want to close the settings form without saving changes?\n\tOK to close form and lose changes\n\tCancel to cancel closing the form", "Discard Changes ?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel))
			{
				e.Cancel = true;
			}
		}

		private void ProfileSettingsForm_Load(object sender, EventArgs e)
		{
			base.Icon = LogiGamerForm.GetIcon("Res.settings");
			RegistryKey key = Registry.CurrentUser;
			RegistryKey key2 = key.OpenSubKey(@"Software\Logitech\MouseWare\CurrentVersion\Control Center\Schemes\" + currentProfile + @"\Devices\" + currentDevice + @"\0001\Usability");
			// The registry value is written straight into the track bar, whose range is 10 to 100;
			// a value outside it throws here, and a missing value or unopenable key throws before
			// any control is set.
			this.numericUpDownX.Value = (decimal) (this.trackBarX.Value = int.Parse(key2.GetValue("MouseSpeedX").ToString()));
			// Y is loaded on its own, so X and Y can differ when the form opens.
			this.numericUpDownY.Value = (decimal) (this.trackBarY.Value = int.Parse(key2.GetValue("MouseSpeedY").ToString()));
			this.numericUpDownDblClick.Value = (decimal) (this.trackBarDblClick.Value = int.Parse(key2.GetValue("DoubleClickTime").ToString()));
			// On a DropDownList combo, setting Text selects the item whose text matches the stored
			// value.
			this.comboBoxAccel.Text = key2.GetValue("Acceleration").ToString();
			key2.Close();
			// Setting the controls above fires their ValueChanged handlers, which mark the form
			// dirty, so the flag is cleared only after all values are loaded.
			this.isDirty = false;
		}

		/// <summary>
		/// Setting the spin box fires its own handler, which writes the same number back. TrackBar
		/// raises no event when its value is unchanged, so the exchange stops there.
		/// </summary>
		private void trackBarDblClick_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			this.numericUpDownDblClick.Value = (decimal) this.trackBarDblClick.Value;
		}

		private void trackBarX_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			this.numericUpDownX.Value = (decimal) this.trackBarX.Value;
			if (this.checkBoxSameXY.Checked)
			{
				this.trackBarY.Value = this.trackBarX.Value;
				this.numericUpDownY.Value = this.trackBarX.Value;
			}
		}

		private void trackBarY_ValueChanged(object sender, EventArgs e)
		{
			this.isDirty = true;
			this.numericUpDownY.Value = (decimal) this.trackBarY.Value;
		}

		/// <summary>
		/// Both names go straight into the registry path that Load and apply open.
		/// </summary>
		public string currentDevice;
		public string currentProfile;
		private ComboBox comboBoxAccel;
		private CheckBox checkBoxSameXY;
		private IContainer components;
		/// <summary>
		/// Only the double-click test label uses this count.
		/// </summary>
		private int dblClickCount = 0;
		/// <summary>
		/// Set by every control change and cleared after a load or apply. Closing reads it to
		/// decide whether to ask before closing.
		/// </summary>
		private bool isDirty = false;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label labelDblClickTest;
		private NumericUpDown numericUpDownDblClick;
		private NumericUpDown numericUpDownX;
		private NumericUpDown numericUpDownY;
		public Options options;
		private TabControl tabControl1;
		private Button btnApply;
		private Button btnCancel;
		private Button btnDefaultAll;
		private Button btnDefaultThis;
		private Button btnOk;
		private TabPage tabPageSpeed;
		private TabPage tabPageTimings;
		private GroupBox groupBox1;
		private TrackBar trackBarX;
		private TrackBar trackBarY;
		private TrackBar trackBarDblClick;
		private ToolTip toolTip;
	}
}
