/*
 * Loads one device's settings from a SetPoint XML profile into a tabbed dialog, lets the user edit
 * them, and writes them back into the same file. Load fills the controls from fileName, looking up
 * the Device whose Model equals deviceModel, so the three-argument constructor must run first.
 * Paired sliders and up/down boxes copy values into each other, and every change handler sets
 * isDirty. apply reloads the file, changes only the edited nodes and attributes, saves it and
 * clears isDirty. The Closing handler reads isDirty to decide whether to ask before edits are
 * discarded.
 */
using System;
using System.Runtime.InteropServices ;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using System.Xml;
using LogiGamer.Properties;

namespace LogiGamer {
	/// <summary>
	/// Summary description for Profile Settings for SetPoint v4 .
	/// </summary>
    public class ProfileSettingsFormSP : System.Windows.Forms.Form {
        /// <summary>
        /// Path of the profile: Load reads it, and apply reads it again and then overwrites it.
        /// </summary>
        public string fileName;
        public int currentMouse;
        /// <summary>
        /// Matched against the Model attribute of a Device element; Load and apply place it inside
        /// double quotes in an XPath query.
        /// </summary>
        private string deviceModel;
        public Options options;
        /// <summary>
        /// Set by every change handler and cleared at the end of Load and after apply saves; only
        /// the Closing handler reads it.
        /// </summary>
        private bool isDirty;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TrackBar trackBarX;
        private System.Windows.Forms.TrackBar trackBarY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.CheckBox checkBoxSameXY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPageSpeed;
        private System.Windows.Forms.ComboBox comboBoxAccel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefaultAll;
        private System.Windows.Forms.Button btnDefaultThis;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TrackBar trackBarS;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBoxS;
        private System.Windows.Forms.TabPage tabPageMisc;
        private System.Windows.Forms.CheckBox checkBoxIcon;
        private System.Windows.Forms.CheckBox checkBoxSpecific;
        private System.Windows.Forms.TabPage tabPageGames;
        private System.Windows.Forms.GroupBox groupBoxAccel;
        private System.Windows.Forms.RadioButton radioAccelSP;
        private System.Windows.Forms.CheckBox checkBoxGameDetection;
        private System.Windows.Forms.CheckBox checkBoxGameApply;
        private System.Windows.Forms.GroupBox groupBoxGameSettings;
        private System.Windows.Forms.CheckBox checkBoxKeepAccel;
        private System.Windows.Forms.CheckBox checkBoxKeepSpeed;
        private System.Windows.Forms.CheckBox checkBoxKeepRL;
        private System.Windows.Forms.CheckBox checkBoxKeepOther;
        private System.Windows.Forms.RadioButton radioAccelOS;
        private System.Windows.Forms.CheckBox checkBoxKeepKeypress;
		private System.ComponentModel.IContainer components;
        [DllImport("user32.dll", EntryPoint = "FlashWindow")]
        static extern bool FlashWindow (IntPtr hWnd, bool bInvert);

