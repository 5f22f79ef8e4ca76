using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace LogiGamer.Tests
{
	/// <summary>The File menu, the tray icon and its menu, Exit, the Options dialog and the main
	/// window's context menu.</summary>
	public class FileMenuTests
	{
		[Fact]
		public void ExportedProfileComesBackOnImport()
		{
			Host.Reset();
			string file = Path.Combine(Path.GetTempPath(), "exported-default.reg");
			File.Delete(file);
			// The comment holds an apostrophe, double quotes and a backslash. The final assertion
			// checks that export and import carry them through unchanged.
			const string Usability = Host.Schemes + @".default\Devices\BAB03DA4_0001\CurrentSetting\0001\Usability";
			Registry.CurrentUser.OpenSubKey(Usability, true).SetValue("Comment", @"Tom's ""fast"" C:\set");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// The save dialog is given the temporary file, which must begin with the REGEDIT4
				// header.
				Host.Answer(Host.PickFile(file));
				Host.Click(form, "menuFileExport");
				Assert.StartsWith("REGEDIT4", File.ReadAllText(file));

				// Export All opens two dialogs, both answered OK. The default profile's file is
				// then expected in shortcutPath under this name.
				Host.Answer(Host.With(DialogResult.OK), Host.With(DialogResult.OK));
				Host.Click(form, "menuFileExportAll");
				Assert.True(File.Exists(Path.Combine(form.options.shortcutPath, "LogiGamer Profile - .default.reg")));

				// Deleting the profile leaves the import as the only source of the values checked
				// next. Yes answers the question the import asks after the file is picked.
				Registry.CurrentUser.DeleteSubKeyTree(Host.Schemes + ".default");
				Host.Answer(Host.PickFile(file), Host.With(DialogResult.Yes));
				Host.Click(form, "menuFileImport");
				// The indices pick boxes from comboButtons, the per-button assignment combos,
				// which now show the imported profile.
				Assert.Equal("Click", Host.Combo(form, 0).SelectedItem);
				Assert.Equal("Forward", Host.Combo(form, 7).SelectedItem);
				form.Close();
			});
			// This runs outside OnUi, after the form and its dialogs are disposed.
			Assert.Equal(@"Tom's ""fast"" C:\set", Registry.CurrentUser.OpenSubKey(Usability).GetValue("Comment"));
		}

		[Fact]
		public void TrayMenuAppliesProfilesRestartsTheDriverAndShowsTheWindow()
		{
			Host.Reset();
			Registry.CurrentUser.CreateSubKey(Host.Schemes + "game");
			// A second profile, copied from .default, gives the tray's profile submenu an entry to
			// switch to.
			RegistryUtilsCopy(".default", "game");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				int height = form.Height;
				// This is an unsaved edit, so isDirty is true before the trip to the tray.
				Host.Combo(form, 1).SelectedItem = "Unassigned";
				// The system menu's "Minimize to System Tray" item, as Windows reports its click.
				Message command = Message.Create(form.Handle, 0x0112, (IntPtr)39434, IntPtr.Zero);
				// WndProc is protected, so it is reached by reflection. MethodInfo.Invoke
				// dispatches virtually, so the form's own override runs.
				typeof(Form).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { command });
				Assert.False(form.Visible);
				Assert.True(Host.Field<NotifyIcon>(form, "notifyIcon").Visible);
				// The item is found by its text, ampersand included.
				Host.Field<ContextMenu>(form, "contextMenuNotify").MenuItems.Cast<MenuItem>().First(m => m.Text == "&Show").PerformClick();
				Application.DoEvents();
				Assert.True(form.Visible);
				// After Show the notifyIcon field is null again; the icon exists only while the
				// window is in the tray.
				Assert.Null(Host.Field<NotifyIcon>(form, "notifyIcon"));
				// The start ran once: the unsaved edit and the window's height are as they were.
				Assert.Equal("Unassigned", Host.Combo(form, 1).SelectedItem);
				Assert.True(form.isDirty);
				Assert.Equal(height, form.Height);

				// This sends the window to the tray again from the File menu. The tray menu is
				// read after the click, and its first item names the current profile in
				// parentheses.
				Host.Click(form, "menuFileTray");
				ContextMenu tray = Host.Field<ContextMenu>(form, "contextMenuNotify");
				MenuItem profiles = tray.MenuItems[0];
				Assert.Equal("Profiles (.default)", profiles.Text);
				profiles.MenuItems.Cast<MenuItem>().First(m => m.Text == "game").PerformClick();
				Assert.Equal("Profiles (game)", profiles.Text);
				// Picking a profile updates both the menu text and the driver's Current Scheme
				// value.
				Assert.Equal("game", Registry.CurrentUser.OpenSubKey(Host.Schemes).GetValue("Current Scheme"));

				tray.MenuItems.Cast<MenuItem>().First(m => m.Text == "&Restart Driver").PerformClick();
				Assert.False(form.Visible);
				tray.MenuItems.Cast<MenuItem>().First(m => m.Text == "E&xit").PerformClick();
				// Exit may either dispose the form or only hide it; both pass.
				Assert.True(form.IsDisposed || !form.Visible);
			});
			Assert.Contains("EM_EXEC /Q: 1 driver process(es) told to quit", Host.StubLog());
		}

		[Fact]
		public void MinimizingGoesToTheTrayWhenTheOptionSaysSo()
		{
			Host.Reset();
			// A window manager, which minimizes the window as a user's click on its title bar does.
			Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });
			try
			{
				Host.OnUi(() =>
				{
					LogiGamerForm form = Host.Start();
					form.options.minimizeToSystray = true;
					// This waits up to 15 s for any active window, as a sign the window manager is
					// running. The result is not asserted.
					Host.WaitFor(() => Host.Run("xdotool", "getactivewindow") == 0);
					// openbox may not manage the new window yet at the first request, so it is asked again.
					for (int i = 0; i < 3 && form.Visible; i++)
					{
						// RunPumping keeps the UI thread handling messages while xdotool runs,
						// since the window must answer X requests meanwhile. ^LogiGamer$ matches
						// the title exactly.
						string window = Host.RunPumping("xdotool", "search --name ^LogiGamer$").Trim();
						Host.RunPumping("xdotool", "windowminimize " + window);
						// Each try waits up to 5 s for the form to hide, with at most three tries.
						Host.WaitFor(() => !form.Visible, 5000);
					}
					Assert.False(form.Visible);
					Assert.True(Host.Field<NotifyIcon>(form, "notifyIcon").Visible);
					form.Close();
				});
			}
			finally
			{
				// The process is killed in finally, so a failed test leaves no window manager
				// running for the next one.
				wm.Kill();
			}
		}

		static void RegistryUtilsCopy(string from, string to)
		{
			// The source profile must exist. The target is created or opened before copying.
			melriLin.RegistryUtils.CopyKey(Registry.CurrentUser.OpenSubKey(Host.Schemes + from), Registry.CurrentUser.CreateSubKey(Host.Schemes + to));
		}

		[Fact]
		public void ExitWithUnsavedChangesAsksAndCancelKeepsTheWindow()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// "Back" on the first button makes the form dirty, so Exit asks to save.
				Host.Combo(form, 0).SelectedItem = "Back";
				Host.Answer(Host.With(DialogResult.Cancel));
				Host.Click(form, "menuFileExit");
				// Seen lists the titles of the answered dialogs. Cancel on the question leaves the
				// window open.
				Assert.Equal(new[] { "Save changes before exiting?" }, Host.Seen);
				Assert.True(form.Visible);

				Host.Answer(Host.With(DialogResult.Yes));
				Host.Click(form, "menuFileExit");
				// Yes saves and then exits. The saved assignment is checked after OnUi returns.
				Assert.True(form.IsDisposed || !form.Visible);
			});
			// The left short click assignment is stored as a single subkey, named in lower case.
			Assert.Equal("back", Registry.CurrentUser.OpenSubKey(Host.Schemes + @".default\Devices\BAB03DA4_0001\CurrentSetting\0001\Assignments\LeftMouseShortClick").GetSubKeyNames().Single());
		}

		/// <summary>
		/// Returns an answer for the Options dialog that first makes the change and then clicks OK.
		/// This runs the dialog's own save path, where setting DialogResult would not.
		/// </summary>
		static Action<Form> OptionsTab(Action<Form> change)
		{
			return f =>
			{
				change(f);
				Host.Field<Button>(f, "btnOk").PerformClick();
			};
		}

		[Fact]
		public void OptionsAreSavedReadBackAndCancelChangesNothing()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(OptionsTab(f =>
				{
					Host.Field<CheckBox>(f, "checkBoxApplyDefault").Checked = false;
					// The index equals the enum value because the combo is filled in enum order.
					Host.Field<ComboBox>(f, "comboPattern").SelectedIndex = (int)System.Drawing.Drawing2D.HatchStyle.Cross;
					Host.Field<ComboBox>(f, "comboDashStyle").SelectedIndex = (int)System.Drawing.Drawing2D.DashStyle.Dot;
					Host.Field<NumericUpDown>(f, "numericUpDownSleepTime").Value = 2500;
					Host.Field<TrackBar>(f, "trackBarPriorityMonitor").Value = 3;
					Host.Field<TextBox>(f, "textBoxPrefix").Text = "Game ";
					Host.Field<ComboBox>(f, "comboNewVerCheck").SelectedIndex = (int)Options.NewVersionChecks.Never;
					Host.Field<CheckBox>(f, "checkDefaultLock").Checked = true;
					OptionsForm options = (OptionsForm)f;
					// The font is set directly on the dialog's own options object rather than
					// through a control. OK must still carry it into storage.
					options.options.TitleFont = new Font("DejaVu Serif", 20, FontStyle.Bold | FontStyle.Italic);
				}));
				Host.Click(form, "menuToolsOptions");
				// highlightBrush is read untyped and cast to reach its pattern.
				Assert.Equal(System.Drawing.Drawing2D.HatchStyle.Cross, ((System.Drawing.Drawing2D.HatchBrush)Host.Field(form, "highlightBrush")).HatchStyle);
				Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dot, Host.Field<Pen>(form, "highlightPen").DashStyle);
				// .Default is now read-only.
				Assert.False(Host.Combo(form, 0).Enabled);

				// On the second visit the dialog must show the saved values. Cancel is set
				// directly, so the prefix edit must not reach form.options.
				Host.Answer(f =>
				{
					Assert.False(Host.Field<CheckBox>(f, "checkBoxApplyDefault").Checked);
					Assert.Equal(2500m, Host.Field<NumericUpDown>(f, "numericUpDownSleepTime").Value);
					Host.Field<TextBox>(f, "textBoxPrefix").Text = "Changed ";
					f.DialogResult = DialogResult.Cancel;
				});
				Host.Click(form, "menuToolsOptions");
				Assert.Equal("Game ", form.options.shortcutPrefix);
				form.Close();
			});
			// A fresh Options loaded from storage shows what OK persisted, not only the copy held
			// in memory.
			Options read = new Options();
			read.Load();
			Assert.False(read.bApplyDefault);
			Assert.Equal(3, read.nMonitorThreadPriority);
			Assert.Equal(2500, read.nMonitorThreadSleepTime);
			Assert.Equal("Game ", read.shortcutPrefix);
			Assert.Equal(Options.NewVersionChecks.Never, read.newVersionCheck);
			Assert.True(read.bDefaultLock);
			Assert.Equal(20f, read.TitleFont.SizeInPoints);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, read.TitleFont.Style);
		}

		[Fact]
		public void DefaultsAndTheGamesTabWriteTheDriversKeys()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(OptionsTab(f =>
				{
					TabControl tabs = Host.Field<TabControl>(f, "tabControlOptions");
					// After Reset the install has game detection and orientation already on.
					Assert.True(Host.Field<CheckBox>(f, "checkGameDetect").Checked);
					Assert.True(Host.Field<CheckBox>(f, "checkOrient").Checked);
					Host.Field<CheckBox>(f, "checkBoxBeepDriver").Checked = false;
					Host.Field<CheckBox>(f, "checkAccel").Checked = true;
					Host.Field<RadioButton>(f, "radioSpeed").Checked = true;
					// Defaults is clicked with the General tab selected. Afterwards the General
					// tab's beep is back on, while the Games tab's acceleration stays checked.
					tabs.SelectedTab = Host.Field<TabPage>(f, "tabPageGeneral");
					Host.Field<Button>(f, "btnDefaults").PerformClick();
					Assert.True(Host.Field<CheckBox>(f, "checkBoxBeepDriver").Checked);
					Assert.True(Host.Field<CheckBox>(f, "checkAccel").Checked);
				}));
				Host.Click(form, "menuToolsOptions");
				form.Close();
			});
			RegistryKey gaming = Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_GAMING);
			Assert.Equal(1, gaming.GetValue("GamerAcceleration"));
			Assert.Equal("Speed", Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL).GetValue("OptimizeTracking"));
			Assert.Equal("On", Registry.LocalMachine.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL).GetValue("UseLGGameScheme"));
			Assert.Contains("EM_EXEC: driver started", Host.StubLog());

			// A driver without the machine's game detection key: OK writes it.
			Registry.LocalMachine.DeleteSubKeyTree(LogiGamerForm.REGKEY_TECHNICAL);
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(OptionsTab(f =>
				{
					Assert.True(Host.Field<CheckBox>(f, "checkAccel").Checked);
					// Without the machine key the detection box loads unchecked, yet the per-user
					// acceleration from the first run still reads checked.
					Assert.False(Host.Field<CheckBox>(f, "checkGameDetect").Checked);
					// After Defaults All, acceleration is 0 and tracking is Precision, while
					// UseLGGameScheme is written On.
					Host.Field<Button>(f, "btnDefaultsAll").PerformClick();
				}));
				Host.Click(form, "menuToolsOptions");
				form.Close();
			});
			Assert.Equal(0, Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_GAMING).GetValue("GamerAcceleration"));
			Assert.Equal("Precision", Registry.CurrentUser.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL).GetValue("OptimizeTracking"));
			Assert.Equal("On", Registry.LocalMachine.OpenSubKey(LogiGamerForm.REGKEY_TECHNICAL).GetValue("UseLGGameScheme"));
		}

		[Fact]
		public void SoundsArePlayedAndAMissingShortcutFolderIsRefused()
		{
			Host.Reset();
			string wav = Path.Combine(Path.GetTempPath(), "restart.wav");
			File.WriteAllBytes(wav, new byte[] { (byte)'R', (byte)'I', (byte)'F', (byte)'F', 36, 0, 0, 0, (byte)'W', (byte)'A', (byte)'V', (byte)'E' });
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(f =>
				{
					// This field is a TextBox despite its label prefix.
					Host.Field<TextBox>(f, "labelSoundDriver").Text = wav;
					Host.Field<Button>(f, "btnPlayDriver").PerformClick();
					Host.Field<TextBox>(f, "textBoxShortcutPath").Text = "/no/such/folder";
					// OK with a missing folder opens "Invalid Shortcut Folder", which is answered
					// Cancel. The still-open dialog then gets the next answer and tries OK again,
					// and the second message gets OK. The sound is kept, while shortcutPath stays
					// at the desktop.
					Host.Field<Button>(f, "btnOk").PerformClick();
				}, Host.With(DialogResult.Cancel), f =>
				{
					Assert.Equal("/no/such/folder", Host.Field<TextBox>(f, "textBoxShortcutPath").Text);
					Host.Field<Button>(f, "btnOk").PerformClick();
				}, Host.With(DialogResult.OK));
				Host.Click(form, "menuToolsOptions");
				Assert.Equal(new[] { "Options...", "Invalid Shortcut Folder", "Options...", "Invalid Shortcut Folder" }, Host.Seen);
				Assert.Equal(wav, form.options.SoundDriverRestart);
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), form.options.shortcutPath);
				// Restarting the driver plays the restart sound a second time, so the log holds
				// two PlaySound lines for this file.
				Host.Click(form, "menuToolsDriver");
				form.Close();
			});
			string log = Host.StubLog();
			Assert.Contains("PlaySound " + wav + " flags=0x20001 played", log);
			Assert.Equal(2, log.Split('\n').Count(l => l.StartsWith("PlaySound " + wav)));
		}

		[Fact]
		public void ContextMenuTogglesToolbarLabelsAndButtonsAndStatusClears()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				PictureBox picture = Host.Field<PictureBox>(form, "mousePictureBox");
				// The height and the picture's top are recorded for comparison after each toggle.
				int height = form.Height, top = picture.Top;
				Host.Click(form, "menuContextMainToolBar");
				// Hiding the toolbar clears the toolBar1 field and shrinks the window. Showing it
				// again restores the height.
				Assert.Null(Host.Field(form, "toolBar1"));
				Assert.True(form.Height < height);
				Host.Click(form, "menuContextMainToolBar");
				Assert.Equal(height, form.Height);
				Host.Click(form, "menuContextMainToolBarLabels");
				Assert.Equal("", Host.Field<ToolBarButton>(form, "toolBarBtnSave").Text);
				// Turning on the right-hand buttons moves the picture 56 pixels down.
				Host.Click(form, "menuContextMainButtons");
				Assert.True(Host.Field<Button>(form, "btnSave").Visible);
				Assert.Equal(top + 56, picture.Top);
				// The handler is called by reflection. Its null sender is matched as an object
				// parameter, and it empties the status text.
				Host.Call(form, "statusBar1_DoubleClick", null, EventArgs.Empty);
				Assert.Equal("", form.StatusBar);
				form.Close();
			});
			Options read = new Options();
			read.Load();
			// Only the labels toggle is checked in storage. It was switched once, so it reads
			// false.
			Assert.False(read.toolBarEnableLabels);
		}
	}
}
