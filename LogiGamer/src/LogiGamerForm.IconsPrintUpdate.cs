/*
 * Handles the main form's profile combo drawing, unsaved-change marking, menu and button icons,
 * tooltips, printing a button reference sheet, desktop shortcuts, profile copying and an online
 * version check. Profiles are subkeys of the Schemes registry key under HKEY_CURRENT_USER.
 * Per-profile icons live in three maps keyed by profile name (iconList, iconFileList,
 * iconIndexList), which DrawItem reads, so SetProfileIcon updates all three and repaints the
 * combo. Edits set isDirty, which tags the title with " *" and makes a user's profile switch ask
 * about saving. Toolbar buttons and the Auto-Apply check box forward to the menu handlers with
 * null arguments, so they share the menu handlers' code.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Media;
using System.Diagnostics;
using System.Net;
using System.Globalization;
using System.Windows.Forms;
using melriLin;
using Microsoft.Win32;
using IWshRuntimeLibrary; //Declared as Interop.IWshRuntimeLibrary in the references

namespace LogiGamer
{
	public partial class LogiGamerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// WinForms raises SelectionChangeCommitted only for user changes, not when code sets
		/// SelectedItem, so the reset in the Cancel branch does not re-enter this handler.
		/// </summary>
		private void comboProfile_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The selection is committed before this handler runs. On a clean profile the new
			// selection simply stands.
			// Asked once per change: the question may already have been answered for it.
			if (false==isDirty || (string)comboProfile.SelectedItem==lastProfile)
				return;

			// The prompt names lastProfile, the profile being left, not the one just chosen.
			DialogResult result = MessageBox.Show("Your Current Profile \"" + lastProfile + "\" has not been saved.\nDo you want to save the profile now?",
				"Save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			switch (result)
			{
				case DialogResult.Yes:
					// Saves the profile being left under its own name; the new selection stays.
					profileSave(lastProfile);
					break;
				case DialogResult.Cancel:
					// Puts the previous profile back as the selection, with bCancelLoad set around
					// the assignment.
					this.bCancelLoad = true;
					comboProfile.SelectedItem = lastProfile;
					this.bCancelLoad = true;
					break;
				case DialogResult.No:
					profileIconsRefresh();
					break;
				default:
					break;
			}
			// After Cancel this is the old profile again, so the next change is compared against
			// it; otherwise it becomes the newly chosen profile.
			lastProfile = (string)comboProfile.SelectedItem;
		}

		/// <summary>
		/// Setting the flag keeps the title in step: true appends " *" only if the title does not
		/// already end in '*', and false removes the last two characters only if it does. Example:
		/// "LogiGamer" becomes "LogiGamer *" and back, and setting true twice still gives one
		/// marker.
		/// </summary>
		public bool isDirty
		{ 
			set 
			{
				this._isDirty = value;
				if (isDirty) 
				{
					if (this.Text[this.Text.Length-1] != '*') this.Text +=" *";
				}
				else
				{
					if (this.Text[this.Text.Length-1] == '*') this.Text = this.Text.Substring(0,this.Text.Length-2);
				}
			}
			get
			{
				return _isDirty;
			}
		}

		/// <summary>
		/// The tooltip is created in components, so it is disposed with the form's other
		/// components. AutomaticDelay is set first because setting it resets the other three
		/// delays; the explicit millisecond values after it take effect. The loop expects each
		/// per-button control array to hold NUMBUTTONS entries.
		/// </summary>
		public void toolTipsCreate()
		{

		   	this.toolTip1 = new ToolTip(components);
			this.toolTip1.AutomaticDelay = 200;
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 400;
			this.toolTip1.ReshowDelay = 40;

			toolTip1.SetToolTip(comboProfile, "Pick a profile from the list to load");

			for (int i=0;i<NUMBUTTONS;i++)
			{
				toolTip1.SetToolTip(comboButtons[i],	"Click to Pick an assignment for this button\n from the available drop down list.\n(see Mouse Image for buttons)\n\n(TIP: Right click for Copy/Paste Settings context menu)\n(TIP:You can Drag and Drop the button numbers on to this Combo Box)");
				toolTip1.SetToolTip(keystrokeButtons[i],"Click to assign a Keystroke for this button.");
				toolTip1.SetToolTip(textBoxKeys[i],		"This is the current Keystroke assigned to this button.\nClick the button [...] on the right to assign a Keystroke for this button");
				toolTip1.SetToolTip(btnLabels[i],		"Click to assign a Keystroke for this button\nTIP: Click and Hold (Drag and Drop) to perform Copy/Swap operations for this button\nTIP: Drag and Drop over other button numbers or button assigment combo boxes");
				toolTip1.SetToolTip(comboLabels[i],		"TIP: Click and Hold (Drag and Drop) to perform Copy/Swap operations for this button\nTIP: Drag and Drop over other button numbers or button assigment combo boxes");
			}

			toolTip1.SetToolTip(btnProfilesAvail, "Refresh/Rebuild the list of Available Profiles (F5)");
			toolTip1.SetToolTip(btnSave,		"Save the current profile");
			toolTip1.SetToolTip(btnSetDefault,	"Apply the current profile as default and Save");
			toolTip1.SetToolTip(btnGetDefault,	"Get/Load the current default profile");

			toolTip1.SetToolTip(statusBar1,		"Displays Last Actions and Menu Item descriptions.");
		}

		/// <summary>
		/// Menu items take 16x16 icons through GetIcon, while buttons load the .ico resource as an
		/// Image by its full manifest name. A resource name that does not match makes
		/// GetManifestResourceStream return null, and loading then fails, so a renamed .ico must be
		/// renamed here too.
		/// </summary>
		private void menuIconsSet()
		{
			menuFileExit.icon			= GetIcon("Res.exit");
			menuFileExport.icon			= GetIcon("Res.export");
			menuFileExportAll.icon		= GetIcon("Res.export");
			menuFileImport.icon			= GetIcon("Res.import");
			menuFileTray.icon			= GetIcon("Res.min");
			menuFilePrint.icon			= GetIcon("Res.print");
			menuFilePrintPreview.icon	= GetIcon("Res.printpreview");
			menuFilePageSetup.icon		= GetIcon("Res.printsetup");

			menuProfileApp.icon			= this.Icon; 
			menuToolsAutoApply.isCheckBox = true;
			menuToolsStartup.isCheckBox   = true; 

			menuProfileSave.icon		= GetIcon("Res.save");
			menuProfileNew.icon			= GetIcon("Res.new");
			menuProfileCopy.icon		= GetIcon("Res.copy");
			menuProfileDelete.icon		= GetIcon("Res.del");
			menuProfileApp.icon			= GetIcon("Res.assoc");
			menuProfileApp.icon2		= GetIcon("Res.info");
			menuProfileCurrent.icon		= GetIcon("Res.get");
			menuProfileApply.icon		= GetIcon("Res.set");
			menuProfilesAvail.icon		= GetIcon("Res.refresh2");
			menuProfileShortcut.icon	= GetIcon("Res.shortcut");
			menuProfilesClipboard.icon	= GetIcon("Res.clipcopy");
			menuProfilesClipboardText.icon= GetIcon("Res.txt");
			menuProfilesClipboardBitmap.icon= GetIcon("Res.bmp2");

			menuToolsControl.icon		= GetIcon("Res.mousecontrol");
			menuToolsGames.icon			= GetIcon("Res.games");
			menuToolsDriver.icon		= GetIcon("Res.refresh");
			menuToolsOptions.icon		= GetIcon("Res.options");
			menuToolsAutoApply.icon		= GetIcon("Res.auto");
			menuToolsStartup.icon		= GetIcon("Res.startup");
			menuToolsShortcut.icon		= GetIcon("Res.shortcut");

			menuHelpContents.icon		= GetIcon("Res.help2");
			menuHelpAbout.icon			= GetIcon("Res.about");

			menuProfileCopySettings.icon = GetIcon("Res.copysettings");
			menuProfileSettings.icon	 = GetIcon("Res.settings");
			menuProfileIconSet.icon		 = GetIcon("Res.iconset");
			menuProfileIconClear.icon	 = GetIcon("Res.icondel");

			menuHelpEmail.icon		= GetIcon("Res.email");
			menuHelpWeb.icon		= GetIcon("Res.home");
			menuHelpUpdate.icon		= GetIcon("Res.update");
			menuHelpPayPal.icon		= GetIcon("Res.paypal");
			
			btnAssoc.Image			= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.assoc.ico"));
			checkAutoApply.Image	= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.auto.ico"));

			btnSave.Image			= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.save.ico"));
			btnGetDefault.Image		= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.get.ico"));
			btnSetDefault.Image		= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.set.ico"));

		}

		/// <summary>
		/// Builds Text2 as "current: " followed by each associated application in quotes with a
		/// comma after it, breaking the line after every third entry, then drops the final
		/// character. With apps a and b, the trailing comma after "b" is removed. With no apps, the
		/// space after "current:" is removed.
		/// </summary>
		public void updateAssocApp(string profileName)
		{
			// Starts at 1 and is reset to 0 just before its increment, so the line break follows
			// entries 3, 6, 9 and so on.
			int itemCount=1;

			menuProfileApp.Text2 = "current: ";

			// A null result skips the loop and leaves only the prefix.
			string[] App = appList.GetValues(profileName);
			if (App != null)
			{
				foreach(string app in App)
				{
					menuProfileApp.Text2 += "\"" + app + "\",";
					if (itemCount==3) {menuProfileApp.Text2+="\n";	itemCount=0;}
					itemCount++;
				}
			}
			menuProfileApp.Text2 = menuProfileApp.Text2.Remove(menuProfileApp.Text2.Length-1,1);
			menuProfileApp.Visible=false;
			menuProfileApp.Visible=true;

			// The same Text2 is reused in the button and combo tooltips so they match the menu.
			this.toolTip1.SetToolTip(btnAssoc,
				"Set the Associated Applications\n" + menuProfileApp.Text2);
			this.toolTip1.SetToolTip(checkAutoApply,
				"Auto-Apply profile when the associated application is detected.\nStarts a monitoring thread in background.\nClick to toggle application detection");
			this.toolTip1.SetToolTip(this.comboProfile,
				"Pick a profile from the list.\nAssociated Applications, " + menuProfileApp.Text2);
		}

		/// <summary>
		/// Reads the "Current Scheme" value of the Schemes key, which is the profile the form
		/// treats as default. DrawItem calls this for every row it paints, so the registry is read
		/// on each paint.
		/// </summary>
		public string profileGetDefault()
		{
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\");
			string mySchemesRoot = (string)regKey.GetValue("Current Scheme");
			regKey.Close();
			return mySchemesRoot;
		}

		/// <summary>
		/// Owner-draws one profile row. It draws a marker icon at x 4 when the row is the default
		/// profile (compared ignoring case), the profile's own icon at x 12, and the text from x
		/// 28, so the two icons overlap when both are present. A negative index arrives when there
		/// is no item to draw, and nothing is painted.
		/// </summary>
		private void comboProfile_DrawItem(Object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index<0) return;

			string comboProfileText = comboProfile.Items[e.Index].ToString();

			e.DrawBackground();

			if (string.Equals(comboProfileText, profileGetDefault(), StringComparison.OrdinalIgnoreCase))
				e.Graphics.DrawIcon(defIcon, 4, e.Bounds.Y);

			// The map yields null for profiles without an icon, and those rows get none.
			if (iconList[comboProfileText]!=null)
				e.Graphics.DrawIcon((Icon)iconList[comboProfileText], 12, e.Bounds.Y+1);

			// Selected rows use the highlight text colour, others the window text colour.
			e.Graphics.DrawString(comboProfile.Items[e.Index].ToString(), e.Font, 
				(e.ForeColor == SystemColors.HighlightText) ? SystemBrushes.HighlightText : SystemBrushes.WindowText,
				e.Bounds.X + 28, 
				e.Bounds.Y+2);
    
			if ((e.State & DrawItemState.Focus) != 0)
				e.DrawFocusRectangle ();
		}

		/// <summary>
		/// Every row gets the same height: the first item's text measured in the combo font plus 4
		/// pixels, raised to 18 so the 16-pixel icons fit. Example: text 13 high gives 17, which
		/// becomes 18. At least one item must exist.
		/// </summary>
		private void comboProfile_MeasureItem (System.Object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			Size size = Size.Round(e.Graphics.MeasureString(comboProfile.Items[0].ToString(), comboProfile.Font));
			e.ItemHeight = size.Height + 4;
			if (e.ItemHeight <18) e.ItemHeight = 18;
		}

		/// <summary>
		/// Opens the icon picker at the profile's current file and index, if any, then applies the
		/// choice through SetProfileIcon and marks the profile unsaved.
		/// </summary>
		private void menuProfileSetIcon_Click(object sender, System.EventArgs e)
		{
			string profileName = comboProfile.SelectedItem.ToString();
			IconPicker myPicker = new IconPicker();

			myPicker.iconFileName = (string)iconFileList[profileName];
			// The index is unboxed only when a file is recorded, because a missing entry is null
			// and casting null to int throws.
			if (myPicker.iconFileName!=null)
				myPicker.iconIndex	= (int)iconIndexList[profileName];

			if (myPicker.ShowDialog()==DialogResult.Cancel)
				return;

			SetProfileIcon(profileName, myPicker.iconFileName,myPicker.iconIndex);
			isDirty=true;
		}	

		/// <summary>
		/// A file that does not exist leaves everything unchanged. Otherwise the three maps are
		/// updated together under the profile name so that DrawItem and the picker agree, and the
		/// combo is repainted to show the icon.
		/// </summary>
		public void SetProfileIcon(string profileName, string fileName, int iconIndex)
		{
			if (!System.IO.File.Exists(fileName)) return;

			Icon fileIcon;
			fileIcon = ExtractIconUtil.GetSmallIcon(fileName, iconIndex);

			iconFileList[profileName] = fileName;
			iconList[profileName] = fileIcon;
			iconIndexList[profileName] = iconIndex;
			menuProfileIconParent.icon = fileIcon;
			comboProfile.Refresh();
		}

		/// <summary>
		/// Deletes the icon values from the selected profile's registry key, passing false so that
		/// missing values raise no error, then rebuilds the icons through profileIconsRefresh.
		/// Unlike setting an icon, this writes the registry at once and does not set isDirty.
		/// </summary>
		private void menuProfileIconClear_Click(object sender, System.EventArgs e)
		{
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\" + comboProfile.SelectedItem.ToString(), true);
			regKey.DeleteValue("iconFile",false);
			regKey.DeleteValue("iconIndex",false);
			regKey.Close();
			profileIconsRefresh();
		}

		/// <summary>
		/// Each [...] button's Tag holds its zero-based button index. The keystroke dialog opens
		/// only when that button's combo is at index 0, the entry profilePrintLabel also prints as
		/// a keystroke. The dialog shows the number one-based, so Tag 0 is button 1.
		/// </summary>
		private void btnCombo_Click(object sender, System.EventArgs e)
		{
			Button thisSender = (Button)sender;
			int i = (int)thisSender.Tag;

			if (comboButtons[i].SelectedIndex != 0) 
				return;

			KeystrokeDlg myKeyStrokeForm = new KeystrokeDlg();
			myKeyStrokeForm.mouseButtonNumber=i+1;
			myKeyStrokeForm.keystroke = keystrokes[i];

			DialogResult result = myKeyStrokeForm.ShowDialog();
			myKeyStrokeForm.Dispose();
			// Cancel keeps the stored keystroke and its text unchanged.
			if (result==DialogResult.Cancel)
				return;

			keystrokes[i] = myKeyStrokeForm.keystroke;
			textBoxKeys[i].Text = keystrokes[i].KeyStrokeText;
			isDirty = true;
		}

		private void comboButton_DropDown(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Any change to a key text box marks the profile unsaved, including text set by code.
		/// </summary>
		private void textBoxKey_textChanged(object sender, System.EventArgs e)
		{
			isDirty = true;
		}

		private void menuFilePrint_Click(object sender, System.EventArgs e)
		{
			// The dialog is attached to the shared printDocument, so the printer chosen applies to
			// it.
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = printDocument;
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// Mono's print dialog and preview leave their own print controller on the document.
			printDialog.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
			// Print raises printDocument's PrintPage event, which draws the sheet through
			// profilePrint.
			printDialog.Document.Print();
		}
		
		/// <summary>
		/// Button i's label on the reference sheet, as profilePrint both measures and draws it: the
		/// number when the option says so, then the assignment, a keystroke as "Key: " and its text.
		/// </summary>
		private string profilePrintLabel(int i)
		{
			string textOut = "";

			if (options.bButtonNumbers)
				textOut = (i+1).ToString() + "- ";

			// Example: button 4 with numbering on and a keystroke whose text is Ctrl+A gives "4-
			// Key: Ctrl+A".
			textOut +=	(comboButtons[i].SelectedIndex == 0 ? "Key: " + textBoxKeys[i].Text : comboButtons[i].Text); 
			return textOut;
		}

		/// <summary>
		/// Draws the reference sheet on the Graphics it is given: the mouse image, a cross and
		/// leader line at each button, each button's label at its line's end, and the profile name
		/// as the title. The image moves right by the widest left-side label so those labels keep
		/// clear of the page edge. Both position tables are pixel offsets and need NUMBUTTONS
		/// entries each.
		/// </summary>
		private void profilePrint(System.Drawing.Graphics graphics)
		{
			Image imageMouse;
			if (options.bColorImage)
				imageMouse=Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.mx500_up.gif"));
			else		
				imageMouse=Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.mx500_up_outline.gif"));

			SizeF textSize = new SizeF(0,0);

			textSize = graphics.MeasureString("A", options.TitleFont);
			SizeF textSizeNum = graphics.MeasureString("A", options.ButtonFont);

			int leftTextMargin = 20;
			// The image starts below one line of title height and one of button font height, plus
			// 30. Example: heights 20 and 14 give y = 64.
			int y = (int) (textSize.Height + textSizeNum.Height) + 30;

			// Where each button sits, measured from the image's top-left corner.
			Size[] buttonTextStart = new Size[NUMBUTTONS]{
															 new Size(60,		55),
															 new Size(20,		 98),
															 new Size(38,		142),
															 new Size(90,		 11),
															 new Size(128,		 26),
															 new Size(109,		 43),
															 new Size(118,		 62),
															 new Size(130,		 92)};

			// Offset from each button's point to its label anchor; the first three point left, the
			// rest point right or up.
			Size[] buttonTextEnd = new Size[NUMBUTTONS]{
														   new Size( -70,   0),
														   new Size( -32,   0),
														   new Size( -48,   0),
														   new Size(  40, -40),
														   new Size(  55, -20),
														   new Size( 115,   0),
														   new Size( 106,  20),
														   new Size(  94,  30)};


			Point imageStart, start, end, temp;

			Font normalFont = options.ButtonFont;
					
			Pen  myPen = new Pen(options.highlightColor, 2);
			Brush solidBrush  = new SolidBrush(options.ButtonFontColor);

			// Only buttons 1 to 3 are labelled on the left of the image. The widest of their
			// labels, or the title height sample, sets how far right the image is drawn.
			for (int i=0;i<3;i++)
			{
				string textOut = profilePrintLabel(i);
				textSizeNum = graphics.MeasureString(textOut, normalFont);

				if (textSizeNum.Width > textSize.Width)
					textSize = textSizeNum;
			}
			// Example: a widest label 120 wide gives leftTextMargin 140, and the image is drawn at
			// x 140.
			leftTextMargin += (int)textSize.Width;
			imageStart = new Point(leftTextMargin, y);

			graphics.DrawImageUnscaled(imageMouse, leftTextMargin, y);

			for (int i=0;i<NUMBUTTONS;i++)
			{
				string textOut = profilePrintLabel(i);

				textSizeNum = graphics.MeasureString(textOut, normalFont);

				start = imageStart + buttonTextStart[i];

				// Two 6-pixel diagonals through the start point form an X that marks the button.
				temp = end = start;
				end.Offset(-3,-3);
				temp.Offset(3,3);
				graphics.DrawLine(highlightPen, temp, end);
				end = temp = start;
				end.Offset(3,-3);
				temp.Offset(-3,3);
				graphics.DrawLine(highlightPen, temp, end);

				end = imageStart + buttonTextStart[i] + buttonTextEnd[i];
				graphics.DrawLine(highlightPen, start, end);

				// Half the label height is used to centre the text vertically on the line's end.
				textSizeNum.Height /= 2;
				if (i<3)
				{
					// Left labels are shifted back by their full width, so the text ends where the
					// line ends. Example: with the image at x 140, button 1's line ends at x
					// 140+60-70 = 130, and a label 100 wide and 14 high is drawn at x 30, 7 pixels
					// above the line.
					end -= textSizeNum.ToSize();
				}
				else
				{
					// Right-side labels start 4 pixels past the line's end, raised by half their
					// height.
					end.Offset(4, - (int)textSizeNum.Height);
				}

				graphics.DrawString(textOut, normalFont, solidBrush, end);
			}

			// draw profile title
			normalFont= options.TitleFont;
			// The title is the combo's text, drawn 10 pixels right of the image's left edge at y
			// 10.
			string titleProfile = comboProfile.Text;
			textSizeNum = graphics.MeasureString(titleProfile, normalFont);
			using (Brush titleBrush = new SolidBrush(options.TitleFontColor))
				graphics.DrawString(titleProfile, normalFont, titleBrush, leftTextMargin+10,10);
			// Resources made here are disposed here; the Graphics belongs to the caller.
			imageMouse.Dispose();
			myPen.Dispose();
			solidBrush.Dispose();
		}
		
		/// <summary>
		/// Prints a single page, because HasMorePages is left false.
		/// </summary>
		private void printDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			profilePrint(e.Graphics);
		}

		private void menuFilePrintPreview_Click(object sender, System.EventArgs e)
		{
			// Unless the preview is cancelled, the document is printed at once with the standard
			// controller and no printer dialog.
			PrintPreviewForm myPrintPreview = new PrintPreviewForm(this);

			if (myPrintPreview.ShowDialog()==DialogResult.Cancel)
				return;

			printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
			printDocument.Print();
		}

		private void menuFilePageSetup_Click(object sender, System.EventArgs e)
		{
			// Settings chosen here are stored on printDocument and apply to later printing and
			// previews.
			PageSetupDialog pageSetup = new PageSetupDialog();
			pageSetup.Document = printDocument;
			pageSetup.ShowDialog();
		}

		private void menuProfileCopySettings_Click(object sender, System.EventArgs e)
		{
			// Does nothing when there is no selection (-1) or when the first item (0) is selected.
			if (comboProfile.SelectedIndex <= 0) 
				return;
			profileCopyDefaultSettings(comboProfile.SelectedItem.ToString());
		}

		private void menuProfileCopySettings_Select(object sender, System.EventArgs e)
		{
			// Select handlers replace the StatusBar text with a description; Click handlers append
			// result lines to it with \r\n.
			StatusBar = "Copy settings such as mouse speed, double click time etc. from .Default profile to current profile.";
		}

		private void menuHelpEmail_Click(object sender, System.EventArgs e)
		{
			// The shell opens the user's mail program for a mailto link.
			System.Diagnostics.Process.Start("mailto:feedback@home.example?Subject=LogiGamer Feedback");
		}

		/// <summary>
		/// Writes a .lnk file through Windows Script Host into options.shortcutPath. The shortcut
		/// starts this executable with args, using the executable's folder as working directory.
		/// Example: name "Quake" with prefix "LG " and an empty suffix gives "LG Quake.lnk".
		/// </summary>
		private void createShortcut (string name, string args, bool isProfileShortcut)
		{
			string myPath = options.shortcutPath;
			string myIconFile = "";
			string profileName = name;

			RegistryKey regKey;
			int myIconIndex = 0;

			// The prefix and suffix apply only to the file name. The unchanged name in profileName is
			// still used for the registry lookup.
			name = options.shortcutPrefix + name + options.shortcutSuffix;

			IWshRuntimeLibrary.WshShellClass wsh = new IWshRuntimeLibrary.WshShellClass();
			IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(myPath + @"\" + name + ".lnk");

			shortcut.TargetPath = Application.ExecutablePath;

			if (isProfileShortcut)
			{
				regKey = Registry.CurrentUser.OpenSubKey("Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\" + profileName);
				myIconFile = (string)regKey.GetValue("iconFile","");
				// Missing values read as "" and 0, so a profile without an icon falls back to the
				// executable's icon.
				myIconIndex = (int)regKey.GetValue("iconIndex", 0);
				regKey.Close();

				if (options.shortcutUseProfileIcon && myIconFile!="")
					shortcut.IconLocation = myIconFile + ", " + myIconIndex.ToString();
				else			 
					shortcut.IconLocation = Application.ExecutablePath;
			}
			else
				shortcut.IconLocation = Application.ExecutablePath;

			shortcut.Arguments = args;

			shortcut.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);

			shortcut.Save();

			StatusBar += "\r\nShortcut \"" + name + "\" created in specified folder.";
		}

		private void menuProfileShortcut_Click(object sender, System.EventArgs e)
		{
			// The profile name is quoted so that names with spaces stay one argument, and /q
			// follows it.
			createShortcut (comboProfile.SelectedItem.ToString(), "\"" + comboProfile.SelectedItem.ToString() + "\" /q", true);
		}

		private void menuToolsShortcut_Click(object sender, System.EventArgs e)
		{
			// Not a profile shortcut, so it always takes the executable's icon.
			createShortcut ("Auto-Apply", "/a /m", false);
		}

		private void labelBtn_MouseEnter(object sender, System.EventArgs e)
		{
			// Label Tags hold zero-based indices like the [...] buttons. Hover highlighting is
			// skipped while Auto-Apply is active.
			if (autoApplyActive)
				return;

			int myButton = (int) ((Label)sender).Tag;
			highlightButton(myButton);
		}

		private void labelBtn_MouseLeave(object sender, System.EventArgs e)
		{
			if (autoApplyActive)
				return;

			// Every label is reset, not only the one the mouse left, so no label keeps a
			// highlight.
			for (int i=0;i<NUMBUTTONS;i++)
			{
				btnLabels[i].BackColor = SystemColors.Control;
 				btnLabels[i].ForeColor = SystemColors.ControlText;
			}
		}

		private void labelBtn_Click(object sender, System.EventArgs e)
		{
			if (autoApplyActive)
				return;

			// A set settingMenu flag swallows exactly one click and clears itself.
			if (this.settingMenu)
			{
				this.settingMenu=false;
				return;
			}		
			int i = (int) ((Label)sender).Tag;
			// A disabled combo is not opened.
			if (comboButtons[i].Enabled) comboButtons[i].DroppedDown=true;
		}

		private void menuHelpUpdate_Click(object sender, System.EventArgs e)
		{
			newVersionCheck(false);
		}

		/// <summary>
		/// Downloads a text holding one number and compares it with this build's version, both
		/// parsed with en-US rules so the decimal point is a dot. With silent set, the "latest
		/// version" and error boxes are skipped, but the newer-version prompt still shows. Any
		/// exception is caught and reported.
		/// </summary>
		private void newVersionCheck(bool silent)
		{
			try
			{
				StatusBar += "\r\nChecking the internet for new version of LogiGamer...";

				WebClient client = new WebClient();
				byte[] data = client.DownloadData("http://home.example/version.txt");
				float iNetVersion = float.Parse(System.Text.Encoding.ASCII.GetString(data), CultureInfo.CreateSpecificCulture("en-US"));

				string currentAppVersion = Application.ProductVersion;
				while (currentAppVersion.LastIndexOf(".") != currentAppVersion.IndexOf("."))
				{
					currentAppVersion = currentAppVersion.Remove(currentAppVersion.LastIndexOf("."), 1);
				}

				float appVersion = float.Parse(currentAppVersion, CultureInfo.CreateSpecificCulture("en-US"));
				
				// The check time is recorded once the download and both parses have succeeded,
				// before the versions are compared.
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(REGKEY_OPTIONS,true);

				options.newVersionLastCheck = DateTime.Now;
				regKey.SetValue("newVersionLastCheck", options.newVersionLastCheck.ToString());
				regKey.Close();

				// Only a strictly greater online version counts as newer.
				if (iNetVersion > appVersion)
				{
					StatusBar += "\r\nThere is a newer version of LogiGamer available.";
					DialogResult result = MessageBox.Show (this, "There is a newer version of LogiGamer available for download on the internet.\nCurrent version: " +
						appVersion.ToString() + "\nNewer version  : " + iNetVersion.ToString() + "\n\nDo you wish to visit the LogiGamer Home Page now?", 
						"Newer Version Available", 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Information);

					// No leaves the browser closed; Yes opens the download page in the default
					// browser.
					if (result == DialogResult.No)
					{
						StatusBar += " (Update Canceled)";
						return;
					}
					System.Diagnostics.Process.Start("http://home.example/#download");
				}
				else
				{
					if (!silent)
						MessageBox.Show (this, "You are using the latest version of LogiGamer; no update is necessary.", 
							"No New Version Available", 
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);

					StatusBar += "\r\nYou are using the latest version of LogiGamer; no update is necessary.";
				}
			}

			catch (Exception exp)
			{
				// Network, parsing and registry failures all end here.
				if (!silent)
					MessageBox.Show (this, exp.Message, 
						"Error checking for newer version", 
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				StatusBar += "\r\nAn Error occured while checking for newer version";
			}
		}

		private void menuHelpWeb_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start(URL_HOME_PAGE);
		}

		private void menuHelpWeb_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Visit the LogiGamer Home Page\r\n http://home.example/";
		}

		private void menuHelpUpdate_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Check the internet to see if there is a newer version of LogiGamer available for download.";
		}

		private void LogiGamerForm_Resize(object sender, System.EventArgs e)
		{
			// A non-null notifyIcon means the window is already in the tray, so minimizeToTray is
			// not run again for later resize events.
			if (this.WindowState==FormWindowState.Minimized && options.minimizeToSystray && notifyIcon==null)
			{
				minimizeToTray();
			}
		}

		/// <summary>
		/// Adds a "Minimize to System Tray" item at position 5 of the window's system menu, with id
		/// 39434, which WndProc watches for. fMask selects which MENUITEMINFO fields are read, and
		/// cbSize must hold the structure size. The '&amp;' makes T the item's access key.
		/// </summary>
		public void AppendSystemMenu()
		{
			MENUITEMINFO mi;
	        
			mi = new MENUITEMINFO();
			mi.cbSize = (uint)Marshal.SizeOf(mi);
			mi.fMask = 0x000000c2;
			mi.hbmpItem = (IntPtr)11;

			mi.wID = 39434;
			mi.dwTypeData = "Minimize to System &Tray";

			IntPtr menu = (IntPtr)GetSystemMenu(this.Handle,0);

			InsertMenuItem(menu, 5, 1, ref mi);
		}
		
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Watches for the system-menu command that carries id 39434 from AppendSystemMenu.
			// Every message, this one included, still goes to base.WndProc for default handling.
			if (m.Msg == 0x0112)
			{
 				if (((IntPtr)m.WParam).ToInt32() == 39434)
				{
					minimizeToTray();
				}
			}

			base.WndProc (ref m);
		}

		private void checkAutoApply_CheckedChanged(object sender, System.EventArgs e)
		{
			// Swaps the icon and background to show the on and off states. A new Image is loaded
			// from the resources on every change.
			if (checkAutoApply.Checked)
			{
				checkAutoApply.BackColor = System.Drawing.SystemColors.ControlLightLight;
				checkAutoApply.Image	= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.autoon.ico"));
			}
			else
			{
				checkAutoApply.BackColor = System.Drawing.SystemColors.Control;
				checkAutoApply.Image	= Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Res.auto.ico"));
			}
		}

		private void checkAutoApply_Click(object sender, System.EventArgs e)
		{
			// The check box's state change itself is handled by the menu handler.
			menuToolsAutoApply_Click(null,null);
		}

		/// <summary>
		/// Copies the profile's registry key into a new key, reloads the combo list and selects the
		/// copy by its exact name. CreateSubKey opens the key if that name already exists.
		/// Selecting by code does not raise SelectionChangeCommitted, so no save prompt appears.
		/// </summary>
		private void profileCopy(string profile, string newProfile)
		{
			string regKeyStr    = "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\" + profile;
			string newRegKeyStr = "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\";

			newRegKeyStr+=newProfile;

			RegistryKey regKeyprofile = Registry.CurrentUser.OpenSubKey(regKeyStr);
			RegistryKey regKeyNewProfile  = Registry.CurrentUser.CreateSubKey(newRegKeyStr);

			// CopyKey closes the new profile's key; the source is closed here.
			RegistryUtils.CopyKey (regKeyprofile,regKeyNewProfile);
			regKeyprofile.Close();

			profilesPopulateCombo();
			StatusBar += "\r\nProfile \"" + profile + "\" has copied to \"" + newProfile + "\"";
			comboProfile.SelectedIndex = comboProfile.FindStringExact(newProfile);
		}

		private void menuProfileCopy_Click(object sender, System.EventArgs e)
		{
			string newProfile;

			string profile = comboProfile.SelectedItem.ToString();

			// Offers "Copy of " plus the profile name as the default; only OK copies, using the
			// name as typed.
			InputBoxForm f = new InputBoxForm("Copy profile \"" + profile + "\"to:",
				"Create a copy of the \"" + profile + "\"  profile.\nEnter the name of the new profile (copy)",
				"Copy of " + profile);

			DialogResult drIn = f.ShowDialog();

			if (drIn == DialogResult.OK)
			{
				newProfile = f.Value;
				profileCopy(profile, newProfile);
			}
		}

		private void menuProfileCopy_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Copy the Current Profile to a New Profile";
		}

		/// <summary>
		/// Builds the manifest name from the short name and asks for the 16x16 image. Example:
		/// "Res.save" loads "LogiGamer.Res.save.ico".
		/// </summary>
		public static Icon GetIcon(string iconName)
		{
			Icon icon;
			Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer." + iconName + ".ico");
			icon = new Icon(iconStream, 16,16);
			return icon;
		}

		/// <summary>
		/// Maps each toolbar button to its menu handler, which then runs with a null sender and
		/// null arguments. Other buttons only reach the parent check below.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			System.Windows.Forms.ToolBarButton bc = e.Button;

			if (bc==toolBarBtnSave)
				menuProfileSave_Click(null,null);
			else if (bc==toolBarBtnNew)
				menuProfileNew_Click(null,null);
			else if (bc==toolBarBtnCopy)
				menuProfileCopy_Click(null,null);
			else if (bc==toolBarBtnDel)
				menuProfileDelete_Click(null,null);
			else if (bc==toolBarBtnAssoc)
				menuProfileApp_Click(null,null);
			else if (bc==toolBarBtnIcon)
				menuProfileSetIcon_Click(null,null);
			else if (bc==toolBarBtnSet)
				menuProfileApply_Click(null,null);
			else if (bc==toolBarBtnDriver)
				menuRestartDriver_Click(null,null);
			else if (bc==toolBarBtnAuto)
				menuToolsAutoApply_Click(null,null);

			// Added only when a handler has taken it off the form; adding it again would reorder
			// the docked controls.
			if (toolBar1.Parent != this)
				this.Controls.Add(toolBar1);
		}
	}
}
