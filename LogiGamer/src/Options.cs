/*
 * Holds the user's display, monitoring, shortcut, update-check, toolbar and sound preferences, and
 * moves them between these fields and HKEY_CURRENT_USER\Software\LogiGamer. The constructor fills
 * every field with defaults, and Load uses most of the current field values as fallbacks for
 * registry values that are missing. Booleans, dates and text are stored as strings and parsed
 * back; colours, styles, priority and sleep time are stored as integers, and fonts go through
 * RegistryFont. If any value is unreadable or out of range, Load resets everything to defaults.
 * Save writes the same names back, and Clone copies the fields into a new instance.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using melriLin;

namespace LogiGamer
{
	/// <summary>
	/// Reads the user's options from registry
	/// Or defaults
	/// </summary>
	public class Options : ICloneable
	{
		/// <summary>
		/// Relative to HKEY_CURRENT_USER. Load and Save create the LogiGamer subkey under Software
		/// when it is missing.
		/// </summary>
		public const string REGKEY_OPTIONS = @"Software\LogiGamer\";

		/// <summary>
		/// The priority is kept as the int value of a ThreadPriority, and Load rejects values
		/// outside Lowest through Highest.
		/// </summary>
		public const int DefaultThreadPriority  = 0;
		public const int DefaultThreadSleepTime = 1000;
		/// <summary>
		/// Load accepts sleep times from 100 through 10000 inclusive, and anything outside makes it
		/// fall back to all defaults.
		/// </summary>
		public const int MaxThreadSleepTime     = 10000;
		public const int MinThreadSleepTime     = 100;

		//video options :
		public System.Drawing.Color     highlightColor;
		/// <summary>
		/// Stored under the registry name highlightPattern, while dashStyle is stored under
		/// highlightRectangle, so the registry names differ from the field names.
		/// </summary>
		public System.Drawing.Drawing2D.HatchStyle hatchStyle;
		public System.Drawing.Drawing2D.DashStyle  dashStyle;

		//y wait for driver events
		public bool bApplyDefault;
		public bool bDriverBeep;
		public bool bAppStartedBeep;
		public bool bAppStoppedBeep;
		public bool bAutoFirst;
		public int  nMonitorThreadPriority;
		public int  nMonitorThreadSleepTime;

		public System.Drawing.Font TitleFont = new Font("Arial", 18);
		public System.Drawing.Font ButtonFont = new Font("Arial", 10);
		public System.Drawing.Color TitleFontColor = Color.Black;
		public System.Drawing.Color ButtonFontColor = Color.Black;
		public bool bColorImage;
		public bool bButtonNumbers;
		public bool bPreviewAntiAlias;

		public string shortcutPrefix;
		public string shortcutSuffix;
		public string shortcutPath;
		public bool shortcutUseProfileIcon;

		/// <summary>
		/// Stored as DateTime.ToString text and read back with DateTime.Parse, so the stored form
		/// follows the current culture.
		/// </summary>
		public DateTime newVersionLastCheck;
		//not a registry value :
		public enum NewVersionChecks { Daily, Weekly, Weekly2, Monthly, Launch, Never }
		/// <summary>
		/// Indexed by the int value of NewVersionChecks: Daily 1, Weekly 7, Weekly2 14, Monthly 30,
		/// Launch 0, Never -1. The array has to stay in the same order as the enum.
		/// </summary>
		public static int[] newVersionChecksDays = {1, 7, 14, 30, 0, -1};

		/// <summary>
		/// Stored as the int value of the enum; for example, a stored 1 reads back as Weekly.
		/// </summary>
		public NewVersionChecks newVersionCheck;
		public bool minimizeToSystray;

		public bool toolBarEnable;
		public bool toolBarEnableLabels;
		public bool enableButtons;
		/// <summary>
		/// The sound settings are strings that Load reads with empty-string fallbacks rather than
		/// with the current values.
		/// </summary>
		public string SoundDriverRestart;
		public string SoundAutoStart;
		public string SoundAutoStop;

		public bool bDefaultLock;

		/// <summary>
		/// Default runs first so that every field already has a value when Load uses it as a
		/// fallback.
		/// </summary>
		public Options()
		{
			Default();
		}

		public void Load()
		{
	  		// Opened read-only, because Load only reads values.
	  		RegistryKey key = Registry.CurrentUser.OpenSubKey(REGKEY_OPTIONS);
		   	// When the key is missing, it is created under Software and reopened, so the rest of
		   	// Load always has a key to read from, and each GetValue then returns its fallback.
		   	if(key==null)
			{
				key = Registry.CurrentUser.OpenSubKey(@"Software\", true);
				key.CreateSubKey("LogiGamer").Close();
				key.Close();
				key = Registry.CurrentUser.OpenSubKey(REGKEY_OPTIONS);
			}

			
			// Any exception in this block, whether from an unboxing cast, bool.Parse,
			// DateTime.Parse or a range check, shows one message and resets all fields with
			// Default, including fields already read.
			try
			{
				System.Drawing.Font fnt = null;
				// Colours are stored as 32-bit ARGB ints, and the (int) unboxing throws if the
				// stored value is not an int, which sends Load to the fallback.
				highlightColor    = Color.FromArgb((int)key.GetValue("highlightColor", highlightColor.ToArgb()));
				// When RegistryFont.Read returns null, the current font is kept.
				fnt = RegistryFont.Read(key, "Title");
				if (fnt != null) TitleFont       = fnt;
				TitleFontColor    = Color.FromArgb((int)key.GetValue("TitleFontColor", TitleFontColor.ToArgb()));
				fnt = RegistryFont.Read(key, "Button");
				if (fnt != null) ButtonFont      = fnt;
				ButtonFontColor    = Color.FromArgb((int)key.GetValue("ButtonFontColor", ButtonFontColor.ToArgb()));
				// Booleans are stored as "True" or "False" strings. The value is turned into text
				// and parsed, so "True" gives true, while a stored DWORD 1 becomes "1" and makes
				// bool.Parse throw.
				bApplyDefault     = bool.Parse((key.GetValue("bApplyDefault", bApplyDefault.ToString())).ToString());
				bDriverBeep       = bool.Parse((key.GetValue("bDriverBeep", bDriverBeep.ToString())).ToString());
				bAppStartedBeep   = bool.Parse((key.GetValue("bAppStartedBeep", bAppStartedBeep.ToString())).ToString());
				bAppStoppedBeep   = bool.Parse((key.GetValue("bAppStoppedBeep", bAppStoppedBeep.ToString())).ToString());
				nMonitorThreadPriority = (int)key.GetValue("nMonitorThreadPriority", DefaultThreadPriority);
				bAutoFirst        = bool.Parse((key.GetValue("bAutoFirst", bAutoFirst.ToString())).ToString());
				bColorImage       = bool.Parse((key.GetValue("bColorImage", bColorImage.ToString())).ToString());
				bButtonNumbers    = bool.Parse((key.GetValue("bButtonNumbers", bButtonNumbers.ToString())).ToString());
				bPreviewAntiAlias = bool.Parse((key.GetValue("bPreviewAntiAlias", bPreviewAntiAlias.ToString())).ToString());

				// Checked against the ThreadPriority bounds, Lowest 0 and Highest 4; for example,
				// a stored 5 is rejected and all defaults are restored.
				if ((int)ThreadPriority.Lowest > nMonitorThreadPriority || nMonitorThreadPriority > (int)ThreadPriority.Highest)
					throw new Exception(String.Format("nMonitorThreadPriority parameter must be between {0:d} and {1:d}",(int)ThreadPriority.Lowest, (int)ThreadPriority.Highest));

				nMonitorThreadSleepTime = (int)key.GetValue("nMonitorThreadSleepTime", DefaultThreadSleepTime);
				// Example: a stored 50 is below 100 and fails, while 1000 passes.
				if (MinThreadSleepTime > nMonitorThreadSleepTime || nMonitorThreadSleepTime > MaxThreadSleepTime)
					throw new Exception(String.Format("nMonitorThreadPriority parameter must be between {0:d} and {1:d}",MinThreadSleepTime, MaxThreadSleepTime));


				// The int under highlightPattern is cast to HatchStyle, and any value from 0
				// through SolidDiamond passes.
				hatchStyle = (System.Drawing.Drawing2D.HatchStyle)key.GetValue("highlightPattern", (int)System.Drawing.Drawing2D.HatchStyle.Percent50);
				if (0>(int)hatchStyle || (int) hatchStyle > (int) System.Drawing.Drawing2D.HatchStyle.SolidDiamond)
					throw new Exception(String.Format("highlightPattern parameter must be between {0:d} and {1:d}",3, 36));

				// The upper bound is the number of DashStyle names minus one, which relies on the
				// values running from 0 with no gaps. Solid through Custom are 0 to 5, so a stored
				// 6 is rejected.
				dashStyle = (System.Drawing.Drawing2D.DashStyle)key.GetValue("highlightRectangle", (int)System.Drawing.Drawing2D.DashStyle.Solid);
				if (0>(int)dashStyle || (int) dashStyle > Enum.GetNames(typeof(System.Drawing.Drawing2D.DashStyle)).Length - 1)
					throw new Exception(String.Format("highlightRectangle parameter must be between {0:d} and {1:d}",1, 0));

				// These strings fall back to the current field values, and ToString passes a
				// stored string through unchanged.
				shortcutPrefix     = key.GetValue("shortcutPrefix", shortcutPrefix).ToString();
				shortcutSuffix     = key.GetValue("shortcutSuffix", shortcutSuffix).ToString();
				shortcutPath       = key.GetValue("shortcutPath",   shortcutPath).ToString();
				shortcutUseProfileIcon  = bool.Parse((key.GetValue("shortcutUseProfileIcon", shortcutUseProfileIcon.ToString())).ToString());

				// When the value is missing, the fallback is the current time. A stored text that
				// DateTime.Parse cannot read sends Load to the defaults.
				newVersionLastCheck     = DateTime.Parse((key.GetValue("newVersionLastCheck", DateTime.Now.ToString())).ToString());
				newVersionCheck         = (NewVersionChecks)(int)key.GetValue("newVersionCheck", (int)NewVersionChecks.Weekly);
				minimizeToSystray       = bool.Parse((key.GetValue("minimizeToSystray", minimizeToSystray.ToString())).ToString());

				toolBarEnable        = bool.Parse((key.GetValue("toolBarEnable", toolBarEnable.ToString())).ToString());
				toolBarEnableLabels  = bool.Parse((key.GetValue("toolBarEnableLabels", toolBarEnableLabels.ToString())).ToString());
				enableButtons        = bool.Parse((key.GetValue("enableButtons", enableButtons.ToString())).ToString());
				// The sound paths fall back to empty strings.
				SoundDriverRestart   = key.GetValue("SoundDriverRestart", "").ToString();
				SoundAutoStart       = key.GetValue("SoundAutoStart", "").ToString();
				SoundAutoStop        = key.GetValue("SoundAutoStop", "").ToString();
				bDefaultLock         = bool.Parse((key.GetValue("bDefaultLock", bDefaultLock.ToString())).ToString());
			}
			catch (Exception e)
			{
				// Only the first failing value is reported, and e.Message carries its reason.
				MessageBox.Show("Error while reading user preferences (options).\nDefault Values have been loaded. Go to Tools->Options to change your preferences\n\nError Details: " + e.Message,
					"Error while reading user preferences (options)",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				Default();
			}
			finally
			{
				// The key is closed whether the read succeeded or fell back to defaults.
				key.Close();	
			}
		}

		public void Save()
		{
			// Opened writable. The same create-and-reopen step as in Load makes sure the key
			// exists.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(REGKEY_OPTIONS, true);
			if(key==null)
			{
				key = Registry.CurrentUser.OpenSubKey(@"Software\", true);
				key.CreateSubKey("LogiGamer").Close();
				key.Close();
				key = Registry.CurrentUser.OpenSubKey(REGKEY_OPTIONS, true);
			}

			// The value kinds written here must match what Load expects: ARGB, enum, priority and
			// sleep values as ints, and booleans and dates as strings. A boolean written as an int
			// would come back as "1" and fail bool.Parse.
			key.SetValue("highlightColor",    highlightColor.ToArgb());
			key.SetValue("bApplyDefault",     bApplyDefault.ToString());
			key.SetValue("bDriverBeep",       bDriverBeep.ToString());
			key.SetValue("bAppStartedBeep",   bAppStartedBeep.ToString());
			key.SetValue("bAppStoppedBeep",   bAppStoppedBeep.ToString());
			key.SetValue("bAutoFirst",        bAutoFirst.ToString());
			key.SetValue("nMonitorThreadPriority", nMonitorThreadPriority);
			key.SetValue("nMonitorThreadSleepTime",(int) nMonitorThreadSleepTime);

			// The names highlightPattern and highlightRectangle must stay the same as the names
			// Load reads.
			key.SetValue("highlightPattern",  (int)hatchStyle);
			key.SetValue("highlightRectangle",(int)dashStyle);

			// Fonts are written under the names Title and Button, which are the names Load passes
			// to RegistryFont.Read.
			RegistryFont.Write(TitleFont, key, "Title");
			key.SetValue("TitleFontColor", TitleFontColor.ToArgb());
			RegistryFont.Write(ButtonFont, key, "Button");
			key.SetValue("ButtonFontColor", ButtonFontColor.ToArgb());

			key.SetValue("bColorImage",       bColorImage.ToString());
			key.SetValue("bButtonNumbers",    bButtonNumbers.ToString());
			key.SetValue("bPreviewAntiAlias", bPreviewAntiAlias.ToString());

			key.SetValue("shortcutPrefix",    shortcutPrefix);
			key.SetValue("shortcutSuffix",    shortcutSuffix);
			key.SetValue("shortcutPath",      shortcutPath);
			key.SetValue("shortcutUseProfileIcon",  shortcutUseProfileIcon.ToString());

			key.SetValue("shortcutUseProfileIcon",  shortcutUseProfileIcon.ToString());
			// Written in the current culture's date format, which Load parses back with
			// DateTime.Parse.
			key.SetValue("newVersionLastCheck", newVersionLastCheck.ToString());
			key.SetValue("newVersionCheck",     (int)newVersionCheck);
			key.SetValue("minimizeToSystray",   minimizeToSystray.ToString());

			key.SetValue("toolBarEnable",      toolBarEnable.ToString());
			key.SetValue("toolBarEnableLabels",toolBarEnableLabels.ToString());
			key.SetValue("enableButtons",      enableButtons.ToString());
			key.SetValue("SoundDriverRestart", SoundDriverRestart.ToString());
			key.SetValue("SoundAutoStart",     SoundAutoStart.ToString());
			key.SetValue("SoundAutoStop",      SoundAutoStop.ToString());
			key.SetValue("bDefaultLock",       bDefaultLock.ToString());

			key.Close();
		}

		/// <summary>
		/// Copies each field into a new Options and overwrites the values its constructor set. Font
		/// fields are references, so the clone and the source share the same Font objects.
		/// </summary>
		public virtual object Clone()
		{
			Options newOptions = new Options();

			newOptions.highlightColor  =  highlightColor;
			newOptions.hatchStyle      =  hatchStyle;
			newOptions.dashStyle       =  dashStyle;

			newOptions.bApplyDefault   =  bApplyDefault;
			newOptions.bDriverBeep     =  bDriverBeep;
			newOptions.bAppStartedBeep =  bAppStartedBeep;
			newOptions.bAppStoppedBeep =  bAppStoppedBeep;
			newOptions.nMonitorThreadPriority = nMonitorThreadPriority;
			newOptions.nMonitorThreadSleepTime = nMonitorThreadSleepTime;
			newOptions.bAutoFirst      =  bAutoFirst;

			newOptions.TitleFont       =  TitleFont;
			newOptions.ButtonFont      =  ButtonFont;
			newOptions.TitleFontColor  =  TitleFontColor;
			newOptions.ButtonFontColor =  ButtonFontColor;
			newOptions.bColorImage     =  bColorImage;
			newOptions.bButtonNumbers  =  bButtonNumbers;
			newOptions.bPreviewAntiAlias   =  bPreviewAntiAlias;

			newOptions.shortcutPrefix   =  shortcutPrefix;
			newOptions.shortcutSuffix   =  shortcutSuffix;
			newOptions.shortcutPath     =  shortcutPath;
			newOptions.shortcutUseProfileIcon =  shortcutUseProfileIcon;
			newOptions.newVersionLastCheck    = newVersionLastCheck;
			newOptions.newVersionCheck        = newVersionCheck;
			newOptions.minimizeToSystray      = minimizeToSystray;

			newOptions.toolBarEnable = toolBarEnable;
			newOptions.toolBarEnableLabels = toolBarEnableLabels;
			newOptions.enableButtons = enableButtons;
			newOptions.SoundDriverRestart = SoundDriverRestart;
			newOptions.SoundAutoStart = SoundAutoStart;
			newOptions.SoundAutoStop = SoundAutoStop;
			newOptions.bDefaultLock  = bDefaultLock;

			return newOptions;
		}
		/// <summary>
		/// Sets every field to its initial value. Load calls it again when any stored value fails,
		/// so all settings go back to their defaults together.
		/// </summary>
		public void Default()
		{
			highlightColor = Color.Red;
			hatchStyle     = System.Drawing.Drawing2D.HatchStyle.Percent50;
			bApplyDefault  = true;
			bDriverBeep    = true;   
			bAppStartedBeep   = false;
			bAppStoppedBeep   = false;
			nMonitorThreadPriority = DefaultThreadPriority;  
			nMonitorThreadSleepTime    = DefaultThreadSleepTime;
			dashStyle      = System.Drawing.Drawing2D.DashStyle.Solid;
			bAutoFirst     = false;
			TitleFont      = new Font("Arial", 18);
			TitleFontColor = Color.Black;
			ButtonFont     = new Font("Arial", 10);
			ButtonFontColor= Color.Black;
			bColorImage    = false;
			bButtonNumbers = true;
			bPreviewAntiAlias = true;
			shortcutPrefix = "LogiGamer ";
			shortcutSuffix = "";
			// The shortcut folder starts as the user's desktop directory.
			shortcutPath   = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			shortcutUseProfileIcon = false;
			// The last update check starts at the current time.
			newVersionLastCheck    = DateTime.Now;
			newVersionCheck        = NewVersionChecks.Weekly;
			minimizeToSystray      = false;

			toolBarEnable          = true;
			toolBarEnableLabels    = true;
			enableButtons          = false;
			SoundDriverRestart     = "";
			SoundAutoStart         = "";
			SoundAutoStop          = "";
			bDefaultLock           = false;

		}
	}
}