		/// <summary>
		/// Builds the controls only; fileName, deviceModel and options stay null.
		/// </summary>
		public ProfileSettingsFormSP()	{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Load and apply read fileName and deviceModel; op is stored in options as given.
		/// </summary>
		public ProfileSettingsFormSP(string _fileName, string _deviceModel, ref Options op)	{
			options = op;
			fileName = _fileName;
			deviceModel = _deviceModel;
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components holds the ToolTip; it is disposed only on the explicit Dispose path, not
			// from a finalizer.
			if( disposing ) {
				if (components != null) {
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageSpeed = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBoxAccel = new System.Windows.Forms.ComboBox();
			this.checkBoxSameXY = new System.Windows.Forms.CheckBox();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBarX = new System.Windows.Forms.TrackBar();
			this.trackBarY = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBoxS = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarS = new System.Windows.Forms.TrackBar();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDownS = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPageMisc = new System.Windows.Forms.TabPage();
			this.checkBoxIcon = new System.Windows.Forms.CheckBox();
			this.checkBoxSpecific = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDefaultAll = new System.Windows.Forms.Button();
			this.btnDefaultThis = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tabPageGames = new System.Windows.Forms.TabPage();
			this.groupBoxAccel = new System.Windows.Forms.GroupBox();
			this.radioAccelSP = new System.Windows.Forms.RadioButton();
			this.radioAccelOS = new System.Windows.Forms.RadioButton();
			this.checkBoxGameDetection = new System.Windows.Forms.CheckBox();
			this.checkBoxGameApply = new System.Windows.Forms.CheckBox();
			this.groupBoxGameSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxKeepAccel = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepSpeed = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepRL = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepKeypress = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepOther = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.tabPageSpeed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
			this.groupBoxS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownS)).BeginInit();
			this.tabPageMisc.SuspendLayout();
			this.tabPageGames.SuspendLayout();
			this.groupBoxAccel.SuspendLayout();
			this.groupBoxGameSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageSpeed);
			this.tabControl1.Controls.Add(this.tabPageMisc);
			this.tabControl1.Controls.Add(this.tabPageGames);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(424, 328);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageSpeed
			// 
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
			this.tabPageSpeed.Controls.Add(this.groupBoxS);
			this.tabPageSpeed.Location = new System.Drawing.Point(4, 22);
			this.tabPageSpeed.Name = "tabPageSpeed";
			this.tabPageSpeed.Size = new System.Drawing.Size(416, 302);
			this.tabPageSpeed.TabIndex = 0;
			this.tabPageSpeed.Text = "Cursor Speed";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(368, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 23);
			this.label7.TabIndex = 1;
			this.label7.Text = "168";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxAccel
			// 
			this.comboBoxAccel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAccel.Items.AddRange(new object[] {
															   "None",
															   "Low",
															   "Medium",
															   "High"});
			this.comboBoxAccel.Location = new System.Drawing.Point(112, 136);
			this.comboBoxAccel.Name = "comboBoxAccel";
			this.comboBoxAccel.Size = new System.Drawing.Size(88, 21);
			this.comboBoxAccel.TabIndex = 4;
			this.toolTip.SetToolTip(this.comboBoxAccel, "Change the Mouse Acceleration");
			this.comboBoxAccel.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccel_SelectedIndexChanged);
			// 
			// checkBoxSameXY
			// 
			this.checkBoxSameXY.Location = new System.Drawing.Point(88, 96);
			this.checkBoxSameXY.Name = "checkBoxSameXY";
			this.checkBoxSameXY.Size = new System.Drawing.Size(264, 24);
			this.checkBoxSameXY.TabIndex = 3;
			this.checkBoxSameXY.Text = "&Same Horizontal && Vertical Values";
			this.toolTip.SetToolTip(this.checkBoxSameXY, "Make the horizontal & vertical values the same & lock vertical slider and up/down" +
				" textbox");
			this.checkBoxSameXY.CheckedChanged += new System.EventHandler(this.checkBoxSameXY_CheckedChanged);
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Increment = new decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
			this.numericUpDownX.Location = new System.Drawing.Point(144, 64);
			this.numericUpDownX.Maximum = new decimal(new int[] {
																	168,
																	0,
																	0,
																	0});
			this.numericUpDownX.Minimum = new decimal(new int[] {
																	9,
																	0,
																	0,
																	0});
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownX.TabIndex = 2;
			this.toolTip.SetToolTip(this.numericUpDownX, "Change the Horizontal (X) Mouse cursor speed");
			this.numericUpDownX.Value = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownX_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(72, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "&Horizontal";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label1, "Change the Horizontal (X) Mouse cursor speed");
			// 
			// trackBarX
			// 
			this.trackBarX.LargeChange = 10;
			this.trackBarX.Location = new System.Drawing.Point(128, 8);
			this.trackBarX.Maximum = 168;
			this.trackBarX.Minimum = 9;
			this.trackBarX.Name = "trackBarX";
			this.trackBarX.Size = new System.Drawing.Size(232, 45);
			this.trackBarX.SmallChange = 5;
			this.trackBarX.TabIndex = 0;
			this.trackBarX.TickFrequency = 10;
			this.trackBarX.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBarX, "Change the Horizontal (X) Mouse cursor speed");
			this.trackBarX.Value = 10;
			this.trackBarX.ValueChanged += new System.EventHandler(this.trackBarX_ValueChanged);
			// 
			// trackBarY
			// 
			this.trackBarY.LargeChange = 10;
			this.trackBarY.Location = new System.Drawing.Point(360, 32);
			this.trackBarY.Maximum = 168;
			this.trackBarY.Minimum = 9;
			this.trackBarY.Name = "trackBarY";
			this.trackBarY.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarY.Size = new System.Drawing.Size(45, 232);
			this.trackBarY.SmallChange = 5;
			this.trackBarY.TabIndex = 0;
			this.trackBarY.TickFrequency = 10;
			this.trackBarY.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBarY, "Change the Vertical (Y) Mouse cursor speed");
			this.trackBarY.Value = 10;
			this.trackBarY.ValueChanged += new System.EventHandler(this.trackBarY_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "&Vertical";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label2, "Change the Vertical (Y) Mouse cursor speed");
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Increment = new decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
			this.numericUpDownY.Location = new System.Drawing.Point(288, 64);
			this.numericUpDownY.Maximum = new decimal(new int[] {
																	168,
																	0,
																	0,
																	0});
			this.numericUpDownY.Minimum = new decimal(new int[] {
																	9,
																	0,
																	0,
																	0});
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownY.TabIndex = 2;
			this.toolTip.SetToolTip(this.numericUpDownY, "Change the Vertical (Y) Mouse cursor speed");
			this.numericUpDownY.Value = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.numericUpDownY.ValueChanged += new System.EventHandler(this.numericUpDownY_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 23);
			this.label3.TabIndex = 1;
			this.label3.Text = "&Acceleration:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label3, "Change the Mouse Acceleration");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(376, 264);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 23);
			this.label8.TabIndex = 1;
			this.label8.Text = "9";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(88, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 23);
			this.label9.TabIndex = 1;
			this.label9.Text = "9";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxS
			// 
			this.groupBoxS.Controls.Add(this.label4);
			this.groupBoxS.Controls.Add(this.trackBarS);
			this.groupBoxS.Controls.Add(this.label10);
			this.groupBoxS.Controls.Add(this.numericUpDownS);
			this.groupBoxS.Controls.Add(this.label5);
			this.groupBoxS.Location = new System.Drawing.Point(8, 176);
			this.groupBoxS.Name = "groupBoxS";
			this.groupBoxS.Size = new System.Drawing.Size(344, 120);
			this.groupBoxS.TabIndex = 5;
			this.groupBoxS.TabStop = false;
			this.groupBoxS.Text = "Side to Side Scrolling Speed";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 32);
			this.label4.TabIndex = 1;
			this.label4.Text = "175 (Slower)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// trackBarS
			// 
			this.trackBarS.LargeChange = 10;
			this.trackBarS.Location = new System.Drawing.Point(56, 64);
			this.trackBarS.Maximum = 175;
			this.trackBarS.Minimum = 25;
			this.trackBarS.Name = "trackBarS";
			this.trackBarS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.trackBarS.Size = new System.Drawing.Size(232, 45);
			this.trackBarS.SmallChange = 5;
			this.trackBarS.TabIndex = 0;
			this.trackBarS.TickFrequency = 10;
			this.trackBarS.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBarS, "Change the Side to Side Scrolling Speed");
			this.trackBarS.Value = 29;
			this.trackBarS.ValueChanged += new System.EventHandler(this.trackBarS_ValueChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(32, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(168, 24);
			this.label10.TabIndex = 1;
			this.label10.Text = "&(Delay, Smaller is Faster)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.label10, "Change the Side to Side Scrolling Speed");
			// 
			// numericUpDownS
			// 
			this.numericUpDownS.Increment = new decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
			this.numericUpDownS.Location = new System.Drawing.Point(216, 32);
			this.numericUpDownS.Maximum = new decimal(new int[] {
																	175,
																	0,
																	0,
																	0});
			this.numericUpDownS.Minimum = new decimal(new int[] {
																	25,
																	0,
																	0,
																	0});
			this.numericUpDownS.Name = "numericUpDownS";
			this.numericUpDownS.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownS.TabIndex = 2;
			this.toolTip.SetToolTip(this.numericUpDownS, "Change the Side to Side Scrolling Speed");
			this.numericUpDownS.Value = new decimal(new int[] {
																  25,
																  0,
																  0,
																  0});
			this.numericUpDownS.ValueChanged += new System.EventHandler(this.numericUpDownS_ValueChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(288, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 32);
			this.label5.TabIndex = 1;
			this.label5.Text = "25 (Faster)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPageMisc
			// 
			this.tabPageMisc.Controls.Add(this.checkBoxIcon);
			this.tabPageMisc.Controls.Add(this.checkBoxSpecific);
			this.tabPageMisc.Location = new System.Drawing.Point(4, 22);
			this.tabPageMisc.Name = "tabPageMisc";
			this.tabPageMisc.Size = new System.Drawing.Size(416, 302);
			this.tabPageMisc.TabIndex = 1;
			this.tabPageMisc.Text = "Misc.";
			// 
			// checkBoxIcon
			// 
			this.checkBoxIcon.Location = new System.Drawing.Point(8, 8);
			this.checkBoxIcon.Name = "checkBoxIcon";
			this.checkBoxIcon.Size = new System.Drawing.Size(400, 24);
			this.checkBoxIcon.TabIndex = 0;
			this.checkBoxIcon.Text = "Show SetPoint &Icon in System Tray (Notification Area)";
			// 
			// checkBoxSpecific
			// 
			this.checkBoxSpecific.Location = new System.Drawing.Point(8, 32);
			this.checkBoxSpecific.Name = "checkBoxSpecific";
			this.checkBoxSpecific.Size = new System.Drawing.Size(400, 24);
			this.checkBoxSpecific.TabIndex = 0;
			this.checkBoxSpecific.Text = "Enable &Application Specific Settings";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(352, 336);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.toolTip.SetToolTip(this.btnOk, "Click to Apply Changes (Restarts Driver) & Close this form");
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.toolTip.SetToolTip(this.btnCancel, "Close this form without saving changes");
			// 
			// btnDefaultAll
			// 
			this.btnDefaultAll.Enabled = false;
			this.btnDefaultAll.Location = new System.Drawing.Point(8, 336);
			this.btnDefaultAll.Name = "btnDefaultAll";
			this.btnDefaultAll.TabIndex = 3;
			this.btnDefaultAll.Text = "&Default All";
			this.toolTip.SetToolTip(this.btnDefaultAll, "Set all the values to Default for All Tab Pages");
			this.btnDefaultAll.Visible = false;
			// 
			// btnDefaultThis
			// 
			this.btnDefaultThis.Enabled = false;
			this.btnDefaultThis.Location = new System.Drawing.Point(88, 336);
			this.btnDefaultThis.Name = "btnDefaultThis";
			this.btnDefaultThis.TabIndex = 3;
			this.btnDefaultThis.Text = "&Default This";
			this.toolTip.SetToolTip(this.btnDefaultThis, "Set the Default values for this Tabe Page Only");
			this.btnDefaultThis.Visible = false;
			this.btnDefaultThis.Click += new System.EventHandler(this.btnDefaultThis_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(280, 336);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(64, 23);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "&Apply";
			this.toolTip.SetToolTip(this.btnApply, "Click to Apply Changes (Restarts Driver)");
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabPageGames
			// 
			this.tabPageGames.Controls.Add(this.groupBoxGameSettings);
			this.tabPageGames.Controls.Add(this.groupBoxAccel);
			this.tabPageGames.Controls.Add(this.checkBoxGameDetection);
			this.tabPageGames.Controls.Add(this.checkBoxGameApply);
			this.tabPageGames.Location = new System.Drawing.Point(4, 22);
			this.tabPageGames.Name = "tabPageGames";
			this.tabPageGames.Size = new System.Drawing.Size(416, 302);
			this.tabPageGames.TabIndex = 2;
			this.tabPageGames.Text = "Games";
			// 
			// groupBoxAccel
			// 
			this.groupBoxAccel.Controls.Add(this.radioAccelSP);
			this.groupBoxAccel.Controls.Add(this.radioAccelOS);
			this.groupBoxAccel.Location = new System.Drawing.Point(8, 32);
			this.groupBoxAccel.Name = "groupBoxAccel";
			this.groupBoxAccel.Size = new System.Drawing.Size(400, 48);
			this.groupBoxAccel.TabIndex = 7;
			this.groupBoxAccel.TabStop = false;
			this.groupBoxAccel.Text = "Speed and Acceleration implementation";
			// 
			// radioAccelSP
			// 
			this.radioAccelSP.Checked = true;
			this.radioAccelSP.Location = new System.Drawing.Point(8, 16);
			this.radioAccelSP.Name = "radioAccelSP";
			this.radioAccelSP.Size = new System.Drawing.Size(184, 24);
			this.radioAccelSP.TabIndex = 0;
			this.radioAccelSP.TabStop = true;
			this.radioAccelSP.Text = "&SetPoint";
			this.radioAccelSP.CheckedChanged += new System.EventHandler(this.radioAccelSP_CheckedChanged);
			// 
			// radioAccelOS
			// 
			this.radioAccelOS.Location = new System.Drawing.Point(200, 16);
			this.radioAccelOS.Name = "radioAccelOS";
			this.radioAccelOS.Size = new System.Drawing.Size(192, 24);
			this.radioAccelOS.TabIndex = 0;
			this.radioAccelOS.Text = "&Operating System";
			this.radioAccelOS.CheckedChanged += new System.EventHandler(this.radioAccelOS_CheckedChanged);
			// 
			// checkBoxGameDetection
			// 
			this.checkBoxGameDetection.Location = new System.Drawing.Point(8, 8);
			this.checkBoxGameDetection.Name = "checkBoxGameDetection";
			this.checkBoxGameDetection.Size = new System.Drawing.Size(400, 24);
			this.checkBoxGameDetection.TabIndex = 6;
			this.checkBoxGameDetection.Text = "Game &Detection Enabled";
			this.checkBoxGameDetection.CheckedChanged += new System.EventHandler(this.checkBoxGameDetection_CheckedChanged);
			// 
			// checkBoxGameApply
			// 
			this.checkBoxGameApply.Enabled = false;
			this.checkBoxGameApply.Location = new System.Drawing.Point(8, 88);
			this.checkBoxGameApply.Name = "checkBoxGameApply";
			this.checkBoxGameApply.Size = new System.Drawing.Size(400, 24);
			this.checkBoxGameApply.TabIndex = 6;
			this.checkBoxGameApply.Text = "A&pply Game Settings when a Game is Detected";
			this.checkBoxGameApply.CheckedChanged += new System.EventHandler(this.checkBoxGameApply_CheckedChanged);
			// 
			// groupBoxGameSettings
			// 
			this.groupBoxGameSettings.Controls.Add(this.checkBoxKeepAccel);
			this.groupBoxGameSettings.Controls.Add(this.checkBoxKeepSpeed);
			this.groupBoxGameSettings.Controls.Add(this.checkBoxKeepRL);
			this.groupBoxGameSettings.Controls.Add(this.checkBoxKeepKeypress);
			this.groupBoxGameSettings.Controls.Add(this.checkBoxKeepOther);
			this.groupBoxGameSettings.Enabled = false;
			this.groupBoxGameSettings.Location = new System.Drawing.Point(8, 112);
			this.groupBoxGameSettings.Name = "groupBoxGameSettings";
			this.groupBoxGameSettings.Size = new System.Drawing.Size(400, 184);
			this.groupBoxGameSettings.TabIndex = 8;
			this.groupBoxGameSettings.TabStop = false;
			this.groupBoxGameSettings.Text = "Game Mode Settings";
			// 
			// checkBoxKeepAccel
			// 
			this.checkBoxKeepAccel.Location = new System.Drawing.Point(8, 24);
			this.checkBoxKeepAccel.Name = "checkBoxKeepAccel";
			this.checkBoxKeepAccel.Size = new System.Drawing.Size(384, 24);
			this.checkBoxKeepAccel.TabIndex = 6;
			this.checkBoxKeepAccel.Text = "Keep Mouse &Acceleration";
			// 
			// checkBoxKeepSpeed
			// 
			this.checkBoxKeepSpeed.Location = new System.Drawing.Point(8, 56);
			this.checkBoxKeepSpeed.Name = "checkBoxKeepSpeed";
			this.checkBoxKeepSpeed.Size = new System.Drawing.Size(384, 24);
			this.checkBoxKeepSpeed.TabIndex = 6;
			this.checkBoxKeepSpeed.Text = "Keep Mouse &Speed";
			// 
			// checkBoxKeepRL
			// 
			this.checkBoxKeepRL.Location = new System.Drawing.Point(8, 88);
			this.checkBoxKeepRL.Name = "checkBoxKeepRL";
			this.checkBoxKeepRL.Size = new System.Drawing.Size(384, 24);
			this.checkBoxKeepRL.TabIndex = 6;
			this.checkBoxKeepRL.Text = "Keep &Right/Left Hand button assignments";
			// 
			// checkBoxKeepKeypress
			// 
			this.checkBoxKeepKeypress.Location = new System.Drawing.Point(8, 120);
			this.checkBoxKeepKeypress.Name = "checkBoxKeepKeypress";
			this.checkBoxKeepKeypress.Size = new System.Drawing.Size(384, 24);
			this.checkBoxKeepKeypress.TabIndex = 6;
			this.checkBoxKeepKeypress.Text = "Keep &Keypress button assignments";
			// 
			// checkBoxKeepOther
			// 
			this.checkBoxKeepOther.Location = new System.Drawing.Point(8, 152);
			this.checkBoxKeepOther.Name = "checkBoxKeepOther";
			this.checkBoxKeepOther.Size = new System.Drawing.Size(384, 24);
			this.checkBoxKeepOther.TabIndex = 6;
			this.checkBoxKeepOther.Text = "Keep O&ther button assignments (Double-Click,AutoScroll...)";
			// 
			// ProfileSettingsFormSP
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(426, 368);
			this.Controls.Add(this.btnDefaultAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnDefaultThis);
			this.Controls.Add(this.btnApply);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ProfileSettingsFormSP";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Profile Settings";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProfileSettingsFormSP_Closing);
			this.Load += new System.EventHandler(this.ProfileSettingsFormSP_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageSpeed.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			this.groupBoxS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownS)).EndInit();
			this.tabPageMisc.ResumeLayout(false);
			this.tabPageGames.ResumeLayout(false);
			this.groupBoxAccel.ResumeLayout(false);
			this.groupBoxGameSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Each slider and its up/down box set each other. The loop stops because ValueChanged is
        /// raised only when the new value differs from the old one. Both controls use the same 9 to
        /// 168 range, so the copy always stays in range.
        /// </summary>
        private void trackBarX_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // Assigning the box raises numericUpDownX_ValueChanged, which writes the same number
            // back to this slider, so no second event follows.
            numericUpDownX.Value = trackBarX.Value;
            // While SameXY is checked, vertical follows horizontal. Changing X to 120 sets both Y
            // controls to 120.
            if (checkBoxSameXY.Checked) {
                // With SameXY checked, moving X to 120 runs this copy once here and again in
                // numericUpDownX_ValueChanged; the second copy writes equal values and raises
                // nothing.
                trackBarY.Value = trackBarX.Value;
                numericUpDownY.Value = trackBarX.Value;
            }
        }

		/// <summary>
		/// Y changes never flow back to X. With SameXY checked, the Y controls are disabled, so
		/// only X drives both.
		/// </summary>
		private void trackBarY_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // The box's handler writes the same value back to trackBarY, so the pair settles after
            // one round.
            numericUpDownY.Value = trackBarY.Value;
		}

		private void numericUpDownX_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // The cast is exact because Increment is 10 and the box holds whole numbers from 9 to
            // 168.
            trackBarX.Value = (int)numericUpDownX.Value;
            // The same rule as in the slider handler, so Y follows X whichever X control the user
            // moves.
            if (checkBoxSameXY.Checked) {
                trackBarY.Value = trackBarX.Value;
                numericUpDownY.Value = trackBarX.Value;
            }
		}

		private void numericUpDownY_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            trackBarY.Value = (int)numericUpDownY.Value;
		}

		/// <summary>
		/// The designer never checks this box and Load does not set it, so it starts unchecked each
		/// time the form opens.
		/// </summary>
		private void checkBoxSameXY_CheckedChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // Y is copied from X right away, so checking the box makes both values equal. It does
            // not wait for the next change to X.
            if (checkBoxSameXY.Checked) {
                // The Y controls are disabled so the user cannot pull Y away from X while the lock
                // is on.
                trackBarY.Enabled = false;
                numericUpDownY.Enabled = false;
                trackBarY.Value = trackBarX.Value;
                numericUpDownY.Value = trackBarX.Value;
            } else {
                // Unchecking keeps the copied Y value until the user changes Y.
                trackBarY.Enabled = true;
                numericUpDownY.Enabled = true;
            }
		}

		/// <summary>
		/// Fills the controls from the profile file for deviceModel. Setting the controls fires the
		/// change handlers, which mark the form dirty. For that reason isDirty is cleared only at
		/// the very end.
		/// </summary>
		private void ProfileSettingsFormSP_Load(object sender, System.EventArgs e) {
            // Runs before the file is read, so the icon is set even if loading then throws.
            Icon = Resources.settings1;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the profile are not fetched.
            doc.XmlResolver = null;

            // A missing or malformed file throws here, before any control is filled.
            doc.Load(fileName);
            // "//" searches the whole document and returns the first matching UserOption.
            XmlNode optionNode = doc.SelectSingleNode("//UserOption[@Name=\"ShowTrayIcon\"]");
            if (optionNode != null) {
                // Only the text "1" counts as on. A missing option reads as off.
                checkBoxIcon.Checked = (optionNode.InnerText == "1");
            } else {
                checkBoxIcon.Checked = false;
            }

            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"ApplicationSpecificSettings\"]");
            if (optionNode != null) {
                checkBoxSpecific.Checked = (optionNode.InnerText == "1");
            } else {
                checkBoxSpecific.Checked = false;
            }
            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"GameModeEnabledSetting\"]");
            if (optionNode != null) {
                // Detection is set before GameApply is loaded, so GameApply's handler sees the
                // Enabled state this value produces.
                checkBoxGameDetection.Checked = (optionNode.InnerText == "1");
            } else {
                checkBoxGameDetection.Checked = false;
            }

            // Only "0" selects Operating System. Checking radioAccelOS unchecks radioAccelSP
            // because they share a group box. Any other value keeps SetPoint, which the designer
            // checks by default.
            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"GameModeSpeedUseSetpoint\"]");
            if (optionNode != null) {
                radioAccelOS.Checked = (optionNode.InnerText == "0");
            } else {
                // Checking a radio that is already checked raises no event, so KeepAccel and
                // KeepSpeed keep their designer state, which is enabled.
                radioAccelSP.Checked = true;
            }
            
            // If no Device has this model, deviceNode is null and the next line throws.
            XmlElement deviceNode = (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");
            // Only the first Param element of the device holds the speed, acceleration and game
            // attributes.
            XmlElement paramNode = (XmlElement)deviceNode.GetElementsByTagName("Param")[0];

            // Chained assignment: the parsed value goes to the slider first, then to the up/down
            // box. A value outside 9 to 168 throws.
            numericUpDownX.Value = trackBarX.Value = Int32.Parse(paramNode.GetAttribute("SpeedX"));
            // SameXY is unchecked during Load, so loading X does not overwrite Y. An empty or
            // non-numeric attribute makes Int32.Parse throw.
            numericUpDownY.Value = trackBarY.Value = Int32.Parse(paramNode.GetAttribute("SpeedY"));
            // A missing attribute reads as "" rather than "0", so absent game flags load as
            // checked.
            checkBoxGameApply.Checked = (paramNode.GetAttribute("GameParticipate") != "0");
            checkBoxKeepAccel.Checked = (paramNode.GetAttribute("GameModeKeepAcceleration") != "0");
            checkBoxKeepSpeed.Checked = (paramNode.GetAttribute("GameModeKeepSpeed") != "0");
            checkBoxKeepRL.Checked = (paramNode.GetAttribute("GameModeKeepRightLeft") != "0");
            checkBoxKeepKeypress.Checked = (paramNode.GetAttribute("GameModeKeepKeypress") != "0");
            checkBoxKeepOther.Checked = (paramNode.GetAttribute("GameModeKeepOther") != "0");

            // The index maps to None, Low, Medium and High, so it must be 0 to 3. An empty
            // attribute selects Low.
            if (paramNode.GetAttribute("ACCELERATION") != "") {
                // A number outside 0 to 3 throws. Selecting an index raises
                // comboBoxAccel_SelectedIndexChanged, one of the dirty marks cleared at the end.
                comboBoxAccel.SelectedIndex = Int32.Parse(paramNode.GetAttribute("ACCELERATION"));
            } else {
                comboBoxAccel.SelectedIndex = 1;
            }

            // ".//" limits the search to descendants of this device's element.
            paramNode = (XmlElement)deviceNode.SelectSingleNode(".//Handler[@Class=\"HorizontalScroll\"]");
            if (paramNode != null) {
                XmlElement dez = (XmlElement)paramNode.GetElementsByTagName("Param")[0];
                // The delay comes from the first Param inside the HorizontalScroll handler. apply
                // writes to the Params that carry a Right attribute. A value outside 25 to 175
                // throws.
                numericUpDownS.Value = trackBarS.Value = Int32.Parse(dez.GetAttribute("ElapseTime"));
            } else {
                // A disabled scroll group also tells apply() to skip writing ElapseTime.
                groupBoxS.Enabled = false;
            }
            // Clears the dirty flag set by the handlers while loading, so closing at once does not
            // prompt.
            isDirty = false;
        }

        /// <summary>
        /// Reloads the file instead of reusing the copy from Load. Only the listed nodes and
        /// attributes change, and everything else in the profile is written back as it was read. A
        /// UserOption that is missing is not created.
        /// </summary>
        private void apply() {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            XmlNode optionNode = doc.SelectSingleNode("//UserOption[@Name=\"ShowTrayIcon\"]");
            if (optionNode != null) {
                // Written as "1" or "0", which is the only value Load treats as on.
                optionNode.InnerText = (checkBoxIcon.Checked) ? "1" : "0";
            }

            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"ApplicationSpecificSettings\"]");
            if (optionNode != null) {
                optionNode.InnerText = (checkBoxSpecific.Checked) ? "1" : "0";
            }

            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"GameModeEnabledSetting\"]");
            if (optionNode != null) {
                optionNode.InnerText = (checkBoxGameDetection.Checked) ? "1" : "0";
            }
            optionNode = doc.SelectSingleNode("//UserOption[@Name=\"GameModeSpeedUseSetpoint\"]");
            if (optionNode != null) {
                // This reverses the read in Load: SetPoint is stored as "1" and Operating System
                // as "0".
                optionNode.InnerText = (radioAccelSP.Checked) ? "1" : "0";
            }

            // The same lookup as in Load, against the freshly loaded document; an unknown model
            // makes the next line throw.
            XmlElement deviceNode = (XmlElement)
                doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");
            XmlElement paramNode = (XmlElement)
                deviceNode.GetElementsByTagName("Param")[0];
            // Whole decimals format without a fraction, so 120 is written as "120".
            paramNode.SetAttribute("SpeedX", numericUpDownX.Value.ToString());
            paramNode.SetAttribute("SpeedY", numericUpDownY.Value.ToString());
            // A SelectedIndex of -1 would be written if nothing were selected. Load always selects
            // an index.
            paramNode.SetAttribute("ACCELERATION", comboBoxAccel.SelectedIndex.ToString());
            // Load treats a missing flag as on, so a profile without GameParticipate is written
            // with GameParticipate="1" unless the user unchecks the box.
            paramNode.SetAttribute("GameParticipate", (checkBoxGameApply.Checked) ? "1" : "0");
            paramNode.SetAttribute("GameModeKeepAcceleration", (checkBoxKeepAccel.Checked) ? "1" : "0");
            paramNode.SetAttribute("GameModeKeepSpeed", (checkBoxKeepSpeed.Checked) ? "1" : "0");
            paramNode.SetAttribute("GameModeKeepRightLeft", (checkBoxKeepRL.Checked) ? "1" : "0");
            paramNode.SetAttribute("GameModeKeepKeypress", (checkBoxKeepKeypress.Checked) ? "1" : "0");
            paramNode.SetAttribute("GameModeKeepOther", (checkBoxKeepOther.Checked) ? "1" : "0");
            // The right and left side-scroll Params of this device get the same delay, since the
            // form edits only one value; a side the device lacks is skipped.
            if (groupBoxS.Enabled) {
                // groupBoxS is disabled only when Load found no HorizontalScroll handler, so a
                // device without one gets no ElapseTime written.
                paramNode = (XmlElement)deviceNode.SelectSingleNode(".//Param[@Right=\"1\"]");
                if (paramNode != null)
                    paramNode.SetAttribute("ElapseTime", numericUpDownS.Value.ToString());
                paramNode = (XmlElement)deviceNode.SelectSingleNode(".//Param[@Right=\"0\"]");
                if (paramNode != null)
                    paramNode.SetAttribute("ElapseTime", numericUpDownS.Value.ToString());
            }

            // Overwrites the file at fileName with the edited document.
            doc.Save(fileName);
            // Only informs the user; nothing here restarts the driver.
            MessageBox.Show("Mouse Driver must be restarted for changes to take effect.", "Restart Mouse Driver", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Cleared only after the save and the message succeed. If either throws, the form
            // stays dirty.
            isDirty = false;
        }

        /// <summary>
        /// The form stays open after applying; because isDirty is now false, Cancel closes without
        /// a prompt unless more edits follow.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e) {
            apply();
        }

        /// <summary>
        /// btnOk has DialogResult OK. The form closes after this handler runs, and the closing
        /// prompt is skipped.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e) {
            // The dialog result is OK, so the Closing handler does not prompt whatever isDirty
            // holds.
            apply();
		}

        private void comboBoxAccel_SelectedIndexChanged(object sender, System.EventArgs e) {
            // A change of acceleration is only marked here; it reaches the file through apply.
            isDirty = true;
        }

        /// <summary>
        /// Asks only when there are unsaved edits and the form is closing as Cancel. The Cancel
        /// button and the title-bar close both produce Cancel. Answering Cancel in the box keeps
        /// the form open.
        /// </summary>
        private void ProfileSettingsFormSP_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The check needs both conditions: closing after OK, or after a cancel with no edits,
            // goes ahead without a question.
            if (isDirty && DialogResult == DialogResult.Cancel) {
                if (MessageBox.Show("Are you sure you want to close the settings form without saving changes?\n" +
                    "\tOK to close form and lose changes\n\tCancel to cancel closing the form",
                    "Discard Changes ?",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    // Setting Cancel on the event arguments stops the close and keeps the unsaved
                    // edits in the controls.
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// The slider is RightToLeft, so larger delays, which scroll slower, sit on the left beside
        /// the "175 (Slower)" label. The range is 25 to 175.
        /// </summary>
        private void trackBarS_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // The box's handler writes the same value back, so the pair settles after one round,
            // as with X and Y.
            numericUpDownS.Value = trackBarS.Value;
        }

        private void numericUpDownS_ValueChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // The cast is exact because both controls hold whole numbers from 25 to 175.
            trackBarS.Value = (int)numericUpDownS.Value;
        }

        private void btnDefaultThis_Click(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Apply Game Settings is usable only while detection is on. The settings group is usable
        /// only when both boxes allow it.
        /// </summary>
        private void checkBoxGameDetection_CheckedChanged(object sender, System.EventArgs e) {
            // Turning detection off also disables GameApply, which then disables the settings
            // group through the check below.
            isDirty = true;
            checkBoxGameApply.Enabled = checkBoxGameDetection.Checked;
            // Detection on and Apply checked enables the group. Detection off leaves Apply checked
            // but disabled, so the group is disabled.
            groupBoxGameSettings.Enabled = checkBoxGameApply.Checked && checkBoxGameApply.Enabled;
            // Keeping acceleration and speed applies only to the SetPoint implementation, so these
            // boxes follow radioAccelSP.
            checkBoxKeepAccel.Enabled = radioAccelSP.Checked;
            // These boxes sit inside the settings group, so a disabled group disables them
            // whatever is set here.
            checkBoxKeepSpeed.Enabled = radioAccelSP.Checked;
        }

        private void checkBoxGameApply_CheckedChanged(object sender, System.EventArgs e) {
            isDirty = true;
            // The same rule as in the detection handler, so either box can change the group's
            // state.
            groupBoxGameSettings.Enabled = checkBoxGameApply.Checked && checkBoxGameApply.Enabled;
            checkBoxKeepAccel.Enabled = radioAccelSP.Checked;
            checkBoxKeepSpeed.Enabled = radioAccelSP.Checked;
        }

        private void radioAccelOS_CheckedChanged(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Fires for both check and uncheck. Because of that, the Operating System radio needs no
        /// handler of its own.
        /// </summary>
        private void radioAccelSP_CheckedChanged(object sender, System.EventArgs e) {
            // During Load, checking radioAccelOS unchecks this radio and runs this handler, which
            // marks the form dirty before Load clears the flag.
            isDirty = true;
            checkBoxKeepAccel.Enabled = radioAccelSP.Checked;
            checkBoxKeepSpeed.Enabled = radioAccelSP.Checked;
        }
	}
}
