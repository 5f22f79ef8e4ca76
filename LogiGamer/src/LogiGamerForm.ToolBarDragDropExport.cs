/*
 * Adds to the main form the optional toolbar and tray icon, the read-only lock on the .default
 * profile, copying, pasting, dragging and swapping of button assignments, clipboard output, and
 * .reg import and export of profiles. The toolbar and tray icon are built into form fields at
 * runtime and torn down again by their dispose methods. After a toolbar toggle, createGfx and
 * createButtonHotSpots are rerun and options saved. Assignment moves share settingSrcIndex,
 * settingDstIndex and settingIndex, plus the settingPasting and settingMenu flags. A drag runs
 * from buttonDragDropBegin through DoDragDrop and the DragOver, GiveFeedback and QueryContinueDrag
 * handlers to buttonDragDrop, after which the status text saved in lastStatus is written back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Globalization;

using LogiGamer.Properties;
using melriLin;

namespace LogiGamer
{
	/// <summary>
	/// LogiGamer.NET 
	/// </summary>
	public partial class LogiGamerForm : System.Windows.Forms.Form 
	{
		#region Toolbar and Menus

        /// <summary>
        /// Copies the three option flags onto the main context menu's check marks without applying
        /// them to the layout.
        /// </summary>
        private void menuContextMainChecks()
        {
            menuContextMainToolBar.Checked = options.toolBarEnable;
            menuContextMainToolBarLabels.Checked = options.toolBarEnableLabels;
            menuContextMainButtons.Checked = options.enableButtons;
        }

        /// <summary>
        /// Each of these three handlers flips one option flag, applies it to the form and mirrors
        /// it in the menu check mark.
        /// </summary>
        private void menuContextMainButtons_Click(object sender, System.EventArgs e)
        {
            options.enableButtons = !options.enableButtons;
            enableButtons(options.enableButtons);
            menuContextMainButtons.Checked = options.enableButtons;
        }

        private void menuContextMainToolBarLabels_Click(object sender, System.EventArgs e)
        {
            // The flag must be flipped before toolBarEnableLabels runs, because the rebuilt
            // toolbar reads options.toolBarEnableLabels, not the argument.
            options.toolBarEnableLabels = !options.toolBarEnableLabels;
            menuContextMainToolBarLabels.Checked = options.toolBarEnableLabels;
            toolBarEnableLabels(options.toolBarEnableLabels);
        }

        private void menuContextMainToolBar_Click(object sender, System.EventArgs e)
        {
            options.toolBarEnable = !options.toolBarEnable;
            toolBarEnable(options.toolBarEnable);
            menuContextMainToolBar.Checked = options.toolBarEnable;

        }

        /// <summary>
        /// Builds the tray icon and its four-item menu from scratch; notifyIconDispose undoes it
        /// and nulls each field created here.
        /// </summary>
        public void notifyIconCreate()
        {
            notifyIcon = new NotifyIcon(this.components);
            notifyIcon.Icon = GetIcon("Res.LogiGamer");
            contextMenuNotify = new System.Windows.Forms.ContextMenu();
            menuContextAutoApply = new System.Windows.Forms.MenuItem();
            menuContextRestart = new System.Windows.Forms.MenuItem();
            menuContextShow = new System.Windows.Forms.MenuItem();
            menuContextExit = new System.Windows.Forms.MenuItem();

            // The Index values set below match the order of this AddRange call, 0 to 3.
            this.contextMenuNotify.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                        menuContextAutoApply,
                                        menuContextRestart,
                                        menuContextShow,
                                        menuContextExit});
            // 
            // menuContextAutoApply
            // 
            this.menuContextAutoApply.Index = 0;
            this.menuContextAutoApply.Text = "&Auto Apply Profile";
            // Auto Apply reuses the Tools menu handler and Exit reuses the File menu handler, so
            // the tray and main menus act the same.
            this.menuContextAutoApply.Click += new System.EventHandler(this.menuToolsAutoApply_Click);

            this.menuContextRestart.Index = 1;
            this.menuContextRestart.Text = "&Restart Driver";
            this.menuContextRestart.Click += new System.EventHandler(this.menuContextRestart_Click);

            // DefaultItem marks Show as the menu's default action; the DoubleClick wiring below
            // sends a double-click on the icon to the same handler.
            this.menuContextShow.DefaultItem = true;
            this.menuContextShow.Index = 2;
            this.menuContextShow.Text = "&Show";
            this.menuContextShow.Click += new System.EventHandler(this.menuContextShow_Click);

            this.menuContextExit.Index = 3;
            this.menuContextExit.ShowShortcut = false;
            this.menuContextExit.Text = "E&xit";
            this.menuContextExit.Click += new System.EventHandler(this.menuFileExit_Click);

            notifyIcon.ContextMenu = contextMenuNotify;
            notifyIcon.Text = "LogiGamer";
            notifyIcon.DoubleClick += new System.EventHandler(this.menuContextShow_Click);
        }

        /// <summary>
        /// Backed by a text box; callers append lines with += "\r\n...", which reads the whole text
        /// and writes it all back.
        /// </summary>
        public string StatusBar
        {
            get { return statusBar1.Text; }
            set
            {
                // The Auto-Apply thread sets it too; the text box is the UI thread's to change.
                if (statusBar1.InvokeRequired)
                {
                    // Re-enters the setter on the UI thread with the same value, then returns so
                    // the rest runs only there.
                    statusBar1.Invoke(new MethodInvoker(delegate { StatusBar = value; }));
                    return;
                }
                // Mono's TextBox throws when text selected by keyboard is replaced.
                statusBar1.SelectionLength = 0;
                statusBar1.Text = value;
                // Moving the caret to the end and scrolling keeps the last appended line in view.
                statusBar1.SelectionStart = statusBar1.Text.Length;
				statusBar1.ScrollToCaret(); 
            }
        }

        /// <summary>
        /// The items are cleared from the menu before each is disposed, and the menu goes last;
        /// nulling the fields lets a later notifyIconCreate start from empty.
        /// </summary>
        public void notifyIconDispose()
        {
            notifyIcon.Dispose();
			notifyIcon = null;
			contextMenuNotify.MenuItems.Clear();
            menuContextAutoApply.Dispose();
            menuContextAutoApply = null;
			menuContextRestart.Dispose();
			menuContextRestart = null;
			menuContextShow.Dispose();
			menuContextShow = null;
			menuContextExit.Dispose();
			menuContextExit = null;
			contextMenuNotify.Dispose();
			contextMenuNotify = null;            
            GC.Collect();
        }

		private void menuProfileSettings_Click(object sender, System.EventArgs e)
		{
			// Opens the profile settings dialog modally for the selected profile and the current
			// mouse's device entry; passing options by ref lets the dialog assign a new object
			// back to the form's field.
			ProfileSettingsForm settingsForm = new ProfileSettingsForm( comboProfile.Text, mouseDeviceReg[currentMouse], ref options );
			settingsForm.ShowDialog( this );
		}

		#endregion
		#region Profile funtions

		/// <summary>
		/// Applies the read-only lock of the .default profile to menus, buttons and the per-button
		/// editors; with nothing selected it returns without changes.
		/// </summary>
		private void profileDefaultLock()
		{
			if( comboProfile.SelectedItem == null )
				return;

			string s = comboProfile.SelectedItem.ToString().ToLower();
			// profStatus is false only for ".default", compared lower-cased so ".Default" matches,
			// while bDefaultLock is on. For example, ".Default" with the lock on gives false,
			// ".Default" with the lock off gives true, and any other name gives true.
			bool profStatus = ( s != ".default"   ||  ! options.bDefaultLock );

			menuProfileSave.Enabled = profStatus;
			menuProfileSettings.Enabled = profStatus;
			menuProfileDelete.Enabled = profStatus;
			// Delete stays off for .default even when it is unlocked, so that profile can be
			// edited but not removed.
			if( s == ".default" )
				menuProfileDelete.Enabled = false;

			btnSave.Enabled = profStatus;

			// The toolbar buttons exist only while the toolbar is built, hence the null check.
			if( toolBarBtnSave != null )
			{
				toolBarBtnSave.Enabled = profStatus;
				toolBarBtnDel.Enabled = profStatus;
				if( s == ".default" )
					toolBarBtnDel.Enabled = false;
			}

			// Each of the NUMBUTTONS rows loses its combo, keystroke button and key text box while
			// locked.
			for( int idx = 0 ; idx < NUMBUTTONS ; idx++)
			{
				comboButtons[idx].Enabled = profStatus;
				keystrokeButtons[idx].Enabled = profStatus;
				textBoxKeys[idx].Enabled = profStatus;
			}

			if( ! profStatus )
				StatusBar += "\r\n.Default Profile is Locked (Read-Only), as set in LogiGamer Options";		
		}

		#endregion
		#region Toolbar functions

        /// <summary>
        /// Builds the toolbar and its image list, places it at (5,5), grows the form by its height,
        /// and re-applies the profile lock to the new buttons. Labels are set only here, from
        /// options.toolBarEnableLabels, so changing them needs a rebuild.
        /// </summary>
        public void toolBarCreate()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LogiGamerForm));
 
			imageList1 = new System.Windows.Forms.ImageList(this.components);
			imageList1.ImageSize = new System.Drawing.Size(16, 16);
			imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.toolBar1 = new System.Windows.Forms.ToolBar();

			// Images go into imageList1 in this order: save 0, new 1, copy 2, del 3, assoc 4,
			// iconset2 5, refresh 6, set 7, auto 8. Separators add no image.
			imageList1.Images.Add(GetIcon( "Res.save").ToBitmap());
			this.toolBarBtnSave = new System.Windows.Forms.ToolBarButton();

			imageList1.Images.Add(GetIcon( "Res.new").ToBitmap());
			this.toolBarBtnNew = new System.Windows.Forms.ToolBarButton();

			imageList1.Images.Add(GetIcon( "Res.copy").ToBitmap());
			this.toolBarBtnCopy = new System.Windows.Forms.ToolBarButton();
        
			imageList1.Images.Add(GetIcon( "Res.del").ToBitmap());
			this.toolBarBtnDel = new System.Windows.Forms.ToolBarButton();

			this.toolBarButtonSep = new System.Windows.Forms.ToolBarButton();

            imageList1.Images.Add(GetIcon( "Res.assoc").ToBitmap());
			this.toolBarBtnAssoc = new System.Windows.Forms.ToolBarButton();

			this.imageList1.Images.Add(GetIcon( "Res.iconset2").ToBitmap());
            this.toolBarBtnIcon = new System.Windows.Forms.ToolBarButton();

            this.toolBarButtonSep4 = new System.Windows.Forms.ToolBarButton();

            imageList1.Images.Add(GetIcon( "Res.refresh").ToBitmap());
			this.toolBarBtnDriver = new System.Windows.Forms.ToolBarButton();

			imageList1.Images.Add(GetIcon( "Res.set").ToBitmap());
			this.toolBarBtnSet = new System.Windows.Forms.ToolBarButton();
        
			imageList1.Images.Add(GetIcon( "Res.auto").ToBitmap());
			this.toolBarBtnAuto = new System.Windows.Forms.ToolBarButton();


			// idx walks the same order, so each button's ImageIndex points at the image added next
			// to it above.
			int idx = 0;

			this.toolBarBtnSave.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnSave.Text = "Save";
			this.toolBarBtnSave.ToolTipText = "Save (Ctrl+S)";

            // Skips index 1, the image added for toolBarBtnNew. That button gets no ImageIndex and
            // is not in the Buttons list, so Copy lands on index 2.
            idx++;

			this.toolBarBtnCopy.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnCopy.Text = "Copy";
			this.toolBarBtnCopy.ToolTipText = "Create a Copy of the current profile to a new one (Ctrl+Y)";

			this.toolBarBtnDel.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnDel.Text = "Del";
			this.toolBarBtnDel.ToolTipText = "Delete the current profile (Delete)";

			this.toolBarButtonSep.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        
			this.toolBarBtnAssoc.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnAssoc.Text = "Assoc";
			this.toolBarBtnAssoc.ToolTipText = "Edit the list of Associated Applications (Ctrl+Shift+L)"; 

			this.toolBarBtnIcon.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnIcon.Text = "Icon";
			this.toolBarBtnIcon.ToolTipText = "Set the ProfileIcon (Ctrl+I)";

			this.toolBarButtonSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        
			this.toolBarBtnDriver.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnDriver.Text = "Driver";
			this.toolBarBtnDriver.ToolTipText = "Restart the Mouse Driver (Ctrl+R)";

			this.toolBarBtnSet.ImageIndex = idx++;
			if( options.toolBarEnableLabels )
				this.toolBarBtnSet.Text = "Apply";
			this.toolBarBtnSet.ToolTipText = "Set the current profile as default and save (Apply) (Ctrl+D)";

			this.toolBarBtnAuto.ImageIndex = idx++;
			// ToggleButton keeps Auto shown pressed or released between clicks.
			this.toolBarBtnAuto.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			if( options.toolBarEnableLabels )
				this.toolBarBtnAuto.Text = "Auto";
			this.toolBarBtnAuto.ToolTipText = "Start/Stop (toggle) the Auto-Apply function  (Ctrl+A)";

			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.AutoSize = true;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.toolBarBtnSave,
                                                                                        this.toolBarBtnCopy,
                                                                                        this.toolBarBtnDel,
                                                                                        this.toolBarButtonSep,
                                                                                        this.toolBarBtnAssoc,
                                                                                        this.toolBarBtnIcon,
                                                                                        this.toolBarButtonSep4,
                                                                                        this.toolBarBtnDriver,
                                                                                        this.toolBarBtnSet,
                                                                                        this.toolBarBtnAuto});
			this.toolBar1.ButtonSize = new System.Drawing.Size(20, 20);
			// Right-clicking the toolbar opens the main context menu, which holds the toolbar,
			// label and button toggles.
			this.toolBar1.ContextMenu = this.contextMenuMain;
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(5, 5);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(390, 24);
			this.toolBar1.TabIndex = 39;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);

			this.toolBar1.Enabled = true;
			this.toolBar1.Visible = true;

			this.Controls.Add(this.toolBar1);

			// formHeight is the height without the toolbar; toolBarDispose sets the height back to
			// it, so create and dispose keep the form size paired.
			this.Height = formHeight + toolBar1.Size.Height;

			// The new Save and Del buttons start enabled; this call disables them when the
			// .default lock applies.
			profileDefaultLock();

		}

		/// <summary>
		/// Disposes the toolbar, every button field and the image list, and nulls them so
		/// toolBarEnable can see the absent toolbar through toolBar1 == null. It then removes the
		/// control and restores the form height. Every field must be non-null on entry.
		/// </summary>
		public void toolBarDispose()
		{
			toolBar1.Dispose();
			toolBar1 = null;
			toolBarBtnSave.Dispose();
			toolBarBtnSave = null;
			toolBarBtnNew.Dispose();
			toolBarBtnNew = null;
			toolBarBtnCopy.Dispose();
			toolBarBtnCopy = null;
			toolBarBtnDel.Dispose();
			toolBarBtnDel = null;
			toolBarButtonSep.Dispose();
			toolBarButtonSep = null;
			toolBarBtnAssoc.Dispose();
			toolBarBtnAssoc = null;
            toolBarBtnIcon.Dispose();
			toolBarBtnIcon = null;
            toolBarButtonSep4.Dispose();
            toolBarButtonSep4 = null;
            toolBarBtnDriver.Dispose();
			toolBarBtnDriver = null;
			toolBarBtnSet.Dispose();
			toolBarBtnSet = null;
			toolBarBtnAuto.Dispose();
			toolBarBtnAuto = null;
			imageList1.Dispose();
			imageList1 = null;

			this.Controls.Remove(toolBar1);
			GC.Collect();
			this.Height = formHeight;
		}

		/// <summary>
		/// When enabling, the toolbar is built first; when disabling, it is torn down only after
		/// createGfx and createButtonHotSpots have run. Disabling while toolBar1 is already null
		/// does nothing, not even a save.
		/// </summary>
		private void toolBarEnable( bool bEnable )
		{
			if( ! bEnable && toolBar1 == null )
				return;

			if( bEnable )
				toolBarCreate();

			createGfx();
			createButtonHotSpots();

			if( ! bEnable ) 
				toolBarDispose();

			// Persists options, including the toggled toolBarEnable flag.
			options.Save();
		}

		/// <summary>
		/// Labels can only change through a rebuild, so the toolbar is disposed and recreated, then
		/// graphics and hot spots are regenerated and options saved. With the toolbar off it
		/// returns at once, and the flipped label option takes effect at the next toolBarCreate.
		/// </summary>
		private void toolBarEnableLabels( bool bEnable  )
		{
			if( ! options.toolBarEnable )
				return;

			toolBarDispose();
			toolBarCreate();
			createGfx();
			createButtonHotSpots();
			options.Save();
		}

		/// <summary>
		/// Shows or hides the row of profile buttons and moves the picture and button labels to
		/// make room. For example, enabling gives shift = -56, so Top -= -56 moves each control 56
		/// pixels down; disabling moves them 56 up. The profile combo shrinks by 64 when the
		/// buttons are shown and grows by 64 when they are hidden.
		/// </summary>
		private void enableButtons( bool bEnable )
		{
			int shift = 56;
			if( bEnable )
				shift = -shift;

			// btnAssoc's visibility stands for the current state; returning when it already
			// matches keeps a repeated call from shifting the controls twice.
			if( btnAssoc.Visible == bEnable )
				return;

            mousePictureBox.Top -= shift;

			for(int idx = 0 ; idx < NUMBUTTONS ; idx++)
				btnLabels[idx].Top -= shift;

            btnAssoc.Visible = bEnable;
            checkAutoApply.Visible = bEnable;
			btnSave.Visible = bEnable;
			btnSetDefault.Visible = bEnable;
			btnGetDefault.Visible = bEnable;
            comboProfile.Width += ( bEnable ? -(64) : 64 );
		}

		#endregion
		#region Misc Functions

		/// <summary>
		/// Reads ProductID from the REGKEY_SETUP key under HKLM and turns it into a float. When the
		/// string has at least two dots, the last dot is removed: "9.76.1" becomes "9.761" and
		/// parses as 9.761. A value with a single dot is parsed as it is.
		/// </summary>
		public static float GetMousewareVersion( )
		{
            RegistryKey key = Registry.LocalMachine.OpenSubKey(REGKEY_SETUP);

            string mwVersion = (string) key.GetValue( "ProductID" ) ;

            if( mwVersion.LastIndexOf(".") != mwVersion.IndexOf(".") )
                mwVersion = mwVersion.Remove( mwVersion.LastIndexOf(".") , 1 );

            key.Close() ;

            // The en-US number format reads '.' as the decimal point whatever the user's locale
            // is.
            float result = float.Parse( mwVersion , new CultureInfo( "en-US").NumberFormat );

            return result;
		}

		#endregion
		#region Setting Copy/Paste

		/// <summary>
		/// Remembers one button's assignment for a later paste: its combo index, plus its keystroke
		/// when the assignment is a keystroke. An index of -1 (no button found) and locked combos
		/// are ignored.
		/// </summary>
		private void settingCopy( int index )
		{
			if( index == -1 || ! comboButtons[index].Enabled )
				return;

			settingCopiedIndex = comboButtons[index].SelectedIndex;

			if( settingCopiedIndex == (int) Buttons.Keystroke )
				settingKeystroke =  keystrokes[index];

			// Paste becomes usable once anything has been copied.
			menuContextSettingPaste.Enabled = true;

			StatusBar += "\r\nCopied Assignment from Button " + (index + 1);
		}

		/// <summary>
		/// Applies the remembered assignment to another button; settingPasting is true only while
		/// the combo selection changes here.
		/// </summary>
		private void settingPaste( int index )
		{
			if( index == -1 || ! comboButtons[index].Enabled )
				return;

			settingPasting = true;

			// For keystrokes, the stored keystroke is put in place before the combo switches, and
			// keystrokeUpdate then refreshes that row.
			if( settingCopiedIndex == (int) Buttons.Keystroke )
			{
				keystrokes[index] = settingKeystroke;
				comboButtons[index].SelectedIndex = settingCopiedIndex;
				keystrokeUpdate( index );
			}
			else
				comboButtons[index].SelectedIndex = settingCopiedIndex;

			settingPasting = false;

            StatusBar += "\r\nPasted Assignment to Button " + (index + 1);
		}

		/// <summary>
		/// Copies from src to dst during drag and drop. The keystroke is copied whatever the
		/// assignment type, so dst also takes src's keystroke when it is not on Keystroke.
		/// </summary>
		private void settingCopy( int src, int dst )
		{
			settingPasting = true;

			keystrokes[dst] = keystrokes[ src ];

			comboButtons[dst].SelectedIndex = comboButtons[ src ].SelectedIndex;
			if( comboButtons[dst].SelectedIndex == (int) Buttons.Keystroke  )
				keystrokeUpdate( dst  );

			settingPasting = false;

			// The message goes to lastStatus, not StatusBar, because buttonDragDropBegin writes
			// lastStatus back into the status box after DoDragDrop returns.
			lastStatus += "\r\nCopied Assignment from Button " + (src + 1) + " to Button " + (dst + 1);
		}

		/// <summary>
		/// Exchanges the combo selections and keystrokes of src and dst, holding src's values in
		/// temporaries. For example, if src is on Keystroke and dst on another item, src ends on
		/// dst's item and dst ends on Keystroke with src's keystroke, and only dst gets
		/// keystrokeUpdate.
		/// </summary>
		private void settingSwap( int src, int dst  )
		{
			settingPasting = true;

			int tempButton = comboButtons[src].SelectedIndex;
			Keystroke tempKeystroke = keystrokes[src];

			keystrokes[src] = keystrokes[dst];
			comboButtons[src].SelectedIndex = comboButtons[ dst ].SelectedIndex;

			keystrokes[dst] = tempKeystroke;
			comboButtons[dst].SelectedIndex = tempButton;

			// Each side is refreshed only if it ends up on Keystroke.
			if( comboButtons[src].SelectedIndex == (int) Buttons.Keystroke  )
				keystrokeUpdate( src  );
			if( comboButtons[dst].SelectedIndex == (int) Buttons.Keystroke  )
				keystrokeUpdate( dst  );

			settingPasting = false;

			lastStatus += "\r\nSwapped Assignments for Button " + (src + 1) + " and  Button " + (dst + 1);
		}

		private void menuContextSettingCopy_Click(object sender, System.EventArgs e)
		{
			// Copy acts on the button chosen when the menu popped up and also records it as the
			// source index.
			settingSrcIndex = settingIndex;
			settingCopy( settingSrcIndex );
			settingMenu = false;
		}

		private void menuContextSettingPaste_Click(object sender, System.EventArgs e)
		{
			settingDstIndex = settingIndex;            
			settingPaste( settingDstIndex );            
			settingMenu = false;
		}

		/// <summary>
		/// Decides which button the setting menu acts on. Over the mouse picture, the pointer is
		/// hit-tested against each button's path and the first path that contains it wins; if none
		/// does, Copy and Paste are hidden. Over other controls, the button number comes from the
		/// control's Tag.
		/// </summary>
		private void contextMenuSetting_Popup(object sender, System.EventArgs e)
		{
            menuContextSettingPaste.Visible = true;
            menuContextSettingCopy.Visible = true;
			if( contextMenuSetting.SourceControl == mousePictureBox )
			{
				int lastButton = btnPaths.Length;
				bool status = false;

				for( int idx = 0 ; idx < lastButton ; idx++ )
				{
					if( btnPaths[idx].IsVisible( mousePictureBox.PointToClient(Control.MousePosition) ) )
					{
						settingIndex = idx;
						status = true;
						break;
					}
				}
				if( ! status )
				{
                    menuContextSettingPaste.Visible = false;
                    menuContextSettingCopy.Visible = false;
				}
			}
            else
			    settingIndex = (int) contextMenuSetting.SourceControl.Tag;

			// Copy follows the combo's Enabled state, so nothing can be copied from a locked
			// profile.
			if( settingIndex != -1 )
				menuContextSettingCopy.Enabled = comboButtons[settingIndex].Enabled;

			// While settingMenu is set, the next click on the picture box is ignored once and
			// clears the flag.
			settingMenu = true;
		}

		#endregion
		#region Drag & Drop Code

		/// <summary>
		/// Handles the drop. A Tag of -1 marks the picture box, where the target is found by
		/// hit-testing the drop point; e.X and e.Y are screen coordinates, hence PointToClient. A
		/// drop with no button under the pointer, or on the source itself, changes nothing.
		/// </summary>
		private void buttonDragDrop( object sender, DragEventArgs e )
		{
			settingDstIndex = (int) ( (Control) sender ).Tag;

			if( settingDstIndex == -1 && settingDstIndex == -1 )
			{
				Point loc = new Point( e.X , e.Y );
				loc = mousePictureBox.PointToClient( loc );
				settingDstIndex = buttonGetFromPoint( loc.X , loc.Y );
			}

			if( settingDstIndex == -1 )
				return;

			if( settingSrcIndex == settingDstIndex )
				return;

			// Bit 4 of KeyState is the Shift key (Mono passes 0 there, and ModifierKeys says it):
			// Shift swaps the two assignments, otherwise the source is copied onto the target.
			if( ( e.KeyState & 4 ) != 0 || ( Control.ModifierKeys & Keys.Shift ) != 0 )
				settingSwap( settingSrcIndex ,  settingDstIndex );
			else
				settingCopy( settingSrcIndex , settingDstIndex );
		}

		private void buttonDragLeave( object sender, EventArgs e)
		{
			StatusBar = "\r\nDrag Mouse over Button Numbers or Combo Boxes to Copy or Swap Assignments (Dragging Button " + (settingSrcIndex + 1 ) + ")";
		}

		/// <summary>
		/// Runs repeatedly while dragging over a target. It finds the target the same way
		/// buttonDragDrop does, sets Effect to Move for a swap (Shift held) or Copy otherwise,
		/// updates the hint, and highlights and focuses the target. The Effect chosen here picks
		/// buttonDragFeedback's cursor.
		/// </summary>
		private void buttonDragOver( object sender, DragEventArgs e )
		{
			int idx = (int) ( (Control) sender ).Tag;

			if( idx == -1 )
			{
				Point loc = new Point( e.X , e.Y );
				loc = mousePictureBox.PointToClient( loc );
				idx = buttonGetFromPoint( loc.X , loc.Y );
			}
			if( idx == -1 )
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			if( settingSrcIndex == idx )
			{
				StatusBar = "Currently Dragging  Button " + (idx+1) + ", cannot drag and drop over self.";
				return;
			}			
			else if( ( e.KeyState & 4 ) != 0 || ( Control.ModifierKeys & Keys.Shift ) != 0 )
			{
				e.Effect = DragDropEffects.Move;
				StatusBar = "Swap button " + (settingSrcIndex+1) + " assigment with button " + (idx+1) + "\r\nRelease the Shift key to Copy assignment instead of Swap" ;
			}
			else
			{
				e.Effect = DragDropEffects.Copy;
				StatusBar = "Copy button " + (settingSrcIndex+1) + " assigment to button " + (idx+1) + "\r\nHold the Shift key to Swap assignment instead of Copy" ;
			}

			highlightButton( idx );
			((Control) sender).Select();
		}

		/// <summary>
		/// Replaces the system drag cursors: Move shows dragCursorSwap, Copy shows dragCursorCopy,
		/// and anything else shows the No cursor.
		/// </summary>
		private void buttonDragFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
		    
			if ( ( e.Effect & DragDropEffects.Move ) != 0 )
				Cursor.Current = dragCursorSwap;

			else if ( ( e.Effect & DragDropEffects.Copy ) != 0 )
				Cursor.Current = dragCursorCopy;

			else
				Cursor.Current = Cursors.No;
		}
		
		/// <summary>
		/// Cancels the drag once the pointer leaves the form's DesktopBounds on any side, then
		/// shows the saved status with a cancel note.
		/// </summary>
		private void buttonDragContinue( object sender, QueryContinueDragEventArgs e )
		{
			if( System.Windows.Forms.Control.MousePosition.X < DesktopBounds.Left ||
				System.Windows.Forms.Control.MousePosition.X > DesktopBounds.Right ||
				System.Windows.Forms.Control.MousePosition.Y < DesktopBounds.Top ||
				System.Windows.Forms.Control.MousePosition.Y > DesktopBounds.Bottom )
			{
				e.Action = DragAction.Cancel;
				StatusBar = lastStatus;
				StatusBar += "\r\nDrag & Drop Canceled";
			}
		}

		/// <summary>
		/// Starts a drag from a button label or combo on left-button down. The source comes from
		/// the control's Tag and is kept in settingSrcIndex, which the other drag handlers read
		/// instead of the dragged data. Locked rows and combos with an open drop-down do not start
		/// a drag.
		/// </summary>
		private void buttonDragDropBegin( object sender, MouseEventArgs e )
		{
			if( e.Button != MouseButtons.Left )
				return;
			
			settingSrcIndex = (int) ((Control) sender).Tag;

			if( ! comboButtons[settingSrcIndex].Enabled || comboButtons[settingSrcIndex].DroppedDown )
				return;
			
			lastStatus = StatusBar;
			((Control) sender).DoDragDrop( settingSrcIndex , DragDropEffects.Move | DragDropEffects.Copy );
			// DoDragDrop blocks until a drop or cancel, so this runs afterwards and restores the
			// status saved before, including any line that settingCopy or settingSwap appended to
			// lastStatus.
			StatusBar = lastStatus;
			
		}

		/// <summary>
		/// Ignores clicks while Auto-Apply runs, and one click while settingMenu is set; otherwise
		/// it highlights the button under the pointer.
		/// </summary>
		private void mousePictureBox_Click(object sender, System.EventArgs e)
		{
			if( autoApplyActive )
				return;

			if( settingMenu )
			{
				settingMenu = false;
				return;
			}

			Point loc = mousePictureBox.PointToClient( Control.MousePosition );
			highlightButton( loc.X , loc.Y , false , true );
		}
		
		#endregion
		#region Profile Export/Clipboard

		/// <summary>
		/// Builds a plain-text list of the selected profile's assignments and puts it on the
		/// clipboard. The header names the profile and the currentMouse value cast to MouseTypes.
		/// Each row is the button number and "- ", then either the KeyStrokeText followed by "
		/// (Keystroke)" or the combo's selected item.
		/// </summary>
		private void profileClipboardCopyText()
		{
			string profile = comboProfile.SelectedItem.ToString( );

			string strClip =
                "LogiGamer \"" + profile + "\" Profile - " + (MouseTypes) currentMouse + "\r\n";      
			for(int i = 0 ; i < NUMBUTTONS ; i++ )
			{
				strClip +=  (i+1) + "- ";
				if( comboButtons[ i].SelectedIndex == (int) Buttons.Keystroke )
					strClip += keystrokes[i].KeyStrokeText + " (Keystroke)";
				else
					strClip += comboButtons[i].SelectedItem;
				strClip += "\r\n";
			}

			// Passing true keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject( strClip , true );
		}

        /// <summary>
        /// Renders the profile with profilePrint onto a 600 by 500 white 24-bit bitmap and copies
        /// that image to the clipboard.
        /// </summary>
        private void profileClipboardCopyBitmap( )
        {
            Bitmap bitmap = new Bitmap(600, 500, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
            Graphics g = Graphics.FromImage( bitmap ); 

            g.FillRectangle(Brushes.White, 0, 0, 600,500);
            profilePrint(  g );
            g.Dispose();

            Clipboard.SetDataObject( bitmap , true );
        }
        
        private void menuProfilesClipboard_Click(object sender, System.EventArgs e)
        {
            profileClipboardCopyText();
        }

        /// <summary>
        /// Select fires when the menu item is highlighted, so this handler and the other Select
        /// handlers only show a hint.
        /// </summary>
        private void menuProfilesClipboard_Select(object sender, System.EventArgs e)
        {
            StatusBar = "Copy the current profile's button assigments to the clipboard";
        }

        private void menuProfilesClipboardBitmap_Click(object sender, System.EventArgs e)
        {
            profileClipboardCopyBitmap(  );                    
        }

		#endregion
		#region Import/Export Code

		/// <summary>
		/// Asks for a .reg file name, then writes the profile's key under the current user's
		/// Schemes path to that file with RegistryUtils.SaveKey. Cancel returns before the registry
		/// is opened.
		/// </summary>
		public void profileExport( string profile )
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Title = "Export Profile As...(Registry Editor Format, Dbl-Click to Import w/ Regedit.exe)";
			saveFileDialog.AddExtension = true;
			saveFileDialog.DefaultExt = ".reg";
			saveFileDialog.FileName = "LogiGamer Profile - " + profile; 
			saveFileDialog.Filter = "Registration Files (*.reg)|*.reg|All Files (*.*)|*.*";

			if( saveFileDialog.ShowDialog() == DialogResult.Cancel )
				return;

			RegistryKey key = Registry.CurrentUser.OpenSubKey( "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\" + profile );

			RegistryUtils.SaveKey( key , saveFileDialog.FileName );
			key.Close();

			StatusBar += "\r\nProfile " + profile + " exported to file \"" + saveFileDialog.FileName + "\"";
		}

		/// <summary>
		/// Writes every profile listed in comboProfile to its own .reg file in the chosen folder,
		/// with the browser starting at options.shortcutPath. For example, the profile "Quake" goes
		/// to the folder plus "\LogiGamer Profile - Quake.reg".
		/// </summary>
		public void profileExportAll()
		{

			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

			folderBrowserDialog.SelectedPath = options.shortcutPath;
			folderBrowserDialog.Description = "Pick a Folder where Profiles will be Exported.\nNOTE: Existing profiles will be replaced/overwritten without warning.";
			folderBrowserDialog.ShowNewFolderButton = true;

			if( folderBrowserDialog.ShowDialog() == DialogResult.Cancel )
				return;

			string folder = folderBrowserDialog.SelectedPath;

			int numProfiles = comboProfile.Items.Count;
			for( int idx = 0 ; idx < numProfiles; idx++ )
			{
				string profile = comboProfile.Items[ idx ].ToString( );
				string fileName = folder + "\\LogiGamer Profile - " + profile + ".reg";
				RegistryKey key = Registry.CurrentUser.OpenSubKey( "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\" + profile );
				RegistryUtils.SaveKey( key , fileName );
				key.Close();
			}

			StatusBar += "\r\nAll Profiles exported to folder \"" + folder + "\"";
		}

		private void menuFileExport_Click(object sender, System.EventArgs e)
		{
			profileExport( comboProfile.SelectedItem.ToString() );
		}

		/// <summary>
		/// Imports a .reg file by running Regedit.exe with /s, which merges it without Regedit's
		/// own prompt, once the user confirms the warning. WaitForExit blocks the UI thread until
		/// Regedit ends; menuProfilesAvail_Click is then run directly with null arguments.
		/// </summary>
		private void menuFileImport_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Title = "Import Profile (WARNING: Existing profile can be Overwritten)";
			openFileDialog.Filter = "Registration Files (*.reg)|*.reg|All Files (*.*)|*.*";

			if( openFileDialog.ShowDialog() == DialogResult.Cancel )
				return;

			if( MessageBox.Show( "Importing registry keys from unknown sources can result in arbitrary registry keys being overwritten that can leave your system inoperable.\n" +
				"Are you sure you want to import this registry file?" , 
				"Importing registry keys can be dangeours. Are you sure you want to import this registry file?",
				MessageBoxButtons.YesNo , MessageBoxIcon.Warning  ) == DialogResult.No )
				return;

			StatusBar += "\r\nThread suspended: Waiting for Registry Editor to close ...";
			Process p = Process.Start("Regedit.exe" , "/s \"" + openFileDialog.FileName + "\"");
			p.WaitForExit(  );
			p.Close(  );
			menuProfilesAvail_Click( null , null );
			StatusBar += "\r\nImport Complete. Registry Editor Closed.";
		}

		private void menuFileExport_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Export Profile to a Registry File (RegEdit compatible .REG file)";
		}

		private void menuFileImport_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Import Profile from saved Registry File (RegEdit compatible .REG file)\r\nWARNING: Existing profiles/registry can be overwritten without warning";
		}

		#endregion

	}


}
