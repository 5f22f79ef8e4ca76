using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace LogiGamer
{
	public partial class LogiGamerForm : System.Windows.Forms.Form
	{
		// PlaySound flags: return at once, and pszSound names a file.
		public const UInt32 SND_ASYNC    = 0x0001;
		public const UInt32 SND_FILENAME = 0x00020000;

		private void LogiGamerForm_Load(object sender, System.EventArgs e)
		{
			// The start runs once: Mono raises Load again whenever the window's handle is remade
			// (setting ShowInTaskbar, when going to the tray and back, remakes it).
			Load -= new EventHandler(LogiGamerForm_Load);
			options.Load();
			currentMouse = getCurrentMouse();

			comboButtons = new ComboBox[] { comboButton1, comboButton2, comboButton3, comboButton4, comboButton5, comboButton6, comboButton7, comboButton8 };
			keystrokeButtons = new Button[] { btnCombo1, btnCombo2, btnCombo3, btnCombo4, btnCombo5, btnCombo6, btnCombo7, btnCombo8 };
			textBoxKeys = new TextBox[] { textBoxKey1, textBoxKey2, textBoxKey3, textBoxKey4, textBoxKey5, textBoxKey6, textBoxKey7, textBoxKey8 };
			comboLabels = new Label[] { comboLabel1, comboLabel2, comboLabel3, comboLabel4, comboLabel5, comboLabel6, comboLabel7, comboLabel8 };
			keystrokes = new Keystroke[NUMBUTTONS];

			// Every combo lists the assignments of Buttons.xml in file order, less those that
			// need a newer driver than the one installed.
			float version = GetMousewareVersion();
			XmlDocument xdButtons = new XmlDocument();
			xdButtons.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Buttons.xml"));
			foreach (XmlElement xeButton in xdButtons.GetElementsByTagName("button"))
			{
				string minVersion = xeButton.GetAttribute("minVer");
				if (minVersion != "" && version < float.Parse(minVersion, CultureInfo.CreateSpecificCulture("en-US")))
					continue;
				for (int i = 0; i < NUMBUTTONS; i++)
					comboButtons[i].Items.Add(xeButton.GetAttribute("value"));
			}

			formHeight = this.Height;
			dragCursorCopy = Cursors.Hand;
			dragCursorSwap = Cursors.SizeWE;
			menuEventHandler = new EventHandler(menuItemProfile1_Click);

			// The toolbar makes the form taller, which moves the bottom-anchored rows down.
			if (options.toolBarEnable)
				toolBarCreate();
			createGfx();
			createButtonHotSpots();
			enableButtons(options.enableButtons);
			menuContextMainChecks();
			toolTipsCreate();
			AppendSystemMenu();

			RegistryKey rKeyRun = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
			menuToolsStartup.Checked = rKeyRun != null && rKeyRun.GetValue("LogiGamer") != null;
			if (rKeyRun != null)
				rKeyRun.Close();

			profilesPopulateCombo();
			profileLoad();

			// The arguments the shortcuts and the startup entry pass: "<profile>" /q applies the
			// profile and quits, /a starts Auto-Apply, /m goes to the system tray.
			bool quit = false, autoApply = false, minimize = false;
			string profile = null;
			foreach (string arg in args)
			{
				switch (arg.ToLower())
				{
					case "/q": quit = true; break;
					case "/a": autoApply = true; break;
					case "/m": minimize = true; break;
					default: profile = arg; break;
				}
			}
			// Only a profile the list holds (found without case, as the registry finds it).
			int found = comboProfile.FindStringExact(profile);
			if (found != -1)
			{
				profileApply(comboProfile.Items[found].ToString(), false, options.bDriverBeep);
				comboProfile.SelectedIndex = found;
			}
			if (quit)
			{
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			if (autoApply)
				menuToolsAutoApply_Click(null, null);
			if (minimize)
				BeginInvoke(new MethodInvoker(minimizeToTray));

			int days = Options.newVersionChecksDays[(int)options.newVersionCheck];
			if (days >= 0 && (DateTime.Now - options.newVersionLastCheck).TotalDays >= days)
			{
				updateThread = new Thread(new ThreadStart(updateThreadHandler));
				updateThread.IsBackground = true;
				updateThread.Start();
			}
		}

		/// <summary>
		/// Drawing surfaces, pens and brushes for the button highlight; rebuilt whenever the
		/// layout moves, since comboButtonRects follow the rows.
		/// </summary>
		public void createGfx()
		{
			gfx = this.CreateGraphics();
			mouseGfx = mousePictureBox.CreateGraphics();
			highlightPen = new Pen(options.highlightColor);
			highlightPen.DashStyle = options.dashStyle;
			highlightBrush = new HatchBrush(options.hatchStyle, options.highlightColor, Color.Transparent);
			controlPen = new Pen(SystemColors.Control);

			// A button's row runs from its number label to the right end of the widest combo.
			comboButtonRects = new Rectangle[NUMBUTTONS];
			for (int i = 0; i < NUMBUTTONS; i++)
			{
				Rectangle row = Rectangle.Union(comboLabels[i].Bounds,
					new Rectangle(comboButtons[i].Left, comboButtons[i].Top, 224, comboButtons[i].Height));
				row.Inflate(1, 1);
				comboButtonRects[i] = row;
			}
		}
	}
}
