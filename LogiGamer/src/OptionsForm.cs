/*
 * Edits a shared Options object through a tabbed dialog and, for MouseWare game settings, writes
 * registry values and restarts the driver. Misc and Printing handlers write into options as soon
 * as the user acts, while General, Advanced, Shortcut and Misc 2 controls are copied into options
 * only in btnOk_Click. Any change on the Games tab sets isDirty, which btnOk_Click uses to decide
 * whether to write the Gaming, Technical and machine-wide keys and call
 * LogiGamerForm.restartDriver. Defaults resets one tab from a fresh Options instance, and
 * btnDefaultsAll_Click runs it for every tab. The Closing handler runs after btnOk_Click and can
 * still replace the shortcut folder or keep the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace LogiGamer
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// Read in three places: btnOk_Click, checkGameDetect_CheckedChanged and the Games branch
	    /// of Defaults. All three use a strict greater-than test, so 9.8 passes and 9.75 does not.
	    /// </summary>
	    const float minGamingVer = 9.75f;                   // gaming options control start version
		/// <summary>
		/// Public so the caller can read the settings after the dialog closes. Some handlers change
		/// it immediately, so it can differ from the stored settings even before OK is pressed.
		/// </summary>
		public Options options;								// our options persist here after form load
		/// <summary>
		/// Only compared against minGamingVer. It gates the gaming checkboxes' enable state, their
		/// defaults and the Gaming and OptimizeTracking registry writes.
		/// </summary>
		float mousewareVersion;
		/// <summary>
		/// Set to true by the Games tab handlers and by Defaults for the Games tab. The constructor
		/// is the only place it is set back to false, so once set it stays true for the life of the
		/// form.
		/// </summary>
		bool isDirty;
		Rectangle sampleRect;
		/// <summary>
		/// Outline that highlightButton fills on the sample mouse image. It must hold a path before
		/// highlightButton first runs, because FillPath needs a non-null path.
		/// </summary>
		GraphicsPath btnPath;
		private ColorDialog colorDialog1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnColor;
		private PictureBox mousePictureBox;
		private System.Windows.Forms.TabControl tabControlOptions;
		private System.Windows.Forms.TabPage tabPageMisc;
		private System.Windows.Forms.CheckBox checkBoxBeepDriver;
		private System.Windows.Forms.CheckBox checkBoxBeepAppStart;
		private System.Windows.Forms.CheckBox checkBoxApplyDefault;
		private System.Windows.Forms.CheckBox checkBoxBeepAppStopped;
		private System.Windows.Forms.Label labelMonitorValue;
		private System.Windows.Forms.TrackBar trackBarPriorityMonitor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownSleepTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
        private HelpProvider helpProvider1;
        private CheckBox checkHand;
        private CheckBox checkAccel;
        private CheckBox checkSpeed;
        private CheckBox checkKeypress;
        private CheckBox checkOrient;
        private CheckBox checkOther;
        private CheckBox checkGameDetect;
        private RadioButton radioSpeed;
        private RadioButton radioPrecision;
        private Button btnDefaults;
        private GroupBox groupGameSettings;
        private GroupBox groupTracking;
        private Label labelStatus;
        private TabPage tabPageGames;
        private GroupBox groupBox1;
        private Label label7;
        private ComboBox comboPattern;
        private Button btnDefaultsAll;
        private Label labelMouse;
        private Label label1;
        private ComboBox comboDashStyle;
        private CheckBox checkBoxAutoFirst;
        private TabPage tabPagePrinting;
        private Label label8;
        private Label label9;
        private Label labelTitleFont;
        private Button btnTitleFont;
        private Button btnButtonFont;
        private Label labelButtonFont;
        private GroupBox groupBoxFonts;
        private GroupBox groupMousePicture;
        private RadioButton radioColor;
        private RadioButton radioBW;
        private PictureBox pictureBoxMouseImage;
        private CheckBox checkPrintNumbers;
        private CheckBox checkPrintAntiAlias;
        private TabPage tabPageShortcut;
        private Label label12;
        private Button btnDesktop;
        private Button btnBrowse;
        private TextBox textBoxShortcutPath;
        private GroupBox groupBox2;
        private TextBox textBoxSuffix;
        private TextBox textBoxPrefix;
        private Label label14;
        private Label label13;
        private CheckBox checkShortcutIcon;
        private TabPage tabPageGeneral;
        private TabPage tabPageAdvanced;
        private TabPage tabPageMisc2;
        private CheckBox checkMinSystray;
        private Label label15;
        private ComboBox comboNewVerCheck;
        private CheckBox checkToolBar;
        private CheckBox checkButtonsRight;
        private CheckBox checkToolBarLabels;
        private TextBox labelSoundDriver;
        private TextBox labelSoundAutoStart;
        private TextBox labelSoundAutoStop;
        private Button btnBrowseSoundAutoStart;
        private Button btnBrowseSoundAutoStop;
        private Button btnBrowseSoundDriver;
        private CheckBox checkDefaultLock;
        private Label labelPrint;
        private Label labelMisc;
        private Button btnPlayDriver;
        private Button btnPlayStop;
        private Button btnPlayStart;
        private NumericUpDown upDownOpacity;
        private Label label10;
		private System.ComponentModel.IContainer components;
		
		public OptionsForm()
		{
			InitializeComponent();
			// isDirty is read only in btnOk_Click to decide on registry writes and the driver
			// restart.
			isDirty=false;							//form not dirty yet (Read dirty on OK) 
			options = new Options();				// setup our options persister

			// One icon image is loaded once and shared by all four info labels.
			labelStatus.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.info.ico"));
			labelMouse.Image = labelStatus.Image;
			labelPrint.Image = labelStatus.Image;
			labelMisc.Image = labelStatus.Image;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components registered in the components container, such as toolTip1, are
			// disposed here. base.Dispose disposes the controls through the Controls tree.
			if( disposing )
			{
				if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsForm));
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.mousePictureBox = new System.Windows.Forms.PictureBox();
            this.labelMouse = new System.Windows.Forms.Label();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowseSoundAutoStart = new System.Windows.Forms.Button();
            this.checkBoxBeepAppStopped = new System.Windows.Forms.CheckBox();
            this.checkBoxBeepAppStart = new System.Windows.Forms.CheckBox();
            this.checkBoxBeepDriver = new System.Windows.Forms.CheckBox();
            this.labelSoundAutoStart = new System.Windows.Forms.TextBox();
            this.labelSoundAutoStop = new System.Windows.Forms.TextBox();
            this.btnBrowseSoundAutoStop = new System.Windows.Forms.Button();
            this.labelSoundDriver = new System.Windows.Forms.TextBox();
            this.btnBrowseSoundDriver = new System.Windows.Forms.Button();
            this.btnPlayDriver = new System.Windows.Forms.Button();
            this.btnPlayStop = new System.Windows.Forms.Button();
            this.btnPlayStart = new System.Windows.Forms.Button();
            this.checkBoxApplyDefault = new System.Windows.Forms.CheckBox();
            this.tabPageMisc = new System.Windows.Forms.TabPage();
            this.upDownOpacity = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.comboPattern = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboDashStyle = new System.Windows.Forms.ComboBox();
            this.labelPrint = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPagePrinting = new System.Windows.Forms.TabPage();
            this.labelMisc = new System.Windows.Forms.Label();
            this.checkPrintNumbers = new System.Windows.Forms.CheckBox();
            this.groupMousePicture = new System.Windows.Forms.GroupBox();
            this.pictureBoxMouseImage = new System.Windows.Forms.PictureBox();
            this.radioColor = new System.Windows.Forms.RadioButton();
            this.radioBW = new System.Windows.Forms.RadioButton();
            this.groupBoxFonts = new System.Windows.Forms.GroupBox();
            this.btnTitleFont = new System.Windows.Forms.Button();
            this.labelTitleFont = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnButtonFont = new System.Windows.Forms.Button();
            this.labelButtonFont = new System.Windows.Forms.Label();
            this.checkPrintAntiAlias = new System.Windows.Forms.CheckBox();
            this.tabPageShortcut = new System.Windows.Forms.TabPage();
            this.checkShortcutIcon = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxSuffix = new System.Windows.Forms.TextBox();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnDesktop = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxShortcutPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.checkBoxAutoFirst = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownSleepTime = new System.Windows.Forms.NumericUpDown();
            this.trackBarPriorityMonitor = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.labelMonitorValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageGames = new System.Windows.Forms.TabPage();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupTracking = new System.Windows.Forms.GroupBox();
            this.radioSpeed = new System.Windows.Forms.RadioButton();
            this.radioPrecision = new System.Windows.Forms.RadioButton();
            this.groupGameSettings = new System.Windows.Forms.GroupBox();
            this.checkSpeed = new System.Windows.Forms.CheckBox();
            this.checkAccel = new System.Windows.Forms.CheckBox();
            this.checkHand = new System.Windows.Forms.CheckBox();
            this.checkKeypress = new System.Windows.Forms.CheckBox();
            this.checkOrient = new System.Windows.Forms.CheckBox();
            this.checkOther = new System.Windows.Forms.CheckBox();
            this.checkGameDetect = new System.Windows.Forms.CheckBox();
            this.tabPageMisc2 = new System.Windows.Forms.TabPage();
            this.checkMinSystray = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboNewVerCheck = new System.Windows.Forms.ComboBox();
            this.checkToolBar = new System.Windows.Forms.CheckBox();
            this.checkButtonsRight = new System.Windows.Forms.CheckBox();
            this.checkToolBarLabels = new System.Windows.Forms.CheckBox();
            this.checkDefaultLock = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDefaults = new System.Windows.Forms.Button();
            this.btnDefaultsAll = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownOpacity)).BeginInit();
            this.tabPagePrinting.SuspendLayout();
            this.groupMousePicture.SuspendLayout();
            this.groupBoxFonts.SuspendLayout();
            this.tabPageShortcut.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPriorityMonitor)).BeginInit();
            this.tabPageGames.SuspendLayout();
            this.groupTracking.SuspendLayout();
            this.groupGameSettings.SuspendLayout();
            this.tabPageMisc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(296, 272);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&Ok";
            this.toolTip1.SetToolTip(this.btnOk, "Accept & Save Changes");
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(208, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel Changes");
            // 
            // btnColor
            // 
            this.helpProvider1.SetHelpKeyword(this.btnColor, "Options.htm#color");
            this.helpProvider1.SetHelpNavigator(this.btnColor, System.Windows.Forms.HelpNavigator.Topic);
            this.btnColor.Location = new System.Drawing.Point(192, 16);
            this.btnColor.Name = "btnColor";
            this.helpProvider1.SetShowHelp(this.btnColor, true);
            this.btnColor.Size = new System.Drawing.Size(128, 24);
            this.btnColor.TabIndex = 1;
            this.btnColor.Text = "&Pick Highlight Color...";
            this.toolTip1.SetToolTip(this.btnColor, "Change the Highlight (Hover) color for the mouse image buttons in the main form");
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // mousePictureBox
            // 
            this.mousePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mousePictureBox.Image")));
            this.mousePictureBox.Location = new System.Drawing.Point(8, 8);
            this.mousePictureBox.Name = "mousePictureBox";
            this.mousePictureBox.Size = new System.Drawing.Size(80, 68);
            this.mousePictureBox.TabIndex = 5;
            this.mousePictureBox.TabStop = false;
            this.mousePictureBox.MouseEnter += new System.EventHandler(this.mousePictureBox_MouseEnter);
            this.mousePictureBox.MouseLeave += new System.EventHandler(this.mousePictureBox_MouseLeave);
            // 
            // labelMouse
            // 
            this.labelMouse.BackColor = System.Drawing.SystemColors.Info;
            this.labelMouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMouse.ForeColor = System.Drawing.SystemColors.InfoText;
            this.labelMouse.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelMouse.Location = new System.Drawing.Point(8, 112);
            this.labelMouse.Name = "labelMouse";
            this.labelMouse.Size = new System.Drawing.Size(352, 32);
            this.labelMouse.TabIndex = 6;
            this.labelMouse.Text = "    Move mouse pointer over sample Button 1 to test color.";
            this.labelMouse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageMisc);
            this.tabControlOptions.Controls.Add(this.tabPagePrinting);
            this.tabControlOptions.Controls.Add(this.tabPageShortcut);
            this.tabControlOptions.Controls.Add(this.tabPageAdvanced);
            this.tabControlOptions.Controls.Add(this.tabPageGames);
            this.tabControlOptions.Controls.Add(this.tabPageMisc2);
            this.helpProvider1.SetHelpKeyword(this.tabControlOptions, "Options.htm");
            this.helpProvider1.SetHelpNavigator(this.tabControlOptions, System.Windows.Forms.HelpNavigator.Topic);
            this.tabControlOptions.HotTrack = true;
            this.tabControlOptions.Location = new System.Drawing.Point(0, 0);
            this.tabControlOptions.Multiline = true;
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControlOptions, true);
            this.tabControlOptions.Size = new System.Drawing.Size(376, 264);
            this.tabControlOptions.TabIndex = 7;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.checkBoxApplyDefault);
            this.helpProvider1.SetHelpKeyword(this.tabPageGeneral, "Options.htm#general");
            this.helpProvider1.SetHelpNavigator(this.tabPageGeneral, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.helpProvider1.SetShowHelp(this.tabPageGeneral, true);
            this.tabPageGeneral.Size = new System.Drawing.Size(368, 238);
            this.tabPageGeneral.TabIndex = 1;
            this.tabPageGeneral.Text = "General";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnBrowseSoundAutoStart);
            this.groupBox1.Controls.Add(this.checkBoxBeepAppStopped);
            this.groupBox1.Controls.Add(this.checkBoxBeepAppStart);
            this.groupBox1.Controls.Add(this.checkBoxBeepDriver);
            this.groupBox1.Controls.Add(this.labelSoundAutoStart);
            this.groupBox1.Controls.Add(this.labelSoundAutoStop);
            this.groupBox1.Controls.Add(this.btnBrowseSoundAutoStop);
            this.groupBox1.Controls.Add(this.labelSoundDriver);
            this.groupBox1.Controls.Add(this.btnBrowseSoundDriver);
            this.groupBox1.Controls.Add(this.btnPlayDriver);
            this.groupBox1.Controls.Add(this.btnPlayStop);
            this.groupBox1.Controls.Add(this.btnPlayStart);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 192);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sound Feedback";
            // 
            // btnBrowseSoundAutoStart
            // 
            this.btnBrowseSoundAutoStart.Location = new System.Drawing.Point(320, 104);
            this.btnBrowseSoundAutoStart.Name = "btnBrowseSoundAutoStart";
            this.btnBrowseSoundAutoStart.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSoundAutoStart.TabIndex = 6;
            this.btnBrowseSoundAutoStart.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseSoundAutoStart, "Browse for Sound File");
            this.btnBrowseSoundAutoStart.Click += new System.EventHandler(this.btnBrowseSoundAutoStart_Click);
            // 
            // checkBoxBeepAppStopped
            // 
            this.checkBoxBeepAppStopped.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.checkBoxBeepAppStopped, "Options.htm#stop");
            this.helpProvider1.SetHelpNavigator(this.checkBoxBeepAppStopped, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxBeepAppStopped.Location = new System.Drawing.Point(8, 128);
            this.checkBoxBeepAppStopped.Name = "checkBoxBeepAppStopped";
            this.helpProvider1.SetShowHelp(this.checkBoxBeepAppStopped, true);
            this.checkBoxBeepAppStopped.Size = new System.Drawing.Size(336, 24);
            this.checkBoxBeepAppStopped.TabIndex = 4;
            this.checkBoxBeepAppStopped.Text = "Play Sound when Auto Apply Application is sto&pped";
            this.toolTip1.SetToolTip(this.checkBoxBeepAppStopped, "Play a Sound file or OK beep when a detected Process (App) ends.");
            // 
            // checkBoxBeepAppStart
            // 
            this.checkBoxBeepAppStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.checkBoxBeepAppStart, "Options.htm#start");
            this.helpProvider1.SetHelpNavigator(this.checkBoxBeepAppStart, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxBeepAppStart.Location = new System.Drawing.Point(8, 72);
            this.checkBoxBeepAppStart.Name = "checkBoxBeepAppStart";
            this.helpProvider1.SetShowHelp(this.checkBoxBeepAppStart, true);
            this.checkBoxBeepAppStart.Size = new System.Drawing.Size(336, 24);
            this.checkBoxBeepAppStart.TabIndex = 3;
            this.checkBoxBeepAppStart.Text = "Play Sound when Auto Apply Application is &started";
            this.toolTip1.SetToolTip(this.checkBoxBeepAppStart, "Play a Sound file or OK beep when a profile is auto-applied for a detected Process (App)");
            // 
            // checkBoxBeepDriver
            // 
            this.checkBoxBeepDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.checkBoxBeepDriver, "Options.htm#restart");
            this.helpProvider1.SetHelpNavigator(this.checkBoxBeepDriver, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxBeepDriver.Location = new System.Drawing.Point(8, 16);
            this.checkBoxBeepDriver.Name = "checkBoxBeepDriver";
            this.helpProvider1.SetShowHelp(this.checkBoxBeepDriver, true);
            this.checkBoxBeepDriver.Size = new System.Drawing.Size(336, 24);
            this.checkBoxBeepDriver.TabIndex = 2;
            this.checkBoxBeepDriver.Text = "Play Sound when &driver is restarted";
            this.toolTip1.SetToolTip(this.checkBoxBeepDriver, "Play a Sound file or OK beep when the driver is restarted");
            // 
            // labelSoundAutoStart
            // 
            this.labelSoundAutoStart.Location = new System.Drawing.Point(8, 104);
            this.labelSoundAutoStart.Name = "labelSoundAutoStart";
            this.labelSoundAutoStart.ReadOnly = true;
            this.labelSoundAutoStart.Size = new System.Drawing.Size(280, 20);
            this.labelSoundAutoStart.TabIndex = 5;
            this.labelSoundAutoStart.Text = "";
            this.toolTip1.SetToolTip(this.labelSoundAutoStart, "Sound File that will be played when an Auto-Apply application is started (launche" +
                    "d)");
            // 
            // labelSoundAutoStop
            // 
            this.labelSoundAutoStop.Location = new System.Drawing.Point(8, 160);
            this.labelSoundAutoStop.Name = "labelSoundAutoStop";
            this.labelSoundAutoStop.ReadOnly = true;
            this.labelSoundAutoStop.Size = new System.Drawing.Size(280, 20);
            this.labelSoundAutoStop.TabIndex = 5;
            this.labelSoundAutoStop.Text = "";
            this.toolTip1.SetToolTip(this.labelSoundAutoStop, "Sound File that will be played when an Auto-Apply application is stopped (exits)");
            // 
            // btnBrowseSoundAutoStop
            // 
            this.btnBrowseSoundAutoStop.Location = new System.Drawing.Point(320, 160);
            this.btnBrowseSoundAutoStop.Name = "btnBrowseSoundAutoStop";
            this.btnBrowseSoundAutoStop.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSoundAutoStop.TabIndex = 6;
            this.btnBrowseSoundAutoStop.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseSoundAutoStop, "Browse for Sound File");
            this.btnBrowseSoundAutoStop.Click += new System.EventHandler(this.btnBrowseSoundAutoStop_Click);
            // 
            // labelSoundDriver
            // 
            this.labelSoundDriver.Location = new System.Drawing.Point(8, 40);
            this.labelSoundDriver.Name = "labelSoundDriver";
            this.labelSoundDriver.ReadOnly = true;
            this.labelSoundDriver.Size = new System.Drawing.Size(280, 20);
            this.labelSoundDriver.TabIndex = 5;
            this.labelSoundDriver.Text = "";
            this.toolTip1.SetToolTip(this.labelSoundDriver, "Sound File that will be played when Driver is restarted");
            // 
            // btnBrowseSoundDriver
            // 
            this.btnBrowseSoundDriver.Location = new System.Drawing.Point(320, 40);
            this.btnBrowseSoundDriver.Name = "btnBrowseSoundDriver";
            this.btnBrowseSoundDriver.Size = new System.Drawing.Size(24, 23);
            this.btnBrowseSoundDriver.TabIndex = 6;
            this.btnBrowseSoundDriver.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseSoundDriver, "Browse for Sound File");
            this.btnBrowseSoundDriver.Click += new System.EventHandler(this.btnBrowseSoundDriver_Click);
            // 
            // btnPlayDriver
            // 
            this.btnPlayDriver.Image = ((System.Drawing.Image)(resources.GetObject("btnPlayDriver.Image")));
            this.btnPlayDriver.Location = new System.Drawing.Point(291, 40);
            this.btnPlayDriver.Name = "btnPlayDriver";
            this.btnPlayDriver.Size = new System.Drawing.Size(24, 23);
            this.btnPlayDriver.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnPlayDriver, "Play/Preview  Sound File");
            this.btnPlayDriver.Click += new System.EventHandler(this.btnPlayDriver_Click);
            // 
            // btnPlayStop
            // 
            this.btnPlayStop.Image = ((System.Drawing.Image)(resources.GetObject("btnPlayStop.Image")));
            this.btnPlayStop.Location = new System.Drawing.Point(291, 160);
            this.btnPlayStop.Name = "btnPlayStop";
            this.btnPlayStop.Size = new System.Drawing.Size(24, 23);
            this.btnPlayStop.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnPlayStop, "Play/Preview  Sound File");
            this.btnPlayStop.Click += new System.EventHandler(this.btnPlayStop_Click);
            // 
            // btnPlayStart
            // 
            this.btnPlayStart.Image = ((System.Drawing.Image)(resources.GetObject("btnPlayStart.Image")));
            this.btnPlayStart.Location = new System.Drawing.Point(291, 104);
            this.btnPlayStart.Name = "btnPlayStart";
            this.btnPlayStart.Size = new System.Drawing.Size(24, 23);
            this.btnPlayStart.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnPlayStart, "Play/Preview  Sound File");
            this.btnPlayStart.Click += new System.EventHandler(this.btnPlayStart_Click);
            // 
            // checkBoxApplyDefault
            // 
            this.checkBoxApplyDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.checkBoxApplyDefault, "Options.htm#default");
            this.helpProvider1.SetHelpNavigator(this.checkBoxApplyDefault, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxApplyDefault.Location = new System.Drawing.Point(8, 8);
            this.checkBoxApplyDefault.Name = "checkBoxApplyDefault";
            this.helpProvider1.SetShowHelp(this.checkBoxApplyDefault, true);
            this.checkBoxApplyDefault.Size = new System.Drawing.Size(352, 32);
            this.checkBoxApplyDefault.TabIndex = 1;
            this.checkBoxApplyDefault.Text = "&Apply .Default profile after Auto Apply Application is closed";
            this.toolTip1.SetToolTip(this.checkBoxApplyDefault, "Check to apply the .Default profile after having auto-applied another profile\n(wh" +
                    "en auto-apply is active)");
            // 
            // tabPageMisc
            // 
            this.tabPageMisc.Controls.Add(this.upDownOpacity);
            this.tabPageMisc.Controls.Add(this.label7);
            this.tabPageMisc.Controls.Add(this.comboPattern);
            this.tabPageMisc.Controls.Add(this.labelMouse);
            this.tabPageMisc.Controls.Add(this.mousePictureBox);
            this.tabPageMisc.Controls.Add(this.btnColor);
            this.tabPageMisc.Controls.Add(this.label1);
            this.tabPageMisc.Controls.Add(this.comboDashStyle);
            this.tabPageMisc.Controls.Add(this.labelPrint);
            this.tabPageMisc.Controls.Add(this.label10);
            this.helpProvider1.SetHelpKeyword(this.tabPageMisc, "Options.htm#misc");
            this.helpProvider1.SetHelpNavigator(this.tabPageMisc, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageMisc.Location = new System.Drawing.Point(4, 22);
            this.tabPageMisc.Name = "tabPageMisc";
            this.helpProvider1.SetShowHelp(this.tabPageMisc, true);
            this.tabPageMisc.Size = new System.Drawing.Size(368, 238);
            this.tabPageMisc.TabIndex = 0;
            this.tabPageMisc.Text = "Misc";
            // 
            // upDownOpacity
            // 
            this.upDownOpacity.Enabled = false;
            this.upDownOpacity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownOpacity.Location = new System.Drawing.Point(200, 200);
            this.upDownOpacity.Name = "upDownOpacity";
            this.upDownOpacity.Size = new System.Drawing.Size(80, 20);
            this.upDownOpacity.TabIndex = 7;
            this.upDownOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.upDownOpacity.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(104, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 24);
            this.label7.TabIndex = 2;
            this.label7.Text = "highlight pa&ttern";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboPattern
            // 
            this.comboPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPattern.DropDownWidth = 168;
            this.comboPattern.Location = new System.Drawing.Point(192, 56);
            this.comboPattern.MaxDropDownItems = 15;
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.Size = new System.Drawing.Size(168, 21);
            this.comboPattern.TabIndex = 2;
            this.toolTip1.SetToolTip(this.comboPattern, "Change the Highlight Patern (Hover) for the mouse image buttons in the main form." +
                    "\nUse arrows to cycle through paterns w/ Sample Preview on left");
            this.comboPattern.SelectedIndexChanged += new System.EventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "rectangle highlight dash style";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboDashStyle
            // 
            this.comboDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDashStyle.DropDownWidth = 168;
            this.comboDashStyle.Location = new System.Drawing.Point(192, 88);
            this.comboDashStyle.MaxDropDownItems = 15;
            this.comboDashStyle.Name = "comboDashStyle";
            this.comboDashStyle.Size = new System.Drawing.Size(168, 21);
            this.comboDashStyle.TabIndex = 2;
            this.toolTip1.SetToolTip(this.comboDashStyle, "Change the Highlight Patern (Hover) for the mouse image buttons in the main form." +
                    "\nUse arrows to cycle through paterns w/ Sample Preview on left");
            this.comboDashStyle.SelectedIndexChanged += new System.EventHandler(this.comboDashStyle_SelectedIndexChanged);
            // 
            // labelPrint
            // 
            this.labelPrint.BackColor = System.Drawing.SystemColors.Info;
            this.labelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPrint.ForeColor = System.Drawing.SystemColors.InfoText;
            this.helpProvider1.SetHelpString(this.labelPrint, "");
            this.labelPrint.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelPrint.Location = new System.Drawing.Point(8, 152);
            this.labelPrint.Name = "labelPrint";
            this.helpProvider1.SetShowHelp(this.labelPrint, true);
            this.labelPrint.Size = new System.Drawing.Size(352, 32);
            this.labelPrint.TabIndex = 6;
            this.labelPrint.Text = "      Color, Pattern and Dash Style are also used for Printing";
            this.labelPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(72, 200);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 24);
            this.label10.TabIndex = 2;
            this.label10.Text = "Opacity (more = less Transparency)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Visible = false;
            // 
            // tabPagePrinting
            // 
            this.tabPagePrinting.Controls.Add(this.labelMisc);
            this.tabPagePrinting.Controls.Add(this.checkPrintNumbers);
            this.tabPagePrinting.Controls.Add(this.groupMousePicture);
            this.tabPagePrinting.Controls.Add(this.groupBoxFonts);
            this.tabPagePrinting.Controls.Add(this.checkPrintAntiAlias);
            this.tabPagePrinting.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrinting.Name = "tabPagePrinting";
            this.tabPagePrinting.Size = new System.Drawing.Size(368, 238);
            this.tabPagePrinting.TabIndex = 4;
            this.tabPagePrinting.Text = "Printing";
            // 
            // labelMisc
            // 
            this.labelMisc.BackColor = System.Drawing.SystemColors.Info;
            this.labelMisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMisc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMisc.ForeColor = System.Drawing.SystemColors.InfoText;
            this.helpProvider1.SetHelpString(this.labelMisc, "the Misc Options Tab contains more parameters that affect printing.");
            this.labelMisc.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelMisc.Location = new System.Drawing.Point(200, 200);
            this.labelMisc.Name = "labelMisc";
            this.helpProvider1.SetShowHelp(this.labelMisc, true);
            this.labelMisc.Size = new System.Drawing.Size(160, 32);
            this.labelMisc.TabIndex = 26;
            this.labelMisc.Text = "      See MISC Tab for more Print Options";
            this.labelMisc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelMisc, "the Misc Options Tab contains more parameters that affect printing.");
            this.labelMisc.UseMnemonic = false;
            this.labelMisc.Click += new System.EventHandler(this.label11_Click);
            // 
            // checkPrintNumbers
            // 
            this.helpProvider1.SetHelpString(this.checkPrintNumbers, "Print the Button Numbers before the Button Assigment labels");
            this.checkPrintNumbers.Location = new System.Drawing.Point(208, 128);
            this.checkPrintNumbers.Name = "checkPrintNumbers";
            this.helpProvider1.SetShowHelp(this.checkPrintNumbers, true);
            this.checkPrintNumbers.Size = new System.Drawing.Size(152, 24);
            this.checkPrintNumbers.TabIndex = 6;
            this.checkPrintNumbers.Text = "Button Numbers";
            this.toolTip1.SetToolTip(this.checkPrintNumbers, "Print the Button Numbers before the Button Assigment labels");
            this.checkPrintNumbers.CheckedChanged += new System.EventHandler(this.checkPrintNumbers_CheckedChanged);
            // 
            // groupMousePicture
            // 
            this.groupMousePicture.Controls.Add(this.pictureBoxMouseImage);
            this.groupMousePicture.Controls.Add(this.radioColor);
            this.groupMousePicture.Controls.Add(this.radioBW);
            this.groupMousePicture.Location = new System.Drawing.Point(8, 120);
            this.groupMousePicture.Name = "groupMousePicture";
            this.groupMousePicture.Size = new System.Drawing.Size(184, 112);
            this.groupMousePicture.TabIndex = 5;
            this.groupMousePicture.TabStop = false;
            this.groupMousePicture.Text = "Mouse Image";
            // 
            // pictureBoxMouseImage
            // 
            this.pictureBoxMouseImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMouseImage.Location = new System.Drawing.Point(120, 16);
            this.pictureBoxMouseImage.Name = "pictureBoxMouseImage";
            this.pictureBoxMouseImage.Size = new System.Drawing.Size(56, 88);
            this.pictureBoxMouseImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMouseImage.TabIndex = 1;
            this.pictureBoxMouseImage.TabStop = false;
            // 
            // radioColor
            // 
            this.helpProvider1.SetHelpString(this.radioColor, "Print a Color image of the Mouse");
            this.radioColor.Location = new System.Drawing.Point(8, 56);
            this.radioColor.Name = "radioColor";
            this.helpProvider1.SetShowHelp(this.radioColor, true);
            this.radioColor.TabIndex = 0;
            this.radioColor.Text = "Full Color";
            this.toolTip1.SetToolTip(this.radioColor, "Print a Color image of the Mouse");
            this.radioColor.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioBW
            // 
            this.helpProvider1.SetHelpString(this.radioBW, "Print a Black & White outline of the Mouse Image");
            this.radioBW.Location = new System.Drawing.Point(8, 16);
            this.radioBW.Name = "radioBW";
            this.helpProvider1.SetShowHelp(this.radioBW, true);
            this.radioBW.Size = new System.Drawing.Size(112, 32);
            this.radioBW.TabIndex = 0;
            this.radioBW.Text = "Black & White Outline";
            this.toolTip1.SetToolTip(this.radioBW, "Print a Black & White outline of the Mouse Image");
            this.radioBW.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // groupBoxFonts
            // 
            this.groupBoxFonts.Controls.Add(this.btnTitleFont);
            this.groupBoxFonts.Controls.Add(this.labelTitleFont);
            this.groupBoxFonts.Controls.Add(this.label8);
            this.groupBoxFonts.Controls.Add(this.label9);
            this.groupBoxFonts.Controls.Add(this.btnButtonFont);
            this.groupBoxFonts.Controls.Add(this.labelButtonFont);
            this.groupBoxFonts.Location = new System.Drawing.Point(8, 8);
            this.groupBoxFonts.Name = "groupBoxFonts";
            this.groupBoxFonts.Size = new System.Drawing.Size(352, 104);
            this.groupBoxFonts.TabIndex = 4;
            this.groupBoxFonts.TabStop = false;
            this.groupBoxFonts.Text = "Fonts";
            // 
            // btnTitleFont
            // 
            this.btnTitleFont.Location = new System.Drawing.Point(320, 24);
            this.btnTitleFont.Name = "btnTitleFont";
            this.btnTitleFont.Size = new System.Drawing.Size(24, 23);
            this.btnTitleFont.TabIndex = 3;
            this.btnTitleFont.Text = "...";
            this.toolTip1.SetToolTip(this.btnTitleFont, "Click here to change this font");
            this.btnTitleFont.Click += new System.EventHandler(this.btnTitleFont_Click);
            // 
            // labelTitleFont
            // 
            this.labelTitleFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitleFont.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpString(this.labelTitleFont, "The Profile Name (Title) will be printed at the top of the page using this font");
            this.labelTitleFont.Location = new System.Drawing.Point(120, 24);
            this.labelTitleFont.Name = "labelTitleFont";
            this.helpProvider1.SetShowHelp(this.labelTitleFont, true);
            this.labelTitleFont.Size = new System.Drawing.Size(192, 32);
            this.labelTitleFont.TabIndex = 2;
            this.labelTitleFont.Text = "Sample Text";
            this.toolTip1.SetToolTip(this.labelTitleFont, "The Profile Name (Title) will be printed at the top of the page using this font");
            this.labelTitleFont.DoubleClick += new System.EventHandler(this.btnTitleFont_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 32);
            this.label8.TabIndex = 0;
            this.label8.Text = "Button Assignment Font";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 32);
            this.label9.TabIndex = 1;
            this.label9.Text = "Title Font";
            // 
            // btnButtonFont
            // 
            this.btnButtonFont.Location = new System.Drawing.Point(320, 64);
            this.btnButtonFont.Name = "btnButtonFont";
            this.btnButtonFont.Size = new System.Drawing.Size(24, 23);
            this.btnButtonFont.TabIndex = 3;
            this.btnButtonFont.Text = "...";
            this.toolTip1.SetToolTip(this.btnButtonFont, "Click here to change this font");
            this.btnButtonFont.Click += new System.EventHandler(this.btnButtonFont_Click);
            // 
            // labelButtonFont
            // 
            this.labelButtonFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelButtonFont.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpString(this.labelButtonFont, "The Button Assigmentwill be printed at the top of the page using this font");
            this.labelButtonFont.Location = new System.Drawing.Point(120, 64);
            this.labelButtonFont.Name = "labelButtonFont";
            this.helpProvider1.SetShowHelp(this.labelButtonFont, true);
            this.labelButtonFont.Size = new System.Drawing.Size(192, 32);
            this.labelButtonFont.TabIndex = 2;
            this.labelButtonFont.Text = "Sample Text";
            this.toolTip1.SetToolTip(this.labelButtonFont, "The Button Assigmentwill be printed at the top of the page using this font");
            this.labelButtonFont.DoubleClick += new System.EventHandler(this.btnButtonFont_Click);
            // 
            // checkPrintAntiAlias
            // 
            this.helpProvider1.SetHelpString(this.checkPrintAntiAlias, "Use Anti-ALiasing  to smooth the edges in the Print Preview");
            this.checkPrintAntiAlias.Location = new System.Drawing.Point(208, 168);
            this.checkPrintAntiAlias.Name = "checkPrintAntiAlias";
            this.helpProvider1.SetShowHelp(this.checkPrintAntiAlias, true);
            this.checkPrintAntiAlias.Size = new System.Drawing.Size(152, 24);
            this.checkPrintAntiAlias.TabIndex = 6;
            this.checkPrintAntiAlias.Text = "Anti-Alias Preview";
            this.toolTip1.SetToolTip(this.checkPrintAntiAlias, "Use Anti-ALiasing  to smooth the edges in the Print Preview");
            this.checkPrintAntiAlias.CheckedChanged += new System.EventHandler(this.checkPrintAntiAlias_CheckedChanged);
            // 
            // tabPageShortcut
            // 
            this.tabPageShortcut.Controls.Add(this.checkShortcutIcon);
            this.tabPageShortcut.Controls.Add(this.groupBox2);
            this.tabPageShortcut.Controls.Add(this.btnDesktop);
            this.tabPageShortcut.Controls.Add(this.label12);
            this.tabPageShortcut.Controls.Add(this.textBoxShortcutPath);
            this.tabPageShortcut.Controls.Add(this.btnBrowse);
            this.tabPageShortcut.Location = new System.Drawing.Point(4, 22);
            this.tabPageShortcut.Name = "tabPageShortcut";
            this.tabPageShortcut.Size = new System.Drawing.Size(368, 238);
            this.tabPageShortcut.TabIndex = 5;
            this.tabPageShortcut.Text = "Shortcuts";
            // 
            // checkShortcutIcon
            // 
            this.checkShortcutIcon.Location = new System.Drawing.Point(8, 160);
            this.checkShortcutIcon.Name = "checkShortcutIcon";
            this.checkShortcutIcon.Size = new System.Drawing.Size(352, 24);
            this.checkShortcutIcon.TabIndex = 4;
            this.checkShortcutIcon.Text = "Use Profile &Icon for shortcut if available";
            this.toolTip1.SetToolTip(this.checkShortcutIcon, "Check to use the Icon that you have assigned to the profile instead of LogiGamer" +
                    "\'s default icon");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxSuffix);
            this.groupBox2.Controls.Add(this.textBoxPrefix);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(8, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 80);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shortcut Naming, e.g. Prefix ProfileName Suffix";
            // 
            // textBoxSuffix
            // 
            this.textBoxSuffix.Location = new System.Drawing.Point(60, 54);
            this.textBoxSuffix.Name = "textBoxSuffix";
            this.textBoxSuffix.Size = new System.Drawing.Size(240, 20);
            this.textBoxSuffix.TabIndex = 4;
            this.textBoxSuffix.Text = "";
            this.toolTip1.SetToolTip(this.textBoxSuffix, "This is the text that will appear after the profile name for shortcuts to a prof" +
                    "ile");
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(60, 28);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(240, 20);
            this.textBoxPrefix.TabIndex = 3;
            this.textBoxPrefix.Text = "";
            this.toolTip1.SetToolTip(this.textBoxPrefix, "This is the text that will appear before the profile name for shortcuts to a pro" +
                    "file (don\'t forget spaces)");
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 23);
            this.label14.TabIndex = 5;
            this.label14.Text = "&Prefix";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 23);
            this.label13.TabIndex = 4;
            this.label13.Text = "&Suffix";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDesktop
            // 
            this.btnDesktop.Location = new System.Drawing.Point(312, 40);
            this.btnDesktop.Name = "btnDesktop";
            this.btnDesktop.Size = new System.Drawing.Size(56, 23);
            this.btnDesktop.TabIndex = 2;
            this.btnDesktop.Text = "Desktop";
            this.toolTip1.SetToolTip(this.btnDesktop, "Click to set he Folder tp the current user\'s Desktop");
            this.btnDesktop.Click += new System.EventHandler(this.btnDesktop_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(352, 23);
            this.label12.TabIndex = 1;
            this.label12.Text = "&Folder where Shortcuts to profiles will be created:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxShortcutPath
            // 
            this.textBoxShortcutPath.Location = new System.Drawing.Point(4, 40);
            this.textBoxShortcutPath.Name = "textBoxShortcutPath";
            this.textBoxShortcutPath.Size = new System.Drawing.Size(264, 20);
            this.textBoxShortcutPath.TabIndex = 0;
            this.textBoxShortcutPath.Text = "";
            this.toolTip1.SetToolTip(this.textBoxShortcutPath, "Shortcuts to profiles will be created in this folder");
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(272, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(32, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowse, "Click to Pick a folder where shortcuts will be created");
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.checkBoxAutoFirst);
            this.tabPageAdvanced.Controls.Add(this.label5);
            this.tabPageAdvanced.Controls.Add(this.label2);
            this.tabPageAdvanced.Controls.Add(this.numericUpDownSleepTime);
            this.tabPageAdvanced.Controls.Add(this.trackBarPriorityMonitor);
            this.tabPageAdvanced.Controls.Add(this.label4);
            this.tabPageAdvanced.Controls.Add(this.labelMonitorValue);
            this.tabPageAdvanced.Controls.Add(this.label3);
            this.tabPageAdvanced.Controls.Add(this.label6);
            this.helpProvider1.SetHelpKeyword(this.tabPageAdvanced, "Options.htm#advanced");
            this.helpProvider1.SetHelpNavigator(this.tabPageAdvanced, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.helpProvider1.SetShowHelp(this.tabPageAdvanced, true);
            this.tabPageAdvanced.Size = new System.Drawing.Size(368, 238);
            this.tabPageAdvanced.TabIndex = 2;
            this.tabPageAdvanced.Text = "Advanced";
            // 
            // checkBoxAutoFirst
            // 
            this.checkBoxAutoFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoFirst.Location = new System.Drawing.Point(8, 16);
            this.checkBoxAutoFirst.Name = "checkBoxAutoFirst";
            this.checkBoxAutoFirst.Size = new System.Drawing.Size(352, 32);
            this.checkBoxAutoFirst.TabIndex = 1;
            this.checkBoxAutoFirst.Text = "&Stop Auto-Apply feature after first profile is auto-applied";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(240, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 20);
            this.label5.TabIndex = 19;
            this.label5.Text = "ms";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label5, "The time interval (milliseconds) at which the Detection Thread scans for new app" +
                    "lications (processes)");
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.label2, "Options.htm#sleep");
            this.helpProvider1.SetHelpNavigator(this.label2, System.Windows.Forms.HelpNavigator.Topic);
            this.label2.Location = new System.Drawing.Point(8, 168);
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, true);
            this.label2.Size = new System.Drawing.Size(136, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "Auto-Apply Thread Sleep Time (Intervals )";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label2, "The time interval (milliseconds) at which the Detection Thread scans for new app" +
                    "lications (processes)");
            // 
            // numericUpDownSleepTime
            // 
            this.numericUpDownSleepTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSleepTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSleepTime.Location = new System.Drawing.Point(152, 176);
            this.numericUpDownSleepTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownSleepTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSleepTime.Name = "numericUpDownSleepTime";
            this.numericUpDownSleepTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownSleepTime.TabIndex = 4;
            this.numericUpDownSleepTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSleepTime.ThousandsSeparator = true;
            this.toolTip1.SetToolTip(this.numericUpDownSleepTime, "The time interval (milliseconds) at which the Detection Thread scans for new app" +
                    "lications (processes)");
            this.numericUpDownSleepTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // trackBarPriorityMonitor
            // 
            this.trackBarPriorityMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.trackBarPriorityMonitor, "Options.htm#prior");
            this.helpProvider1.SetHelpNavigator(this.trackBarPriorityMonitor, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.trackBarPriorityMonitor, "");
            this.trackBarPriorityMonitor.LargeChange = 2;
            this.trackBarPriorityMonitor.Location = new System.Drawing.Point(128, 88);
            this.trackBarPriorityMonitor.Maximum = 4;
            this.trackBarPriorityMonitor.Name = "trackBarPriorityMonitor";
            this.helpProvider1.SetShowHelp(this.trackBarPriorityMonitor, true);
            this.trackBarPriorityMonitor.Size = new System.Drawing.Size(120, 45);
            this.trackBarPriorityMonitor.TabIndex = 2;
            this.trackBarPriorityMonitor.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.toolTip1.SetToolTip(this.trackBarPriorityMonitor, "Set the Windows Thread Priority of the auto-apply profile-App Detection thread");
            this.trackBarPriorityMonitor.ValueChanged += new System.EventHandler(this.trackBarPriorityMonitor_ValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(104, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Lo";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMonitorValue
            // 
            this.labelMonitorValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMonitorValue.Location = new System.Drawing.Point(128, 136);
            this.labelMonitorValue.Name = "labelMonitorValue";
            this.labelMonitorValue.Size = new System.Drawing.Size(120, 23);
            this.labelMonitorValue.TabIndex = 15;
            this.labelMonitorValue.Text = "Normal";
            this.labelMonitorValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(104, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Auto-Apply Thread Priority";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(248, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Hi";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageGames
            // 
            this.tabPageGames.Controls.Add(this.labelStatus);
            this.tabPageGames.Controls.Add(this.groupTracking);
            this.tabPageGames.Controls.Add(this.groupGameSettings);
            this.tabPageGames.Controls.Add(this.checkGameDetect);
            this.helpProvider1.SetHelpKeyword(this.tabPageGames, "Options.htm#logitech");
            this.helpProvider1.SetHelpNavigator(this.tabPageGames, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.helpProvider1.SetHelpString(this.tabPageGames, "Logitech Mouseware Specific Options");
            this.tabPageGames.Location = new System.Drawing.Point(4, 22);
            this.tabPageGames.Name = "tabPageGames";
            this.helpProvider1.SetShowHelp(this.tabPageGames, true);
            this.tabPageGames.Size = new System.Drawing.Size(368, 238);
            this.tabPageGames.TabIndex = 3;
            this.tabPageGames.Text = "Games";
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.BackColor = System.Drawing.SystemColors.Info;
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelStatus.ForeColor = System.Drawing.SystemColors.InfoText;
            this.labelStatus.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelStatus.Location = new System.Drawing.Point(8, 219);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(352, 17);
            this.labelStatus.TabIndex = 25;
            this.labelStatus.Text = "Driver will be restarted on OK";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStatus.UseMnemonic = false;
            this.labelStatus.Visible = false;
            // 
            // groupTracking
            // 
            this.groupTracking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTracking.Controls.Add(this.radioSpeed);
            this.groupTracking.Controls.Add(this.radioPrecision);
            this.groupTracking.Location = new System.Drawing.Point(184, 8);
            this.groupTracking.Name = "groupTracking";
            this.groupTracking.Size = new System.Drawing.Size(176, 48);
            this.groupTracking.TabIndex = 21;
            this.groupTracking.TabStop = false;
            this.groupTracking.Text = "Tracking optimization";
            // 
            // radioSpeed
            // 
            this.radioSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.radioSpeed, "If you move your pointing device in very quick movements and you prefer more spee" +
                    "d and less precision, then this radio bullet should be selected. This selection" +
                    " also fixes negative acceleration. The default setting is OFF");
            this.radioSpeed.Location = new System.Drawing.Point(8, 16);
            this.radioSpeed.Name = "radioSpeed";
            this.helpProvider1.SetShowHelp(this.radioSpeed, true);
            this.radioSpeed.Size = new System.Drawing.Size(72, 24);
            this.radioSpeed.TabIndex = 8;
            this.radioSpeed.Text = "Spee&d";
            this.toolTip1.SetToolTip(this.radioSpeed, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.radioSpeed.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // radioPrecision
            // 
            this.radioPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.radioPrecision, " If you move your pointing device slower and you prefer more precise cursor movem" +
                    "ent and less speed, then select this radio bullet. The default setting is ON");
            this.radioPrecision.Location = new System.Drawing.Point(96, 16);
            this.radioPrecision.Name = "radioPrecision";
            this.helpProvider1.SetShowHelp(this.radioPrecision, true);
            this.radioPrecision.Size = new System.Drawing.Size(72, 24);
            this.radioPrecision.TabIndex = 9;
            this.radioPrecision.Text = "&Precision";
            this.toolTip1.SetToolTip(this.radioPrecision, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.radioPrecision.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // groupGameSettings
            // 
            this.groupGameSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupGameSettings.Controls.Add(this.checkSpeed);
            this.groupGameSettings.Controls.Add(this.checkAccel);
            this.groupGameSettings.Controls.Add(this.checkHand);
            this.groupGameSettings.Controls.Add(this.checkKeypress);
            this.groupGameSettings.Controls.Add(this.checkOrient);
            this.groupGameSettings.Controls.Add(this.checkOther);
            this.groupGameSettings.Location = new System.Drawing.Point(8, 64);
            this.groupGameSettings.Name = "groupGameSettings";
            this.groupGameSettings.Size = new System.Drawing.Size(352, 152);
            this.groupGameSettings.TabIndex = 20;
            this.groupGameSettings.TabStop = false;
            this.groupGameSettings.Text = "Game mode settings";
            // 
            // checkSpeed
            // 
            this.checkSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkSpeed, "If checked, MouseWare will apply the mouse speed setting selected in the Mouse Pr" +
                    "operties. Most gamers do NOT want the mouse speed settings used under Windows to" +
                    " be used in games and would like a 1:1 speed, so this box should NOT be checked" +
                    ". The default setting is OFF");
            this.checkSpeed.Location = new System.Drawing.Point(8, 56);
            this.checkSpeed.Name = "checkSpeed";
            this.helpProvider1.SetShowHelp(this.checkSpeed, true);
            this.checkSpeed.Size = new System.Drawing.Size(158, 32);
            this.checkSpeed.TabIndex = 3;
            this.checkSpeed.Text = "Keep mouse &speed";
            this.toolTip1.SetToolTip(this.checkSpeed, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkSpeed.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkAccel
            // 
            this.checkAccel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkAccel, "If checked, MouseWare will apply the acceleration settings selected in the Mouse " +
                    "Properties. Most gamers do NOT want acceleration in games, so this box should no" +
                    "t be checked. The default setting is OFF. ");
            this.checkAccel.Location = new System.Drawing.Point(8, 16);
            this.checkAccel.Name = "checkAccel";
            this.helpProvider1.SetShowHelp(this.checkAccel, true);
            this.checkAccel.Size = new System.Drawing.Size(158, 32);
            this.checkAccel.TabIndex = 2;
            this.checkAccel.Text = "Keep mouse &acceleration";
            this.toolTip1.SetToolTip(this.checkAccel, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkAccel.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkHand
            // 
            this.checkHand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkHand, " If checked, MouseWare will maintain buttons on the mouse set to keyboard key assi" +
                    "gnments. If you have a pointing device with buttons 6, 7, and 8, set to keyboard" +
                    " keys and you want to use them in your game or CAD application, then this box s" +
                    "hould be checked. The default setting is ON.");
            this.checkHand.Location = new System.Drawing.Point(176, 16);
            this.checkHand.Name = "checkHand";
            this.helpProvider1.SetShowHelp(this.checkHand, true);
            this.checkHand.Size = new System.Drawing.Size(168, 32);
            this.checkHand.TabIndex = 5;
            this.checkHand.Text = "Keep right/&left hand button reassignments";
            this.toolTip1.SetToolTip(this.checkHand, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkHand.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkKeypress
            // 
            this.checkKeypress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkKeypress, " If checked, MouseWare will maintain buttons on the mouse set to keyboard key assi" +
                    "gnments. If you have a pointing device with buttons 6, 7, and 8, set to keyboard" +
                    " keys and you want to use them in your game or CAD application, then this box s" +
                    "hould be checked. The default setting is ON.");
            this.checkKeypress.Location = new System.Drawing.Point(176, 56);
            this.checkKeypress.Name = "checkKeypress";
            this.helpProvider1.SetShowHelp(this.checkKeypress, true);
            this.checkKeypress.Size = new System.Drawing.Size(168, 32);
            this.checkKeypress.TabIndex = 6;
            this.checkKeypress.Text = "Keep &keypress button assignments";
            this.toolTip1.SetToolTip(this.checkKeypress, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkKeypress.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkOrient
            // 
            this.checkOrient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkOrient, "If checked, MouseWare will apply the orientation setting selected in the Mouse Pr" +
                    "operties. Gamers or CAD users generally want to maintain their orientation setti" +
                    "ngs, so this box should be checked. The default setting is ON.");
            this.checkOrient.Location = new System.Drawing.Point(8, 96);
            this.checkOrient.Name = "checkOrient";
            this.helpProvider1.SetShowHelp(this.checkOrient, true);
            this.checkOrient.Size = new System.Drawing.Size(158, 48);
            this.checkOrient.TabIndex = 4;
            this.checkOrient.Text = "Keep trackball &orientation";
            this.toolTip1.SetToolTip(this.checkOrient, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkOrient.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkOther
            // 
            this.checkOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkOther, "If checked, MouseWare will maintain all button assignments selected in the Mouse " +
                    "Properties box. Since many of these assignments may not be recognized in games, " +
                    "we recommend that you do not check this box.  The default setting is OFF");
            this.checkOther.Location = new System.Drawing.Point(176, 96);
            this.checkOther.Name = "checkOther";
            this.helpProvider1.SetShowHelp(this.checkOther, true);
            this.checkOther.Size = new System.Drawing.Size(168, 48);
            this.checkOther.TabIndex = 7;
            this.checkOther.Text = "Keep other &button assignments (Double-Click, Auto Scroll...)";
            this.toolTip1.SetToolTip(this.checkOther, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkOther.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // checkGameDetect
            // 
            this.checkGameDetect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.checkGameDetect, "If checked, then MouseWare detects games using OpenGL, Direct-Input, and game fil" +
                    "e names listed in the \"Compatible Games List\" (Tools menu, CTRL+L)\nNOTE: This i" +
                    "s not to be confused with LogiGamer\'s Application Detection for the Auto Apply" +
                    " feature, which is not affected by this checkbox");
            this.checkGameDetect.Location = new System.Drawing.Point(8, 8);
            this.checkGameDetect.Name = "checkGameDetect";
            this.helpProvider1.SetShowHelp(this.checkGameDetect, true);
            this.checkGameDetect.Size = new System.Drawing.Size(160, 48);
            this.checkGameDetect.TabIndex = 1;
            this.checkGameDetect.Text = "&Enable game detection";
            this.toolTip1.SetToolTip(this.checkGameDetect, "click the [?] Help button on the Title bar\nthen click here for more help");
            this.checkGameDetect.CheckedChanged += new System.EventHandler(this.checkGameDetect_CheckedChanged);
            // 
            // tabPageMisc2
            // 
            this.tabPageMisc2.Controls.Add(this.checkMinSystray);
            this.tabPageMisc2.Controls.Add(this.label15);
            this.tabPageMisc2.Controls.Add(this.comboNewVerCheck);
            this.tabPageMisc2.Controls.Add(this.checkToolBar);
            this.tabPageMisc2.Controls.Add(this.checkButtonsRight);
            this.tabPageMisc2.Controls.Add(this.checkToolBarLabels);
            this.tabPageMisc2.Controls.Add(this.checkDefaultLock);
            this.tabPageMisc2.Location = new System.Drawing.Point(4, 22);
            this.tabPageMisc2.Name = "tabPageMisc2";
            this.tabPageMisc2.Size = new System.Drawing.Size(368, 238);
            this.tabPageMisc2.TabIndex = 6;
            this.tabPageMisc2.Text = "Misc 2";
            // 
            // checkMinSystray
            // 
            this.checkMinSystray.Location = new System.Drawing.Point(16, 56);
            this.checkMinSystray.Name = "checkMinSystray";
            this.checkMinSystray.Size = new System.Drawing.Size(344, 24);
            this.checkMinSystray.TabIndex = 2;
            this.checkMinSystray.Text = "Minimize to System tray when minmized";
            this.toolTip1.SetToolTip(this.checkMinSystray, "Minimize LogiGamer (hide ) to the System tray (near clock) when Minimized");
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(152, 24);
            this.label15.TabIndex = 1;
            this.label15.Text = "Check for newer &Versions";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label15, "Set the interval at which LogiGamer checks to see if there is a newer version av" +
                    "aiable for download");
            // 
            // comboNewVerCheck
            // 
            this.comboNewVerCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNewVerCheck.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Every 2 Weeks",
            "Monthly",
            "On Launch",
            "Never"});
            this.comboNewVerCheck.Location = new System.Drawing.Point(168, 16);
            this.comboNewVerCheck.Name = "comboNewVerCheck";
            this.comboNewVerCheck.Size = new System.Drawing.Size(192, 21);
            this.comboNewVerCheck.TabIndex = 0;
            this.toolTip1.SetToolTip(this.comboNewVerCheck, "Set the interval at which LogiGamer checks to see if there is a newer version av" +
                    "aiable for download");
            // 
            // checkToolBar
            // 
            this.checkToolBar.Location = new System.Drawing.Point(16, 88);
            this.checkToolBar.Name = "checkToolBar";
            this.checkToolBar.Size = new System.Drawing.Size(344, 24);
            this.checkToolBar.TabIndex = 2;
            this.checkToolBar.Text = "Enable Toolbar";
            this.toolTip1.SetToolTip(this.checkToolBar, "Check to Enable the Top Button Toolbar");
            // 
            // checkButtonsRight
            // 
            this.checkButtonsRight.Location = new System.Drawing.Point(16, 144);
            this.checkButtonsRight.Name = "checkButtonsRight";
            this.checkButtonsRight.Size = new System.Drawing.Size(344, 24);
            this.checkButtonsRight.TabIndex = 2;
            this.checkButtonsRight.Text = "Enable Right Hand Buttons";
            this.toolTip1.SetToolTip(this.checkButtonsRight, "Check to Enable the Right side Buttons (Classic view)");
            // 
            // checkToolBarLabels
            // 
            this.checkToolBarLabels.Location = new System.Drawing.Point(16, 112);
            this.checkToolBarLabels.Name = "checkToolBarLabels";
            this.checkToolBarLabels.Size = new System.Drawing.Size(344, 24);
            this.checkToolBarLabels.TabIndex = 2;
            this.checkToolBarLabels.Text = "Enable Toolbar Button Text Labels";
            this.toolTip1.SetToolTip(this.checkToolBarLabels, "Check to Enable the Text Label for the Top Button Toolbar");
            // 
            // checkDefaultLock
            // 
            this.checkDefaultLock.Location = new System.Drawing.Point(16, 184);
            this.checkDefaultLock.Name = "checkDefaultLock";
            this.checkDefaultLock.Size = new System.Drawing.Size(344, 24);
            this.checkDefaultLock.TabIndex = 2;
            this.checkDefaultLock.Text = "Lock .Default Profile / Make Read-Only (Prevent Modifications)";
            this.toolTip1.SetToolTip(this.checkDefaultLock, "Check to prevent accidental modifications to the .Default profile (make Read-Onl" +
                    "y)");
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // 
            // btnDefaults
            // 
            this.btnDefaults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDefaults.Location = new System.Drawing.Point(112, 272);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(80, 23);
            this.btnDefaults.TabIndex = 3;
            this.btnDefaults.Text = "&Default This";
            this.toolTip1.SetToolTip(this.btnDefaults, "Restore the Default Values for THIS Tab (Page) only");
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnDefaultsAll
            // 
            this.btnDefaultsAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDefaultsAll.Location = new System.Drawing.Point(16, 272);
            this.btnDefaultsAll.Name = "btnDefaultsAll";
            this.btnDefaultsAll.Size = new System.Drawing.Size(80, 23);
            this.btnDefaultsAll.TabIndex = 3;
            this.btnDefaultsAll.Text = "Default &All";
            this.toolTip1.SetToolTip(this.btnDefaultsAll, "Restore the Default Values for ALL the Tabs (Pages)");
            this.btnDefaultsAll.Click += new System.EventHandler(this.btnDefaultsAll_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "LogiGamer.chm";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 306);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.btnDefaultsAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(382, 338);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options...";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OptionsForm_Closing);
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageMisc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upDownOpacity)).EndInit();
            this.tabPagePrinting.ResumeLayout(false);
            this.groupMousePicture.ResumeLayout(false);
            this.groupBoxFonts.ResumeLayout(false);
            this.tabPageShortcut.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPriorityMonitor)).EndInit();
            this.tabPageGames.ResumeLayout(false);
            this.groupTracking.ResumeLayout(false);
            this.groupGameSettings.ResumeLayout(false);
            this.tabPageMisc2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The dialog opens at the current highlight color. Cancel leaves options untouched. On OK
		/// the new color goes straight into options without waiting for the OK button, and the
		/// sample is redrawn.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color=options.highlightColor;
			if (colorDialog1.ShowDialog()==DialogResult.Cancel)
			{
				return;
			}
			options.highlightColor=colorDialog1.Color;
			highlightButton();                                       	// Colorize the button to otice new color
		}

		/// <summary>
		/// Draws the hover highlight on the sample picture box, using the pattern and color
		/// currently held in options. Called after every color, pattern or dash change and on
		/// MouseEnter, so the preview always shows the live option values.
		/// </summary>
		void highlightButton() 
		{
			// Drawing through CreateGraphics is not kept by the control. Any Refresh or repaint
			// erases it, which is how MouseLeave removes the highlight.
			Graphics g = mousePictureBox.CreateGraphics();				
			// Foreground is the highlight color and background is transparent, so the mouse image
			// shows through the gaps in the hatch.
			HatchBrush hb= new HatchBrush(options.hatchStyle,options.highlightColor,Color.Transparent);
			g.FillPath(hb,btnPath);
			// Brush and Graphics both hold GDI resources and are created on every call, so both
			// are disposed before returning.
			hb.Dispose();
			g.Dispose();
		}

		private void mousePictureBox_MouseEnter(object sender, System.EventArgs e)
		{
			highlightButton();
		}

		private void mousePictureBox_MouseLeave(object sender, System.EventArgs e)
		{
			// Repainting drops the highlight drawn by highlightButton.
			mousePictureBox.Refresh();
		}

		/// <summary>
		/// The button's DialogResult is OK, so the form starts closing after this handler returns.
		/// OptionsForm_Closing then runs and can still cancel the close or change
		/// options.shortcutPath.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            // Save the options that we keep in this form
            options.bApplyDefault = checkBoxApplyDefault.Checked;
            // These assignments run on every OK whether or not the control changed, so options
            // always mirrors the dialog for these fields.
            options.bDriverBeep = checkBoxBeepDriver.Checked;
            options.bAppStartedBeep = checkBoxBeepAppStart.Checked;
            options.bAppStoppedBeep = checkBoxBeepAppStopped.Checked;
            options.bAutoFirst = checkBoxAutoFirst.Checked;
            // The control limits this to 100..10000 ms in steps of 100, so the decimal fits in an
            // int.
            options.nMonitorThreadSleepTime = (int)numericUpDownSleepTime.Value;
            // This copies the typed folder even if it does not exist. OptionsForm_Closing checks
            // it afterwards and may overwrite options.shortcutPath with the desktop.
            options.shortcutPath = textBoxShortcutPath.Text;
            options.shortcutPrefix = textBoxPrefix.Text;
            options.shortcutSuffix = textBoxSuffix.Text;
            options.shortcutUseProfileIcon = checkShortcutIcon.Checked;
            // The combo index is cast straight to the enum. The item order Daily, Weekly, Every 2
            // Weeks, Monthly, On Launch, Never must match the enum order, so index 5 means the
            // enum's value 5.
            options.newVersionCheck = (Options.NewVersionChecks)comboNewVerCheck.SelectedIndex;
            options.minimizeToSystray = checkMinSystray.Checked;
            options.toolBarEnable = checkToolBar.Checked;
            options.toolBarEnableLabels = checkToolBarLabels.Checked;
            options.enableButtons = checkButtonsRight.Checked;
            options.SoundAutoStart = labelSoundAutoStart.Text;
            options.SoundAutoStop = labelSoundAutoStop.Text;
            options.SoundDriverRestart = labelSoundDriver.Text;
            options.bDefaultLock = checkDefaultLock.Checked;
			
			// Only the Games tab controls set isDirty. The plain options above are copied on every
			// OK, but registry writes and the driver restart happen only when a game control
			// changed.
			if (isDirty)  // If user has made some changes to the game setting radios & checkboxes
			{			
				// Update the Registry values
                RegistryKey registryKey;
                // Gaming keys are written only when the version is strictly above minGamingVer. A
                // version equal to 9.75 skips both the Gaming and the OptimizeTracking writes, but
                // the LocalMachine write below still happens.
                if (mousewareVersion > minGamingVer)                //if gaming options are supported
                {
                    // update HKEY_CURRENT_USER settings
                    registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                        @"Software\Logitech\MouseWare\CurrentVersion\Control Center\Gaming\");
                    // The driver values are stored as integer 1 or 0, not as bool or string.
                    registryKey.SetValue("GamerAcceleration", checkAccel.Checked ? 1 : 0);
                    // Checkbox to registry value mapping: Speed to GamerScaling, Orient to
                    // GamerOrientation, Keypress to GamerMappingKeys, Other to GamerMappingsOther,
                    // Hand to GamerMappingButton.
                    registryKey.SetValue("GamerScaling", checkSpeed.Checked ? 1 : 0);
                    registryKey.SetValue("GamerOrientation", checkOrient.Checked ? 1 : 0);
                    registryKey.SetValue("GamerMappingKeys", checkKeypress.Checked ? 1 : 0);
                    registryKey.SetValue("GamerMappingsOther", checkOther.Checked ? 1 : 0);
                    registryKey.SetValue("GamerMappingButton", checkHand.Checked ? 1 : 0);
                    registryKey.Close();

                    // A second key under the same CurrentUser branch. The variable is reused, so
                    // the Gaming key must be closed first, as the line above does.
                    registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                        @"Software\Logitech\MouseWare\CurrentVersion\Technical\");
                    // Unlike the Gaming values, tracking is stored as the string "Speed" or
                    // "Precision".
                    registryKey.SetValue("OptimizeTracking", radioSpeed.Checked ? "Speed" : "Precision");
                    registryKey.Close();
                }

                // Settings under HKEY_LOCAL_MACHINE: the key is made when the driver has none; a user
                // who may not write the machine's keys is told, and the other options stay saved.
				try
				{
 					registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(
 						@"Software\Logitech\MouseWare\CurrentVersion\Technical\");

				
					// This value is the string "On" or "Off", not a number like the Gaming values.
					registryKey.SetValue("UseLGGameScheme", checkGameDetect.Checked?"On":"Off");
					registryKey.Close();
				}
				catch(Exception ex)
				{
					// The message is shown and execution continues, so the driver restart below
					// still happens even when this machine-wide write failed.
					MessageBox.Show(this, "Game detection could not be turned " + (checkGameDetect.Checked?"on":"off") + ": " + ex.Message +
						"\nIt is a setting of the whole machine, which only an administrator may change.",
						"Game Detection Not Changed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Tell the driver to re read the values
				LogiGamerForm.restartDriver(null,options.bDriverBeep, options.SoundDriverRestart);			
			}
		}

		/// <summary>
		/// Unlike the sleep time, the priority is stored in options as soon as the slider moves,
		/// not in btnOk_Click.
		/// </summary>
		private void trackBarPriorityMonitor_ValueChanged(object sender, System.EventArgs e)
		{
			// The trackbar range is 0..4, which maps onto ThreadPriority from Lowest (0) through
			// Normal (2) to Highest (4). The label shows the enum name.
			labelMonitorValue.Text = ((ThreadPriority)trackBarPriorityMonitor.Value).ToString();
			// The stored value is the raw slider position 0..4, not the enum. Example: the middle
			// position stores 2, which the label shows as Normal.
			options.nMonitorThreadPriority = trackBarPriorityMonitor.Value;		
		}

		/// <summary>
		/// Also fires when Defaults sets the box from code, so resetting the Games tab marks the
		/// form dirty and shows the restart notice.
		/// </summary>
		private void checkGameDetect_CheckedChanged(object sender, System.EventArgs e)
		{
			isDirty=true;
			labelStatus.Visible = true;
			labelStatus.Text="Driver will be restarted on OK";
            if (mousewareVersion > minGamingVer)
            {
                // On older versions the game settings group is left as it is, whatever the detect
                // box says.
                groupGameSettings.Enabled = checkGameDetect.Checked;
            }
		}

		/// <summary>
		/// Shared by both tracking radios and all six game checkboxes. Switching radios fires it
		/// twice, once for the radio that clears and once for the one that checks, which does no
		/// harm because it only sets the same state.
		/// </summary>
		private void checkedChanged(object sender, System.EventArgs e)
		{
			isDirty=true;
			labelStatus.Text="Driver will be restarted on OK";
			labelStatus.Visible = true;
		}

		/// <summary>
		/// Resets only the tab the user is looking at.
		/// </summary>
		private void btnDefaults_Click(object sender, System.EventArgs e)
		{
			Defaults(tabControlOptions.SelectedTab);
		}

		/// <summary>
		/// Each tab is reset by comparing the page reference, so a page added to the tab control
		/// without a branch here is silently skipped by both reset buttons.
		/// </summary>
		public void Defaults(TabPage tab)
		{
			// A fresh Options instance supplies the default values for comparison and copying.
			Options o = new Options();		// Get a copy of the default options
			
			if (tab==tabPageGeneral)
			{
				// General, Advanced, Shortcut and Misc 2 defaults only change the controls. They
				// reach options in btnOk_Click.
				checkBoxApplyDefault.Checked=o.bApplyDefault;
				checkBoxBeepDriver.Checked=o.bDriverBeep;
				checkBoxBeepAppStart.Checked=o.bAppStartedBeep;
				checkBoxBeepAppStopped.Checked=o.bAppStoppedBeep;	
			}
			else if (tab==tabPageMisc)
			{
				// Misc and Printing defaults go straight into options, as their handlers do, not
				// through btnOk_Click.
				options.highlightColor = o.highlightColor;
				options.hatchStyle = o.hatchStyle;
				options.dashStyle = o.dashStyle;

				// SelectedIndex is the numeric HatchStyle value, so the combo items must be listed
				// in enum order. Setting it also fires comboPattern_SelectedIndexChanged when the
				// index changes.
				comboPattern.SelectedIndex      = (int)options.hatchStyle;
				// Same enum-order rule as the pattern combo, and it fires
				// comboDashStyle_SelectedIndexChanged on a change.
				comboDashStyle.SelectedIndex = (int)options.dashStyle;
				// The preview is refreshed and the highlight drawn explicitly, because the
				// SelectedIndexChanged handlers do not fire when the index was already at its
				// default.
				mousePictureBox.Refresh();
				highlightButton();
			}
			else if (tab==tabPageGames)
			{
				// isDirty is set directly because CheckedChanged does not fire when a box already
				// holds the default value. Default All therefore always leads to a driver restart
				// on OK.
				isDirty = true;
				// This fires checkGameDetect_CheckedChanged only if the value changes, which also
				// re-enables groupGameSettings on newer versions.
				checkGameDetect.Checked=true;
                // On older versions only the detect checkbox is reset, and the game boxes keep
                // whatever they held.
                if (mousewareVersion > minGamingVer)
                {
                    checkAccel.Checked = false;
                    checkSpeed.Checked = false;
                    // Hard-coded defaults: Orient, Keypress and Hand on; Accel, Speed and Other
                    // off; Precision tracking. These are not taken from the Options instance.
                    checkOrient.Checked = true;
                    checkKeypress.Checked = true;
                    checkOther.Checked = false;
                    checkHand.Checked = true;
                    radioPrecision.Checked = true;
                }
                labelStatus.Visible = true;
			}
			else if (tab==tabPageAdvanced)
			{
				// The NumericUpDown accepts only 100..10000 and the TrackBar only 0..4. An Options
				// default outside those ranges would make these setters throw.
				numericUpDownSleepTime.Value=o.nMonitorThreadSleepTime;
				trackBarPriorityMonitor.Value=o.nMonitorThreadPriority;
				checkBoxAutoFirst.Checked=o.bAutoFirst;
			}
			else if (tab==tabPagePrinting)
			{
				// The default Font objects are assigned by reference from the fresh Options
				// instance rather than copied.
				options.TitleFont=o.TitleFont;				 
				options.TitleFontColor=o.TitleFontColor;
				options.ButtonFont=o.ButtonFont;
				options.ButtonFontColor=o.ButtonFontColor;
				options.bColorImage=o.bColorImage;
				options.bPreviewAntiAlias=o.bPreviewAntiAlias;
				options.bButtonNumbers=o.bButtonNumbers;
				labelTitleFont.Font=options.TitleFont;
				labelTitleFont.ForeColor=options.TitleFontColor;
				labelButtonFont.Font=options.ButtonFont;
				labelButtonFont.ForeColor=options.ButtonFontColor;
				// Setting Checked fires radio_CheckedChanged only if the value changes; the
				// explicit call below covers the unchanged case.
				radioColor.Checked=options.bColorImage;
				// Set explicitly so exactly one of the two radios is checked whichever value the
				// default has.
				radioBW.Checked=!radioColor.Checked;
				checkPrintNumbers.Checked=options.bButtonNumbers;
				checkPrintAntiAlias.Checked=options.bPreviewAntiAlias;
				// The radio handlers run only on a change, so this call loads the matching picture
				// even when the check state was already the default.
				radio_CheckedChanged(null,null);		// Correct the text & color on the label too.
			}
			else if (tab==tabPageShortcut)
			{
				// Writes to the text boxes only. The path reaches options in btnOk_Click, or in
				// OptionsForm_Closing if the folder does not exist.
				textBoxPrefix.Text=o.shortcutPrefix;
				textBoxSuffix.Text=o.shortcutSuffix;
				textBoxShortcutPath.Text=o.shortcutPath;
			}
			else if (tab==tabPageMisc2)
			{
				// The enum value is used as the combo index, the reverse of the cast in
				// btnOk_Click, so both rely on the same item order.
				comboNewVerCheck.SelectedIndex=(int)o.newVersionCheck;
				checkMinSystray.Checked=o.minimizeToSystray;
				checkToolBar.Checked=o.toolBarEnable;
				checkToolBarLabels.Checked=o.toolBarEnableLabels;
				checkButtonsRight.Checked=o.enableButtons;
			}
		}

		private void comboPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is taken as the HatchStyle value, with the same item-order rule as when
			// the combo is filled.
			options.hatchStyle = (HatchStyle)comboPattern.SelectedIndex;
			// Refresh first so the previous pattern is erased. Otherwise the new hatch is drawn
			// over the old one.
			mousePictureBox.Refresh();
			highlightButton();
		}

		/// <summary>
		/// Calls Defaults once for each page, in the tab control's order.
		/// </summary>
		private void btnDefaultsAll_Click(object sender, System.EventArgs e)
		{
			// Every tab is visited, including Games, so this always marks the game settings dirty.
			foreach(TabPage tab in tabControlOptions.TabPages) 
			{
				Defaults(tab);
			}
		}

		private void comboDashStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is taken as the DashStyle value, so items must follow enum order (Solid =
			// 0).
			options.dashStyle = (DashStyle)comboDashStyle.SelectedIndex;
			mousePictureBox.Refresh();
			highlightButton();
		}

		/// <summary>
		/// Edits a font and color pair in place through ref parameters. ShowColor lets the user
		/// pick the text color in the same dialog. FontMustExist makes the dialog reject a typed
		/// font name that is not installed.
		/// </summary>
		public static void showFontDialog(ref Font initialFont, ref Color initialColor)
		{
			FontDialog fontDialog = new FontDialog();
			fontDialog.ShowColor=true;
			fontDialog.FontMustExist=true;
			fontDialog.Font=initialFont;
			fontDialog.Color=initialColor;
			// On cancel the ref arguments are left untouched, so callers can assign them back
			// unconditionally.
			if(fontDialog.ShowDialog()!=DialogResult.OK) 
			{
				return;
			}

			// Reached only on OK, so both values change together or neither does.
			initialFont=fontDialog.Font;
			initialColor=fontDialog.Color;
		}

		private void btnTitleFont_Click(object sender, System.EventArgs e)
		{
			// Passing by ref requires TitleFont and TitleFontColor to be fields, not properties.
			showFontDialog(ref options.TitleFont, ref options.TitleFontColor);
			// The sample label previews the chosen font and color, and is refreshed even after a
			// cancel, which reapplies the old values.
			labelTitleFont.Font=options.TitleFont;
			labelTitleFont.ForeColor=options.TitleFontColor;
		}

		private void btnButtonFont_Click(object sender, System.EventArgs e)
		{
			showFontDialog(ref options.ButtonFont, ref options.ButtonFontColor);
			labelButtonFont.Font=options.ButtonFont;
			labelButtonFont.ForeColor=options.ButtonFontColor;
		}

		/// <summary>
		/// Wired to both radios and also called by Defaults with null arguments, so it reads only
		/// radioColor and ignores sender and e. Switching radios fires it twice, loading the
		/// picture twice.
		/// </summary>
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			options.bColorImage=radioColor.Checked;
			if (options.bColorImage) 
			{
				// Each call decodes the embedded GIF into a new Image and assigns it to the
				// picture box.
				pictureBoxMouseImage.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
																	"LogiGamer.Res.mx500_up.gif"));
			} 
			else 
			{
				pictureBoxMouseImage.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
																	"LogiGamer.Res.mx500_up_outline.gif"));
			}
		}

		/// <summary>
		/// Printing options go into options immediately, like the Misc tab settings.
		/// </summary>
		private void checkPrintNumbers_CheckedChanged(object sender, System.EventArgs e)
		{
			options.bButtonNumbers=checkPrintNumbers.Checked;
		}

		private void checkPrintAntiAlias_CheckedChanged(object sender, System.EventArgs e)
		{
			options.bPreviewAntiAlias=checkPrintAntiAlias.Checked;
		}

		private void label11_Click(object sender, System.EventArgs e)
		{
			// The Printing tab hint label switches to the Misc tab, where color, pattern and dash
			// style also affect printing.
			tabControlOptions.SelectedTab=tabPageMisc;
		}

		/// <summary>
		/// Sets only the text box. The value reaches options in btnOk_Click.
		/// </summary>
		private void btnDesktop_Click(object sender, System.EventArgs e)
		{
			textBoxShortcutPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		}

		/// <summary>
		/// Unlike btnDesktop_Click, this writes options.shortcutPath immediately. The dialog starts
		/// from the stored option, not from the text currently in the box.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{			
			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.Description="Pick a folder where Profile Shortcuts will be saved:";
			dialog.SelectedPath=this.options.shortcutPath;
			dialog.ShowNewFolderButton=true;
			dialog.ShowDialog();
			// If the dialog is cancelled, SelectedPath keeps the initial path, so the current
			// folder stays. Both the text box and options get the same value.
			textBoxShortcutPath.Text=options.shortcutPath=dialog.SelectedPath;
		}

		/// <summary>
		/// Example: the user types a missing folder and presses OK. btnOk_Click copies it into
		/// options, this handler then fails the Exists check, and answering OK replaces both the
		/// box and options.shortcutPath with the desktop folder.
		/// </summary>
		private void OptionsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing runs for OK and Cancel alike, so an existing folder is required to leave by
			// either button.
			if (System.IO.Directory.Exists(textBoxShortcutPath.Text)) 
			{
				return;
			}

			// The Shortcuts tab is shown and the bad path selected before the message box appears,
			// so on Cancel the user lands on the field to correct.
			this.tabControlOptions.SelectedTab=tabPageShortcut;	// go to shortcut tab
			textBoxShortcutPath.Focus();
			textBoxShortcutPath.SelectAll();
			// OK replaces the folder with the desktop and lets the form close. Any other answer
			// sets e.Cancel and keeps the dialog open on the Shortcuts tab.
			if (MessageBox.Show(this,"Invalid folder for shortcut creation specified.\n Click OK to continue and set folder to desktop or Cancel to return to options form",
				"Invalid Shortcut Folder",MessageBoxButtons.OKCancel,MessageBoxIcon.Error)!=DialogResult.OK) 
			{
				e.Cancel=true;
			}
			else 
			textBoxShortcutPath.Text = options.shortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

		}

		/// <summary>
		/// Returns the chosen file's full path, or "" on cancel. The .wav filter is only the
		/// default, and "All files" lets any file be picked.
		/// </summary>
		private string browseSoundFile(string prompt, string filename)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Title=prompt;
			fd.Filter="Wave files (*.wav)|*.wav|All files (*.*)|*.*";
			// On cancel an empty string is returned, and the callers write it into the sound path
			// box.
			if (fd.ShowDialog()==DialogResult.Cancel) 
			{
				// The filename parameter is not read, so callers pass "".
				return "";
			}
			// FileName includes the directory, so the stored sound setting is an absolute path.
			return fd.FileName;
		}

		private void btnBrowseSoundDriver_Click(object sender, System.EventArgs e)
		{
            // Because a cancelled browse returns "", cancelling clears any sound file previously
            // shown in this box.
            labelSoundDriver.Text = browseSoundFile("Type in a Wave Sound file to play when the Driver is Restarted", "");
		}

		private void btnBrowseSoundAutoStart_Click(object sender, System.EventArgs e)
		{
			labelSoundAutoStart.Text=browseSoundFile("Pick a Wave Sound file to play when an Auto-Apply application is Started","");
		}

		private void btnBrowseSoundAutoStop_Click(object sender, System.EventArgs e)
		{
			labelSoundAutoStop.Text=browseSoundFile("Pick a Wave Sound file to play when an Auto-Apply application is Stopped","");
		}

		/// <summary>
		/// Plays whatever path is currently in the box, before OK has copied it into options, so a
		/// sound can be previewed without saving it.
		/// </summary>
		private void btnPlayDriver_Click(object sender, System.EventArgs e)
		{
			LogiGamerForm.playSound(labelSoundDriver.Text);
		}

		private void btnPlayStart_Click(object sender, System.EventArgs e)
		{
			LogiGamerForm.playSound(labelSoundAutoStart.Text);
		}

		private void btnPlayStop_Click(object sender, System.EventArgs e)
		{
			LogiGamerForm.playSound(labelSoundAutoStop.Text);
		}

	}
}
