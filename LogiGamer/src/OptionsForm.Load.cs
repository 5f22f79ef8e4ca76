/*
 * Fills the options dialog when it opens. It draws the outline of the highlight sample, copies
 * each stored setting from options into its control, and reads the mouse driver's game and
 * tracking values from the registry. The two style combos are filled from their enums, so an
 * item's index equals its enum value, and the index handlers and btnOk_Click depend on that. The
 * game settings are read only when GetMousewareVersion reports a version above minGamingVer;
 * otherwise both game groups are disabled. Loading ends by clearing isDirty and hiding the status
 * label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LogiGamer
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills every tab from options, the reverse of btnOk_Click; the Games tab shows what the
		/// driver's keys hold now.
		/// </summary>
		private void OptionsForm_Load(object sender, System.EventArgs e)
		{
			// The highlight sample is the left button of the small mouse picture.
			btnPath = new GraphicsPath();
			// The points are in the mouse picture's pixel coordinates. AddPolygon joins them in
			// order and closes the shape back to the first point.
			btnPath.AddPolygon(new Point[] { new Point(28, 4), new Point(40, 30), new Point(28, 36), new Point(22, 22), new Point(22, 10) });

			checkBoxApplyDefault.Checked = options.bApplyDefault;
			checkBoxBeepDriver.Checked = options.bDriverBeep;
			checkBoxBeepAppStart.Checked = options.bAppStartedBeep;
			checkBoxBeepAppStopped.Checked = options.bAppStoppedBeep;
			labelSoundDriver.Text = options.SoundDriverRestart;
			labelSoundAutoStart.Text = options.SoundAutoStart;
			labelSoundAutoStop.Text = options.SoundAutoStop;

			// Items follow the enum values, which the index handlers cast back.
			for (int i = 0; i <= (int)HatchStyle.SolidDiamond; i++)
				comboPattern.Items.Add(((HatchStyle)i).ToString());
			// DashDotDot is 4, so the loop stops before Custom (5) and never offers it.
			for (int i = 0; i <= (int)DashStyle.DashDotDot; i++)
				comboDashStyle.Items.Add(((DashStyle)i).ToString());
			// This must run after the items are added. A stored value past the end of the list
			// throws ArgumentOutOfRangeException.
			comboPattern.SelectedIndex = (int)options.hatchStyle;
			comboDashStyle.SelectedIndex = (int)options.dashStyle;

			labelTitleFont.Font = options.TitleFont;
			labelTitleFont.ForeColor = options.TitleFontColor;
			labelButtonFont.Font = options.ButtonFont;
			labelButtonFont.ForeColor = options.ButtonFontColor;
			radioColor.Checked = options.bColorImage;
			radioBW.Checked = !options.bColorImage;
			// The handler is called by hand because setting Checked to the value a radio already
			// holds raises no CheckedChanged. This way it runs once whichever radio was set.
			radio_CheckedChanged(null, null);
			checkPrintNumbers.Checked = options.bButtonNumbers;
			checkPrintAntiAlias.Checked = options.bPreviewAntiAlias;

			textBoxPrefix.Text = options.shortcutPrefix;
			textBoxSuffix.Text = options.shortcutSuffix;
			textBoxShortcutPath.Text = options.shortcutPath;
			checkShortcutIcon.Checked = options.shortcutUseProfileIcon;

			// NumericUpDown.Value and TrackBar.Value both throw ArgumentOutOfRangeException when
			// the stored number lies outside the control's Minimum..Maximum range.
			numericUpDownSleepTime.Value = options.nMonitorThreadSleepTime;
			trackBarPriorityMonitor.Value = options.nMonitorThreadPriority;
			// The stored priority is cast to ThreadPriority for the label. For example, 3 shows as
			// AboveNormal and 2 as Normal.
			labelMonitorValue.Text = ((ThreadPriority)options.nMonitorThreadPriority).ToString();
			checkBoxAutoFirst.Checked = options.bAutoFirst;

			comboNewVerCheck.SelectedIndex = (int)options.newVersionCheck;
			checkMinSystray.Checked = options.minimizeToSystray;
			checkToolBar.Checked = options.toolBarEnable;
			checkToolBarLabels.Checked = options.toolBarEnableLabels;
			checkButtonsRight.Checked = options.enableButtons;
			checkDefaultLock.Checked = options.bDefaultLock;

			// Games tab: the values btnOk_Click writes, as the driver holds them now.
			mousewareVersion = LogiGamerForm.GetMousewareVersion();
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL);
			// Detection shows as on only when the machine key exists and UseLGGameScheme reads
			// exactly "On". A missing key or value reads as off.
			checkGameDetect.Checked = registryKey != null && (string)registryKey.GetValue("UseLGGameScheme", "Off") == "On";
			if (registryKey != null)
				registryKey.Close();
			// Only versions strictly above minGamingVer get the per-user game settings.
			if (mousewareVersion > minGamingVer)
			{
				registryKey = Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_GAMING);
				if (registryKey != null)
				{
					// Each flag is a DWORD that checks its box only when it equals 1; a missing
					// value defaults to 0. If the gaming key is absent, all six boxes keep their
					// designer state.
					checkAccel.Checked = (int)registryKey.GetValue("GamerAcceleration", 0) == 1;
					checkSpeed.Checked = (int)registryKey.GetValue("GamerScaling", 0) == 1;
					checkOrient.Checked = (int)registryKey.GetValue("GamerOrientation", 0) == 1;
					checkKeypress.Checked = (int)registryKey.GetValue("GamerMappingKeys", 0) == 1;
					checkOther.Checked = (int)registryKey.GetValue("GamerMappingsOther", 0) == 1;
					checkHand.Checked = (int)registryKey.GetValue("GamerMappingButton", 0) == 1;
					registryKey.Close();
				}
				registryKey = Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL);
				// This reads the user's technical key, not the machine's. Anything but "Speed",
				// including a missing key, selects Precision.
				radioSpeed.Checked = registryKey != null && (string)registryKey.GetValue("OptimizeTracking", "Precision") == "Speed";
				radioPrecision.Checked = !radioSpeed.Checked;
				if (registryKey != null)
					registryKey.Close();
				// Here the game group follows the detection box, while groupTracking stays
				// enabled.
				groupGameSettings.Enabled = checkGameDetect.Checked;
			}
			else
			{
				groupGameSettings.Enabled = false;
				groupTracking.Enabled = false;
			}

			// Filling the Games tab fired its change handlers; nothing has changed yet.
			isDirty = false;
			labelStatus.Visible = false;
		}
	}
}
