/*
 * Drives the main form's profile features end to end against the per-user schemes in the registry.
 * Each test resets state with Host.Reset, seeds profiles by copying the .default key, and runs the
 * form on the UI thread through Host.OnUi. Answers for the dialogs a click will open are queued
 * beforehand with Host.Answer, and Host.Seen then lists the titles shown. Results are checked on
 * the form's controls and afterwards under Host.Schemes, where an assignment is the single subkey
 * below a button's Assignments key. Tests that leave edits unsaved set isDirty to false before
 * Close, so the form asks nothing on the way out.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using melriLin;
using Xunit;

namespace LogiGamer.Tests
{
	/// <summary>The profile jobs: load, assign, save, apply, new, copy, delete, settings, apps,
	/// icons, clipboard and refresh, each run through the main form as a user runs it.</summary>
	public class ProfileTests
	{
		/// <summary>
		/// Path below a profile key to the device settings, whose Assignments and Usability subkeys
		/// the tests read and write; it is appended to a profile name, as in "game" + Device.
		/// </summary>
		const string Device = @"\Devices\BAB03DA4_0001\CurrentSetting\0001";

		/// <summary>
		/// Opens a profile key, or a key below one when name carries a path, read-only unless
		/// writable is set; OpenSubKey gives null for a missing key, which the delete and icon
		/// tests check for.
		/// </summary>
		static RegistryKey Profile(string name, bool writable = false)
		{
			return Registry.CurrentUser.OpenSubKey(Host.Schemes + name, writable);
		}

		/// <summary>
		/// Returns the name of the only subkey under the button's Assignments key, the lower-case
		/// name of the assigned action (for example "zoom"); Single throws if saving left none or
		/// more than one.
		/// </summary>
		static string Assignment(string profile, string button)
		{
			return Profile(profile + Device + @"\Assignments\" + button).GetSubKeyNames().Single();
		}

		/// <summary>A second profile, "game", made from .default with button 1 on Zoom and one
		/// associated program.</summary>
		static void MakeGameProfile()
		{
			// Copying the whole .default tree gives game every assignment and setting that
			// .default has, so only the changes below tell the two apart.
			RegistryUtils.CopyKey(Profile(".default"), Registry.CurrentUser.CreateSubKey(Host.Schemes + "game"));
			RegistryKey left = Profile("game" + Device + @"\Assignments\LeftMouseShortClick", true);
			// The old "click" subkey goes before "zoom" is added, keeping one subkey under the
			// button as Assignment requires.
			left.DeleteSubKeyTree("click");
			left.CreateSubKey("zoom").SetValue("Command", "Zoom");
			// The "application" value is what the apps menu item shows in quotes and what Copy
			// carries to the new profile.
			Profile("game", true).SetValue("application", "quake3");
		}

		/// <summary>
		/// Selects a profile the way the drop-down does: the DropDown handler runs and the combo
		/// has focus before SelectedItem changes, and DoEvents then lets the selection handler run,
		/// which may ask to save; the keyboard test sets SelectedItem with none of this.
		/// </summary>
		static void Pick(LogiGamerForm form, string profile)
		{
			ComboBox combo = Host.Field<ComboBox>(form, "comboProfile");
			Host.Call(form, "comboProfile_DropDown", null, EventArgs.Empty);
			combo.Focus();
			combo.SelectedItem = profile;
			Application.DoEvents();
		}

		/// <summary>
		/// Builds an answer for a dialog with a text box: the first TextBox gets text and the
		/// dialog closes with OK.
		/// </summary>
		static Action<Form> Type(string text)
		{
			return f =>
			{
				f.Controls.OfType<TextBox>().First().Text = text;
				f.DialogResult = DialogResult.OK;
			};
		}

		/// <summary>Releases key in the Keystroke dialog's box, then presses OK.</summary>
		static Action<Form> PressKey(Keys key)
		{
			return f =>
			{
				melriLin.TextBoxKeyStroke box = Host.Field<melriLin.TextBoxKeyStroke>(f, "textBoxKeyStroke");
				// 0x0101 is WM_KEYUP; wParam carries the virtual key and lParam is zero, so no
				// scan code reaches the box, and WndProc is protected, hence the reflection call.
				object[] message = { Message.Create(box.Handle, 0x0101, (IntPtr)(int)key, IntPtr.Zero) };
				typeof(melriLin.TextBoxKeyStroke).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, message);
				Host.Field<Button>(f, "btnOk").PerformClick();
			};
		}

		/// <summary>
		/// Loading game fills row 0 and the apps menu; with an unsaved edit, Cancel on the save
		/// question undoes the switch and keeps the edit, and Yes saves into game before .default
		/// loads.
		/// </summary>
		[Fact]
		public void PickingAProfileLoadsItAndLeavingUnsavedChangesAsks()
		{
			Host.Reset();
			MakeGameProfile();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				ComboBox profiles = Host.Field<ComboBox>(form, "comboProfile");
				Pick(form, "game");
				Assert.Equal("Zoom", Host.Combo(form, 0).SelectedItem);
				Assert.Contains("\"quake3\"", Host.Field<MenuItemEx>(form, "menuProfileApp").Text2);

				// Row 1 is stored under FIFTHMouseShortClick, where the check after OnUi finds
				// "unassigned" once Yes has saved it.
				Host.Combo(form, 1).SelectedItem = "Unassigned";
				Assert.True(form.isDirty);
				Host.Answer(Host.With(DialogResult.Cancel));
				Pick(form, ".default");
				Assert.Equal(new[] { "Save changes?" }, Host.Seen);
				Assert.Equal("game", profiles.SelectedItem);
				Assert.Equal("Unassigned", Host.Combo(form, 1).SelectedItem);

				Host.Answer(Host.With(DialogResult.Yes));
				Pick(form, ".default");
				Assert.Equal("Click", Host.Combo(form, 0).SelectedItem);
				Assert.False(form.isDirty);
				form.Close();
			});
			Assert.Equal("unassigned", Assignment("game", "FIFTHMouseShortClick"));
		}

		/// <summary>A switch made with the keyboard (no drop-down) after one that asked nothing: the
		/// question names the profile that was edited, and Yes saves into that one.</summary>
		[Fact]
		public void KeyboardSwitchAsksAboutTheEditedProfileAndSavesIntoIt()
		{
			Host.Reset();
			MakeGameProfile();
			// A third profile lets the keyboard switch go from game to sniper; the final checks
			// show only game took the edit, not .default or sniper.
			RegistryUtils.CopyKey(Profile(".default"), Registry.CurrentUser.CreateSubKey(Host.Schemes + "sniper"));
			string question = null;
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				ComboBox profiles = Host.Field<ComboBox>(form, "comboProfile");
				Pick(form, "game");
				Host.Combo(form, 1).SelectedItem = "Unassigned";
				Host.Answer(f =>
				{
					// The question text is kept so its wording can be checked after the UI work
					// has ended.
					question = Host.Field<string>(f, "msgbox_text");
					f.DialogResult = DialogResult.Yes;
				});
				// No DropDown call and no focus: this is the keyboard path, and DoEvents lets the
				// change handler ask.
				profiles.SelectedItem = "sniper";
				Application.DoEvents();
				Assert.Equal(new[] { "Save changes?" }, Host.Seen);
				form.Close();
			});
			Assert.StartsWith("Your Current Profile \"game\" has not been saved.", question);
			Assert.Equal("unassigned", Assignment("game", "FIFTHMouseShortClick"));
			Assert.Equal("back", Assignment(".default", "FIFTHMouseShortClick"));
			Assert.Equal("back", Assignment("sniper", "FIFTHMouseShortClick"));
		}

		[Fact]
		public void KeystrokeAssignmentIsCapturedSavedAndLoadedBack()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// Queued first because choosing Keystroke on a row opens the capture dialog at
				// once.
				Host.Answer(PressKey(Keys.F5));
				// Row 2 is stored under ExtraMouseShortClick, read back after OnUi.
				Host.Combo(form, 2).SelectedIndex = (int)Buttons.Keystroke;
				TextBox key = Host.Field<TextBox[]>(form, "textBoxKeys")[2];
				Assert.Equal("F5", key.Text);
				Host.Click(form, "btnSave");
				Assert.False(form.isDirty);
				// Emptying the box shows that profileLoad refills it from the registry rather than
				// leaving the old text.
				key.Text = "";
				form.profileLoad(".default");
				Assert.Equal("Keystroke", Host.Combo(form, 2).SelectedItem);
				Assert.Equal("F5", key.Text);
				Assert.True(key.Visible);
				// Reopened with [...] and closed with OK, no key pressed: the keystroke keeps its name.
				Host.Answer(f => Host.Field<Button>(f, "btnOk").PerformClick());
				// btnCombo3 reopens the capture dialog for the row whose box is textBoxKeys[2].
				Host.Click(form, "btnCombo3");
				Assert.Equal("F5", key.Text);
				// Special Keys > F Keys > F13 presses and releases the key in the box.
				Host.Answer(f =>
				{
					Host.Field<melriLin.TextBoxKeyStroke>(f, "textBoxKeyStroke").Focus();
					// The first item of the F Keys menu is F13; it sends a press and a release,
					// both found in the log below.
					Host.Field<MenuItem>(f, "menuItemF").MenuItems[0].PerformClick();
					Application.DoEvents();
					Host.Field<Button>(f, "btnOk").PerformClick();
				});
				Host.Click(form, "btnCombo3");
				Assert.Equal("F13", key.Text);
				// Cleared so Close does not ask about the unsaved F13.
				form.isDirty = false;
				form.Close();
			});
			string sent = Host.StubLog();
			// 124 is F13's virtual key; the entry with flags 0x1 (press) must come before the one
			// with 0x2 (release), and the whole log is shown on failure.
			int down = sent.IndexOf("SendInput vk=124 flags=0x1 sent");
			Assert.True(down >= 0 && down < sent.IndexOf("SendInput vk=124 flags=0x2 sent"), sent);
			RegistryKey stroke = Profile(".default" + Device + @"\Assignments\ExtraMouseShortClick\keystroke");
			// 116 is F5's virtual key, stored as a string.
			Assert.Equal("116", stroke.GetValue("VirtualKey"));
			// No scan code was caught, so MapVirtualKey's (F5: 0x3F) plus 256 is kept.
			Assert.Equal("319", stroke.GetValue("LParam"));
			Assert.Equal("Keystroke", stroke.GetValue("Command"));
			// A form built without Host.Start only supplies the button key names; one subkey under
			// each shows that saving replaced old assignments rather than adding beside them.
			foreach (string button in new LogiGamerForm(new string[0]).buttonRegKeys)
				Assert.Single(Profile(".default" + Device + @"\Assignments\" + button).GetSubKeyNames());
			Assert.Contains("MapVirtualKey 116 0 -> 63", Host.StubLog());
		}

		[Fact]
		public void DragCopiesOrSwapsAndTheContextMenuCopiesAndPastes()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				ComboBox[] combos = Host.Field<ComboBox[]>(form, "comboButtons");
				// settingSrcIndex is the dragged row; a Copy drop puts row 0's Click on row 4 and
				// leaves row 0 as it was.
				Host.SetField(form, "settingSrcIndex", 0);
				Host.Call(form, "buttonDragDrop", combos[4], new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal("Click", combos[4].SelectedItem);
				Host.SetField(form, "settingSrcIndex", 1);
				// A Move drop swaps the two rows, so rows 1 and 2 trade assignments and row 2 now
				// holds Back.
				Host.Call(form, "buttonDragDrop", combos[2], new DragEventArgs(null, 4, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal("Auto Scroll", combos[1].SelectedItem);
				Assert.Equal("Back", combos[2].SelectedItem);

				// settingIndex is the row the context menu acts on: row 7 holds Forward at start,
				// and pasting it on row 3 marks the form dirty.
				Host.SetField(form, "settingIndex", 7);
				Host.Click(form, "menuContextSettingCopy");
				Host.SetField(form, "settingIndex", 3);
				Host.Click(form, "menuContextSettingPaste");
				Assert.Equal("Forward", combos[3].SelectedItem);
				Assert.True(form.isDirty);

				// The left button's area of the mouse picture highlights button 1's number.
				Assert.Equal(0, form.buttonGetFromPoint(55, 30));
				// Highlighting the same point colours label 0 with the system highlight colour.
				form.highlightButton(55, 30, false, false);
				Assert.Equal(SystemColors.Highlight, Host.Field<Label[]>(form, "btnLabels")[0].BackColor);
				// (2, 120) lies in no button's area, so the result is -1.
				Assert.Equal(-1, form.buttonGetFromPoint(2, 120));
				form.isDirty = false;
				form.Close();
			});
		}

		[Fact]
		public void ApplySetsTheCurrentSchemeAndRestartsTheDriver()
		{
			Host.Reset();
			MakeGameProfile();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Pick(form, "game");
				// btnSetDefault is pressed while game is shown; later, with .default shown,
				// btnGetDefault selects game again.
				Host.Click(form, "btnSetDefault");
				Host.Click(form, "menuProfileApply");
				Assert.Contains("Profile \"game\" Applied.", form.StatusBar);
				Pick(form, ".default");
				Host.Click(form, "btnGetDefault");
				Assert.Equal("game", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				form.Close();
			});
			Assert.Equal("game", Registry.CurrentUser.OpenSubKey(Host.Schemes).GetValue("Current Scheme"));
			string log = Host.StubLog();
			// The log shows the driver started with game as Current Scheme, the running driver
			// told to quit, and a beep.
			Assert.Contains("EM_EXEC: driver started, Current Scheme=game", log);
			Assert.Contains("EM_EXEC /Q: 1 driver process(es) told to quit", log);
			Assert.Contains("MessageBeep 0", log);
		}

		[Fact]
		public void NewProfileComesFromTheTemplateWithTheDefaultSettings()
		{
			Host.Reset();
			// MouseSpeedX is changed only in .default, so finding 70 in the new profile shows its
			// settings come from .default, while its assignments come from the template
			// (scrolldown on EightMouseShortClick).
			Profile(".default" + Device + @"\Usability", true).SetValue("MouseSpeedX", "70");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(Type("Racing"));
				// The name typed as "Racing" is listed and stored as "racing".
				Host.Click(form, "menuProfileNew");
				Assert.Equal("racing", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				Assert.Equal("Click", Host.Combo(form, 0).SelectedItem);
				// The new profile counts as unsaved, yet the checks after OnUi find its keys
				// already written.
				Assert.True(form.isDirty);
				form.isDirty = false;
				form.Close();
			});
			Assert.Equal("70", Profile("racing" + Device + @"\Usability").GetValue("MouseSpeedX"));
			Assert.Equal("scrolldown", Assignment("racing", "EightMouseShortClick"));
		}

		[Fact]
		public void CopyMakesTheSameProfileUnderTheNewName()
		{
			Host.Reset();
			MakeGameProfile();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Pick(form, "game");
				// The dialog's own suggestion, "Copy of game".
				Host.Answer(Host.With(DialogResult.OK));
				Host.Click(form, "menuProfileCopy");
				// The suggested name comes back lower-cased, with game's Zoom on row 0 and its
				// program carried over.
				Assert.Equal("copy of game", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				Assert.Equal("Zoom", Host.Combo(form, 0).SelectedItem);
				form.Close();
			});
			Assert.Equal("zoom", Assignment("copy of game", "LeftMouseShortClick"));
			Assert.Equal("quake3", Profile("copy of game").GetValue("application"));
		}

		[Fact]
		public void DeleteAsksRefusesDefaultAndReappliesDefaultWhenTheDefaultGoes()
		{
			Host.Reset();
			MakeGameProfile();
			// game is made the current scheme so that deleting it must re-apply .Default.
			Registry.CurrentUser.OpenSubKey(Host.Schemes, true).SetValue("Current Scheme", "game");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// .default can never be deleted: profileDelete returns false after a Warning box.
				Host.Answer(Host.With(DialogResult.OK));
				Assert.False(form.profileDelete(".default"));
				Assert.Equal(new[] { "Warning" }, Host.Seen);

				// No to the confirmation leaves game in place.
				Host.Answer(Host.With(DialogResult.No));
				Assert.False(form.profileDelete("game"));
				Assert.NotNull(Profile("game"));

				// Two answers, in the order the boxes open: Yes to the confirmation, then OK to
				// the notice.
				Host.Answer(Host.With(DialogResult.Yes), Host.With(DialogResult.OK));
				Host.Click(form, "menuProfileDelete");
				Assert.Equal(new[] { "Delete Profile ?", "Profile Deleted" }, Host.Seen);
				Assert.DoesNotContain("game", Host.Field<ComboBox>(form, "comboProfile").Items.Cast<object>());
				// .Default, applied in its place, is the one selected and named.
				Assert.Equal(".default", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				Assert.EndsWith("The default profile \".Default\" has been loaded.", form.StatusBar);
				form.Close();
			});
			Assert.Null(Profile("game"));
			Assert.NotNull(Profile(".default"));
			// The scheme is written as ".Default" though the combo lists ".default".
			Assert.Equal(".Default", Registry.CurrentUser.OpenSubKey(Host.Schemes).GetValue("Current Scheme"));
			Assert.Contains("EM_EXEC: driver started, Current Scheme=.Default", Host.StubLog());
		}

		[Fact]
		public void SettingsAreEditedAndCopiedFromDefault()
		{
			Host.Reset();
			MakeGameProfile();
			// DoubleClickTime is set only in .default, so Copy Settings can be seen bringing it
			// into game.
			Profile(".default" + Device + @"\Usability", true).SetValue("DoubleClickTime", "900");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Pick(form, "game");
				Host.Answer(f =>
				{
					// 50 is game's speed copied from .default; Copy Settings sets it back to 50
					// after the edit to 80.
					Assert.Equal(50m, Host.Field<NumericUpDown>(f, "numericUpDownX").Value);
					Host.Field<NumericUpDown>(f, "numericUpDownX").Value = 80;
					Host.Field<ComboBox>(f, "comboBoxAccel").Text = "High";
					Host.Field<Button>(f, "btnOk").PerformClick();
				});
				// OK writes straight into game's Usability key, with no Save.
				Host.Click(form, "menuProfileSettings");
				RegistryKey usability = Profile("game" + Device + @"\Usability");
				Assert.Equal("80", usability.GetValue("MouseSpeedX"));
				Assert.Equal("High", usability.GetValue("Acceleration"));
				// Copy Settings replaces game's Usability values with .default's, bringing 900 and
				// undoing the 80.
				Host.Click(form, "menuProfileCopySettings");
				usability = Profile("game" + Device + @"\Usability");
				Assert.Equal("900", usability.GetValue("DoubleClickTime"));
				Assert.Equal("50", usability.GetValue("MouseSpeedX"));
				form.Close();
			});
			// No Apply is clicked here, so this driver start follows from the settings changes.
			Assert.Contains("EM_EXEC: driver started", Host.StubLog());
		}

		[Fact]
		public void AssociatedApplicationsAreEditedAndSaved()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(f =>
				{
					// The ".exe" ending is dropped: the menu and the registry hold the bare name.
					Host.Field<TextBox>(f, "textBoxApp").Text = "ut2004.exe";
					Host.Field<Button>(f, "btnAdd").PerformClick();
					Host.Field<TextBox>(f, "textBoxApp").Text = "quake3";
					Host.Field<Button>(f, "btnAdd").PerformClick();
					Host.Field<Button>(f, "btnOk").PerformClick();
				});
				Host.Click(form, "menuProfileApp");
				Assert.True(form.isDirty);
				Assert.Contains("\"ut2004\",\"quake3\"", Host.Field<MenuItemEx>(form, "menuProfileApp").Text2);
				Host.Click(form, "menuProfileSave");
				form.Close();
			});
			Assert.Equal("ut2004", Profile(".default").GetValue("application"));
			// The first program is stored under "application", the next under "application1".
			Assert.Equal("quake3", Profile(".default").GetValue("application1"));
		}

		[Fact]
		public void ProfileIconIsPickedFromAProgramSavedAndCleared()
		{
			Host.Reset();
			// The program's own assembly serves as the icon source; it holds one icon.
			string exe = typeof(LogiGamerForm).Assembly.Location;
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(f =>
				{
					Host.Field<TextBox>(f, "textBoxFile").Text = exe;
					// Calling iconsShow loads the icons from the file just typed, before OK picks
					// one.
					Host.Call(f, "iconsShow", 0);
					Host.Field<Button>(f, "btnOk").PerformClick();
				});
				Host.Click(form, "menuProfileIconSet");
				// iconList maps profile names to icons; the entry appears at once, while iconFile
				// reaches the registry only on Save.
				Assert.NotNull(Host.Field<System.Collections.Hashtable>(form, "iconList")[".default"]);
				Host.Click(form, "menuProfileSave");
				Assert.Equal(exe, Profile(".default").GetValue("iconFile"));
				// Clearing removes the iconList entry, and the check after OnUi finds iconFile
				// gone as well.
				Host.Click(form, "menuProfileIconClear");
				Assert.Null(Host.Field<System.Collections.Hashtable>(form, "iconList")[".default"]);
				form.Close();
			});
			Assert.Null(Profile(".default").GetValue("iconFile"));
		}

		[Fact]
		public void IconsAreReadFromIcoAndProgramFiles()
		{
			string exe = typeof(LogiGamerForm).Assembly.Location;
			// Index 0 is the one 16-pixel small icon; index 1 is past the end and gives null.
			Assert.Equal(1, ExtractIconUtil.GetIconCount(exe));
			Assert.Equal(16, ExtractIconUtil.GetSmallIcon(exe, 0).Width);
			Assert.Null(ExtractIconUtil.GetSmallIcon(exe, 1));
			string ico = Path.Combine(Host.Top, "LogiGamer/src/Res/placeholder.ico");
			Assert.Equal(16, ExtractIconUtil.GetSmallIcon(ico, 0).Height);
			// The test assembly holds no icon, so its count is 0.
			Assert.Equal(0, ExtractIconUtil.GetIconCount(typeof(Host).Assembly.Location));
		}

		[Fact]
		public void ProfileIsCopiedToTheClipboardAsTextAndImage()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Click(form, "menuProfilesClipboardText");
				string text = Clipboard.GetText();
				Assert.StartsWith("LogiGamer \".default\" Profile - MX500", text);
				// Lines end in \r\n and rows count from 1, so row 4's Context Menu appears as "5-
				// Context Menu".
				Assert.Contains("5- Context Menu\r\n", text);
				// Mono offers a picture on the clipboard to other programs only, as an X pixmap.
				Host.Click(form, "menuProfilesClipboardBitmap");
				Assert.Contains("PIXMAP", Host.RunPumping("xclip", "-o -selection clipboard -t TARGETS"));
				// Button 1's keystroke, the widest label on the left, is drawn whole: its text ends
				// 10 pixels left of the picture, which the 20-pixel margin leaves room for (drawn as
				// the image copy draws it: Mono cannot read the copy back).
				Host.Answer(PressKey(Keys.F12));
				// Choosing Keystroke opens the capture dialog answered with F12; the box's text is
				// then widened by hand.
				Host.Combo(form, 0).SelectedIndex = (int)Buttons.Keystroke;
				Host.Field<TextBox[]>(form, "textBoxKeys")[0].Text = "Shift+Ctrl+Alt+F12";
				// profilePrint draws on any Graphics, so a 600x500 white bitmap lets the drawing
				// be read pixel by pixel.
				Bitmap sheet = new Bitmap(600, 500);
				using (Graphics g = Graphics.FromImage(sheet))
				{
					g.Clear(Color.White);
					Host.Call(form, "profilePrint", g);
				}
				// Any non-white pixel in columns 0 to 7 would mean the label ran into the left
				// edge and was cut.
				for (int x = 0; x < 8; x++)
					for (int y = 0; y < sheet.Height; y++)
						Assert.Equal(Color.White.ToArgb(), sheet.GetPixel(x, y).ToArgb());
				form.isDirty = false;
				form.Close();
			});
		}

		[Fact]
		public void RefreshListsProfilesAddedMeanwhile()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// game is written after the form has listed its profiles, so it is missing until
				// btnProfilesAvail reads the schemes again.
				MakeGameProfile();
				Assert.DoesNotContain("game", Host.Field<ComboBox>(form, "comboProfile").Items.Cast<object>());
				Host.Click(form, "btnProfilesAvail");
				Assert.Contains("game", Host.Field<ComboBox>(form, "comboProfile").Items.Cast<object>());
				form.Close();
			});
		}
	}

	/// <summary>A driver set up for the six-button mouse, in a test process of its own: Mono's
	/// registry goes on finding a device key this process has read after a reset deletes it,
	/// which would show the other tests the mouse picker.</summary>
	public class SixButtonMouseTests
	{
		/// <summary>.Default holds the MX310's device alone: its hot spots, and rows numbered as
		/// its buttons.</summary>
		[Fact]
		public void SixButtonMouseGetsItsHotSpotsAndRows()
		{
			Host.Reset();
			// Copying before deleting keeps every assignment and setting, now under the other
			// device's key.
			RegistryUtils.CopyKey(Registry.CurrentUser.OpenSubKey(Host.Schemes + @".default\Devices\BAB03DA4_0001"), Registry.CurrentUser.CreateSubKey(Host.Schemes + @".default\Devices\09222C05_0001"));
			Registry.CurrentUser.DeleteSubKeyTree(Host.Schemes + @".default\Devices\BAB03DA4_0001");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				// (95, 58) falls in this mouse's area for row 4; (2, 120) falls in none.
				Assert.Equal(4, form.buttonGetFromPoint(95, 58));
				Assert.Equal(-1, form.buttonGetFromPoint(2, 120));
				ComboBox[] combos = Host.Field<ComboBox[]>(form, "comboButtons");
				Host.SetField(form, "settingSrcIndex", 0);
				Host.Call(form, "buttonDragDrop", combos[4], new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal("Click", combos[4].SelectedItem);
				form.isDirty = false;
				form.Close();
			});
		}
	}
}
