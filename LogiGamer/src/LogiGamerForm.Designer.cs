using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using melriLin;

namespace LogiGamer
{
	public partial class LogiGamerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tags 1 to 8 link each combo, button and label to a mouse button; label tags are strings,
		/// the others ints.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LogiGamerForm));
			this.comboProfile = new System.Windows.Forms.ComboBox();
			this.comboButton1 = new System.Windows.Forms.ComboBox();
			this.contextMenuSetting = new System.Windows.Forms.ContextMenu();
			this.menuContextSettingCopy = new System.Windows.Forms.MenuItem();
			this.menuContextSettingPaste = new System.Windows.Forms.MenuItem();
			this.comboButton2 = new System.Windows.Forms.ComboBox();
			this.comboButton3 = new System.Windows.Forms.ComboBox();
			this.comboButton4 = new System.Windows.Forms.ComboBox();
			this.comboButton5 = new System.Windows.Forms.ComboBox();
			this.comboButton6 = new System.Windows.Forms.ComboBox();
			this.comboButton7 = new System.Windows.Forms.ComboBox();
			this.comboButton8 = new System.Windows.Forms.ComboBox();
			this.comboLabel1 = new System.Windows.Forms.Label();
			this.comboLabel2 = new System.Windows.Forms.Label();
			this.comboLabel3 = new System.Windows.Forms.Label();
			this.comboLabel4 = new System.Windows.Forms.Label();
			this.comboLabel5 = new System.Windows.Forms.Label();
			this.comboLabel6 = new System.Windows.Forms.Label();
			this.comboLabel7 = new System.Windows.Forms.Label();
			this.comboLabel8 = new System.Windows.Forms.Label();
			this.mousePictureBox = new System.Windows.Forms.PictureBox();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuFilePrint = new melriLin.MenuItemEx();
			this.menuFilePrintPreview = new melriLin.MenuItemEx();
			this.menuFilePageSetup = new melriLin.MenuItemEx();
			this.menuItem2 = new melriLin.MenuItemEx();
			this.menuFileImport = new melriLin.MenuItemEx();
			this.menuFileExport = new melriLin.MenuItemEx();
			this.menuFileExportAll = new melriLin.MenuItemEx();
			this.menuItem1 = new melriLin.MenuItemEx();
			this.menuFileTray = new melriLin.MenuItemEx();
			this.menuFileExit = new melriLin.MenuItemEx();
			this.menuProfile = new System.Windows.Forms.MenuItem();
			this.menuProfileCopy = new melriLin.MenuItemEx();
			this.menuProfileNew = new melriLin.MenuItemEx();
			this.menuProfileCurrent = new melriLin.MenuItemEx();
			this.menuProfileApply = new melriLin.MenuItemEx();
			this.menuProfileSave = new melriLin.MenuItemEx();
			this.menuProfileDelete = new melriLin.MenuItemEx();
			this.menuProfileSettings = new melriLin.MenuItemEx();
			this.menuProfileCopySettings = new melriLin.MenuItemEx();
			this.menuProfilesAvail = new melriLin.MenuItemEx();
			this.menuItemSep = new melriLin.MenuItemEx();
			this.menuProfilesClipboard = new melriLin.MenuItemEx();
			this.menuProfilesClipboardText = new melriLin.MenuItemEx();
			this.menuProfilesClipboardBitmap = new melriLin.MenuItemEx();
			this.menuProfileShortcut = new melriLin.MenuItemEx();
			this.menuProfileIconParent = new melriLin.MenuItemEx();
			this.menuProfileIconSet = new melriLin.MenuItemEx();
			this.menuProfileIconClear = new melriLin.MenuItemEx();
			this.menuProfileApp = new melriLin.MenuItemEx();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuToolsControl = new melriLin.MenuItemEx();
			this.menuToolsGames = new melriLin.MenuItemEx();
			this.menuToolsStartup = new melriLin.MenuItemEx();
			this.menuToolsAutoApply = new melriLin.MenuItemEx();
			this.menuToolsShortcut = new melriLin.MenuItemEx();
			this.menuItemSep2 = new melriLin.MenuItemEx();
			this.menuToolsDriver = new melriLin.MenuItemEx();
			this.menuToolsOptions = new melriLin.MenuItemEx();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuHelpContents = new melriLin.MenuItemEx();
			this.menuHelpEmail = new melriLin.MenuItemEx();
			this.menuHelpWeb = new melriLin.MenuItemEx();
			this.menuHelpUpdate = new melriLin.MenuItemEx();
			this.menuItem3 = new melriLin.MenuItemEx();
			this.menuHelpPayPal = new melriLin.MenuItemEx();
			this.menuHelpAbout = new melriLin.MenuItemEx();
			this.btnProfilesAvail = new System.Windows.Forms.Button();
			this.btnSetDefault = new System.Windows.Forms.Button();
			this.btnGetDefault = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnAssoc = new System.Windows.Forms.Button();
			this.btnCombo8 = new System.Windows.Forms.Button();
			this.btnCombo7 = new System.Windows.Forms.Button();
			this.btnCombo6 = new System.Windows.Forms.Button();
			this.btnCombo5 = new System.Windows.Forms.Button();
			this.btnCombo4 = new System.Windows.Forms.Button();
			this.btnCombo3 = new System.Windows.Forms.Button();
			this.btnCombo2 = new System.Windows.Forms.Button();
			this.btnCombo1 = new System.Windows.Forms.Button();
			this.textBoxKey2 = new System.Windows.Forms.TextBox();
			this.textBoxKey3 = new System.Windows.Forms.TextBox();
			this.textBoxKey4 = new System.Windows.Forms.TextBox();
			this.textBoxKey5 = new System.Windows.Forms.TextBox();
			this.textBoxKey6 = new System.Windows.Forms.TextBox();
			this.textBoxKey7 = new System.Windows.Forms.TextBox();
			this.textBoxKey8 = new System.Windows.Forms.TextBox();
			this.textBoxKey1 = new System.Windows.Forms.TextBox();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.labelBtn1 = new System.Windows.Forms.Label();
			this.labelBtn2 = new System.Windows.Forms.Label();
			this.labelBtn3 = new System.Windows.Forms.Label();
			this.labelBtn4 = new System.Windows.Forms.Label();
			this.labelBtn5 = new System.Windows.Forms.Label();
			this.labelBtn6 = new System.Windows.Forms.Label();
			this.labelBtn7 = new System.Windows.Forms.Label();
			this.labelBtn8 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.checkAutoApply = new System.Windows.Forms.CheckBox();
			this.contextMenuMain = new System.Windows.Forms.ContextMenu();
			this.menuContextMainToolBar = new System.Windows.Forms.MenuItem();
			this.menuContextMainToolBarLabels = new System.Windows.Forms.MenuItem();
			this.menuContextMainButtons = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// comboProfile
			// 
			this.comboProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboProfile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.comboProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboProfile.DropDownWidth = 262;
			this.comboProfile.ItemHeight = 18;
			this.comboProfile.Location = new System.Drawing.Point(58, 8);
			this.comboProfile.MaxDropDownItems = 20;
			this.comboProfile.Name = "comboProfile";
			this.comboProfile.Size = new System.Drawing.Size(262, 24);
			this.comboProfile.Sorted = true;
			this.comboProfile.TabIndex = 1;
			this.comboProfile.DropDown += new System.EventHandler(this.comboProfile_DropDown);
			this.comboProfile.SelectedIndexChanged += new System.EventHandler(this.comboProfile_SelectedIndexChanged);
			this.comboProfile.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboProfile_MeasureItem);
			this.comboProfile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboProfile_DrawItem);
			this.comboProfile.SelectionChangeCommitted += new System.EventHandler(this.comboProfile_SelectionChangeCommitted);
			// 
			// comboButton1
			// 
			this.comboButton1.AllowDrop = true;
			this.comboButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton1.ContextMenu = this.contextMenuSetting;
			this.comboButton1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton1.DropDownWidth = 224;
			this.comboButton1.Location = new System.Drawing.Point(32, 40);
			this.comboButton1.MaxDropDownItems = 20;
			this.comboButton1.Name = "comboButton1";
			this.comboButton1.Size = new System.Drawing.Size(56, 21);
			this.comboButton1.TabIndex = 5;
			this.comboButton1.Tag = 1;
			this.comboButton1.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton1.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton1.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton1.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton1.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton1.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton1.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton1.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton1.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// contextMenuSetting
			// 
			this.contextMenuSetting.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuContextSettingCopy,
																								this.menuContextSettingPaste});
			this.contextMenuSetting.Popup += new System.EventHandler(this.contextMenuSetting_Popup);
			// 
			// menuContextSettingCopy
			// 
			this.menuContextSettingCopy.Index = 0;
			this.menuContextSettingCopy.Text = "&Copy Assigment";
			this.menuContextSettingCopy.Click += new System.EventHandler(this.menuContextSettingCopy_Click);
			// 
			// menuContextSettingPaste
			// 
			this.menuContextSettingPaste.Enabled = false;
			this.menuContextSettingPaste.Index = 1;
			this.menuContextSettingPaste.Text = "&Paste Assigment";
			this.menuContextSettingPaste.Click += new System.EventHandler(this.menuContextSettingPaste_Click);
			// 
			// comboButton2
			// 
			this.comboButton2.AllowDrop = true;
			this.comboButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton2.ContextMenu = this.contextMenuSetting;
			this.comboButton2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton2.DropDownWidth = 224;
			this.comboButton2.Location = new System.Drawing.Point(32, 72);
			this.comboButton2.MaxDropDownItems = 20;
			this.comboButton2.Name = "comboButton2";
			this.comboButton2.Size = new System.Drawing.Size(56, 21);
			this.comboButton2.TabIndex = 9;
			this.comboButton2.Tag = 2;
			this.comboButton2.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton2.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton2.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton2.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton2.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton2.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton2.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton2.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton2.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton3
			// 
			this.comboButton3.AllowDrop = true;
			this.comboButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton3.ContextMenu = this.contextMenuSetting;
			this.comboButton3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton3.DropDownWidth = 224;
			this.comboButton3.Location = new System.Drawing.Point(32, 104);
			this.comboButton3.MaxDropDownItems = 20;
			this.comboButton3.Name = "comboButton3";
			this.comboButton3.Size = new System.Drawing.Size(56, 21);
			this.comboButton3.TabIndex = 13;
			this.comboButton3.Tag = 3;
			this.comboButton3.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton3.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton3.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton3.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton3.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton3.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton3.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton3.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton3.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton4
			// 
			this.comboButton4.AllowDrop = true;
			this.comboButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton4.ContextMenu = this.contextMenuSetting;
			this.comboButton4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton4.DropDownWidth = 224;
			this.comboButton4.Location = new System.Drawing.Point(32, 136);
			this.comboButton4.MaxDropDownItems = 20;
			this.comboButton4.Name = "comboButton4";
			this.comboButton4.Size = new System.Drawing.Size(56, 21);
			this.comboButton4.TabIndex = 17;
			this.comboButton4.Tag = 4;
			this.comboButton4.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton4.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton4.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton4.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton4.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton4.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton4.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton4.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton4.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton5
			// 
			this.comboButton5.AllowDrop = true;
			this.comboButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton5.ContextMenu = this.contextMenuSetting;
			this.comboButton5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton5.DropDownWidth = 224;
			this.comboButton5.Location = new System.Drawing.Point(32, 168);
			this.comboButton5.MaxDropDownItems = 20;
			this.comboButton5.Name = "comboButton5";
			this.comboButton5.Size = new System.Drawing.Size(56, 21);
			this.comboButton5.TabIndex = 21;
			this.comboButton5.Tag = 5;
			this.comboButton5.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton5.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton5.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton5.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton5.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton5.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton5.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton5.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton5.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton6
			// 
			this.comboButton6.AllowDrop = true;
			this.comboButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton6.ContextMenu = this.contextMenuSetting;
			this.comboButton6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton6.DropDownWidth = 224;
			this.comboButton6.Location = new System.Drawing.Point(32, 200);
			this.comboButton6.MaxDropDownItems = 20;
			this.comboButton6.Name = "comboButton6";
			this.comboButton6.Size = new System.Drawing.Size(56, 21);
			this.comboButton6.TabIndex = 25;
			this.comboButton6.Tag = 6;
			this.comboButton6.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton6.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton6.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton6.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton6.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton6.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton6.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton6.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton6.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton7
			// 
			this.comboButton7.AllowDrop = true;
			this.comboButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton7.ContextMenu = this.contextMenuSetting;
			this.comboButton7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton7.DropDownWidth = 224;
			this.comboButton7.Location = new System.Drawing.Point(32, 232);
			this.comboButton7.MaxDropDownItems = 20;
			this.comboButton7.Name = "comboButton7";
			this.comboButton7.Size = new System.Drawing.Size(56, 21);
			this.comboButton7.TabIndex = 29;
			this.comboButton7.Tag = 7;
			this.comboButton7.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton7.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton7.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton7.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton7.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton7.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton7.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton7.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton7.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboButton8
			// 
			this.comboButton8.AllowDrop = true;
			this.comboButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboButton8.ContextMenu = this.contextMenuSetting;
			this.comboButton8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboButton8.DropDownWidth = 224;
			this.comboButton8.Location = new System.Drawing.Point(32, 264);
			this.comboButton8.MaxDropDownItems = 20;
			this.comboButton8.Name = "comboButton8";
			this.comboButton8.Size = new System.Drawing.Size(56, 21);
			this.comboButton8.TabIndex = 33;
			this.comboButton8.Tag = 8;
			this.comboButton8.DropDown += new System.EventHandler(this.comboButton_DropDown);
			this.comboButton8.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboButton8.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboButton8.SelectedIndexChanged += new System.EventHandler(this.comboButton_Changed);
			this.comboButton8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboButton8.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.comboButton8.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton8.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.comboButton8.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboButton8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboButton8.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// comboLabel1
			// 
			this.comboLabel1.AllowDrop = true;
			this.comboLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel1.ContextMenu = this.contextMenuSetting;
			this.comboLabel1.Location = new System.Drawing.Point(3, 43);
			this.comboLabel1.Name = "comboLabel1";
			this.comboLabel1.Size = new System.Drawing.Size(29, 16);
			this.comboLabel1.TabIndex = 4;
			this.comboLabel1.Tag = "1";
			this.comboLabel1.Text = "&1";
			this.comboLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel1.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel1.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel1.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel1.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel2
			// 
			this.comboLabel2.AllowDrop = true;
			this.comboLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel2.ContextMenu = this.contextMenuSetting;
			this.comboLabel2.Location = new System.Drawing.Point(3, 75);
			this.comboLabel2.Name = "comboLabel2";
			this.comboLabel2.Size = new System.Drawing.Size(29, 16);
			this.comboLabel2.TabIndex = 8;
			this.comboLabel2.Tag = "2";
			this.comboLabel2.Text = "&2";
			this.comboLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel2.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel2.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel2.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel2.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel3
			// 
			this.comboLabel3.AllowDrop = true;
			this.comboLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel3.ContextMenu = this.contextMenuSetting;
			this.comboLabel3.Location = new System.Drawing.Point(3, 107);
			this.comboLabel3.Name = "comboLabel3";
			this.comboLabel3.Size = new System.Drawing.Size(29, 16);
			this.comboLabel3.TabIndex = 12;
			this.comboLabel3.Tag = "3";
			this.comboLabel3.Text = "&3";
			this.comboLabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel3.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel3.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel3.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel3.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel4
			// 
			this.comboLabel4.AllowDrop = true;
			this.comboLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel4.ContextMenu = this.contextMenuSetting;
			this.comboLabel4.Location = new System.Drawing.Point(3, 139);
			this.comboLabel4.Name = "comboLabel4";
			this.comboLabel4.Size = new System.Drawing.Size(29, 16);
			this.comboLabel4.TabIndex = 16;
			this.comboLabel4.Tag = "4";
			this.comboLabel4.Text = "&4";
			this.comboLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel4.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel4.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel4.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel4.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel4.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel5
			// 
			this.comboLabel5.AllowDrop = true;
			this.comboLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel5.ContextMenu = this.contextMenuSetting;
			this.comboLabel5.Location = new System.Drawing.Point(3, 171);
			this.comboLabel5.Name = "comboLabel5";
			this.comboLabel5.Size = new System.Drawing.Size(29, 16);
			this.comboLabel5.TabIndex = 20;
			this.comboLabel5.Tag = "5";
			this.comboLabel5.Text = "&5";
			this.comboLabel5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel5.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel5.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel5.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel5.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel5.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel6
			// 
			this.comboLabel6.AllowDrop = true;
			this.comboLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel6.ContextMenu = this.contextMenuSetting;
			this.comboLabel6.Location = new System.Drawing.Point(3, 203);
			this.comboLabel6.Name = "comboLabel6";
			this.comboLabel6.Size = new System.Drawing.Size(29, 16);
			this.comboLabel6.TabIndex = 24;
			this.comboLabel6.Tag = "6";
			this.comboLabel6.Text = "&6";
			this.comboLabel6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel6.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel6.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel6.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel6.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel6.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel7
			// 
			this.comboLabel7.AllowDrop = true;
			this.comboLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel7.ContextMenu = this.contextMenuSetting;
			this.comboLabel7.Location = new System.Drawing.Point(3, 235);
			this.comboLabel7.Name = "comboLabel7";
			this.comboLabel7.Size = new System.Drawing.Size(29, 16);
			this.comboLabel7.TabIndex = 28;
			this.comboLabel7.Tag = "7";
			this.comboLabel7.Text = "&7";
			this.comboLabel7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel7.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel7.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel7.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel7.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel7.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// comboLabel8
			// 
			this.comboLabel8.AllowDrop = true;
			this.comboLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboLabel8.ContextMenu = this.contextMenuSetting;
			this.comboLabel8.Location = new System.Drawing.Point(3, 267);
			this.comboLabel8.Name = "comboLabel8";
			this.comboLabel8.Size = new System.Drawing.Size(29, 16);
			this.comboLabel8.TabIndex = 32;
			this.comboLabel8.Tag = "8";
			this.comboLabel8.Text = "&8";
			this.comboLabel8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboLabel8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.comboLabel8.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.comboLabel8.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.comboLabel8.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.comboLabel8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.comboLabel8.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.comboLabel8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.comboLabel8.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// mousePictureBox
			// 
			this.mousePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mousePictureBox.ContextMenu = this.contextMenuSetting;
			this.mousePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mousePictureBox.Image")));
			this.mousePictureBox.Location = new System.Drawing.Point(260, 152);
			this.mousePictureBox.Name = "mousePictureBox";
			this.mousePictureBox.Size = new System.Drawing.Size(128, 128);
			this.mousePictureBox.TabIndex = 4;
			this.mousePictureBox.TabStop = false;
			this.mousePictureBox.Click += new System.EventHandler(this.mousePictureBox_Click);
			this.mousePictureBox.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.mousePictureBox.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.mousePictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.mousePictureBox.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.mousePictureBox.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.mousePictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mousePictureBox_MouseMove);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFile,
																					 this.menuProfile,
																					 this.menuTools,
																					 this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFilePrint,
																					 this.menuFilePrintPreview,
																					 this.menuFilePageSetup,
																					 this.menuItem2,
																					 this.menuFileImport,
																					 this.menuFileExport,
																					 this.menuFileExportAll,
																					 this.menuItem1,
																					 this.menuFileTray,
																					 this.menuFileExit});
			this.menuFile.Text = "&File";
			this.menuFile.Select += new System.EventHandler(this.menuFile_Select);
			// 
			// menuFilePrint
			// 
			this.menuFilePrint.Index = 0;
			this.menuFilePrint.OwnerDraw = true;
			this.menuFilePrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuFilePrint.Text = "&Print...";
			this.menuFilePrint.Select += new System.EventHandler(this.menuFilePrint_Select);
			this.menuFilePrint.Click += new System.EventHandler(this.menuFilePrint_Click);
			// 
			// menuFilePrintPreview
			// 
			this.menuFilePrintPreview.Index = 1;
			this.menuFilePrintPreview.OwnerDraw = true;
			this.menuFilePrintPreview.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuFilePrintPreview.Text = "Print Pre&view...";
			this.menuFilePrintPreview.Select += new System.EventHandler(this.menuFilePrintPreview_Select);
			this.menuFilePrintPreview.Click += new System.EventHandler(this.menuFilePrintPreview_Click);
			// 
			// menuFilePageSetup
			// 
			this.menuFilePageSetup.Index = 2;
			this.menuFilePageSetup.OwnerDraw = true;
			this.menuFilePageSetup.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.menuFilePageSetup.Text = "Page &Setup...";
			this.menuFilePageSetup.Select += new System.EventHandler(this.menuFilePageSetup_Select);
			this.menuFilePageSetup.Click += new System.EventHandler(this.menuFilePageSetup_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.Text = "-";
			// 
			// menuFileImport
			// 
			this.menuFileImport.Index = 4;
			this.menuFileImport.OwnerDraw = true;
			this.menuFileImport.Text = "Import Profile...";
			this.menuFileImport.Select += new System.EventHandler(this.menuFileImport_Select);
			this.menuFileImport.Click += new System.EventHandler(this.menuFileImport_Click);
			// 
			// menuFileExport
			// 
			this.menuFileExport.Index = 5;
			this.menuFileExport.OwnerDraw = true;
			this.menuFileExport.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
			this.menuFileExport.Text = "Export Profile...";
			this.menuFileExport.Select += new System.EventHandler(this.menuFileExport_Select);
			this.menuFileExport.Click += new System.EventHandler(this.menuFileExport_Click);
			// 
			// menuFileExportAll
			// 
			this.menuFileExportAll.Index = 6;
			this.menuFileExportAll.OwnerDraw = true;
			this.menuFileExportAll.Text = "Export All Profiles...";
			this.menuFileExportAll.Click += new System.EventHandler(this.menuFileExportAll_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 7;
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.Text = "-";
			// 
			// menuFileTray
			// 
			this.menuFileTray.Index = 8;
			this.menuFileTray.OwnerDraw = true;
			this.menuFileTray.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.menuFileTray.Text = "&Minimize to System Tray";
			this.menuFileTray.Select += new System.EventHandler(this.menuFileTray_Select);
			this.menuFileTray.Click += new System.EventHandler(this.menuFileTray_Click);
			// 
			// menuFileExit
			// 
			this.menuFileExit.Index = 9;
			this.menuFileExit.OwnerDraw = true;
			this.menuFileExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.menuFileExit.Text = "E&xit";
			this.menuFileExit.Select += new System.EventHandler(this.menuFileExit_Select);
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			// 
			// menuProfile
			// 
			this.menuProfile.Index = 1;
			this.menuProfile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuProfileCopy,
																						this.menuProfileNew,
																						this.menuProfileCurrent,
																						this.menuProfileApply,
																						this.menuProfileSave,
																						this.menuProfileDelete,
																						this.menuProfileSettings,
																						this.menuProfileCopySettings,
																						this.menuProfilesAvail,
																						this.menuItemSep,
																						this.menuProfilesClipboard,
																						this.menuProfileShortcut,
																						this.menuProfileIconParent,
																						this.menuProfileApp});
			this.menuProfile.Text = "&Profile";
			this.menuProfile.Select += new System.EventHandler(this.menuProfile_Select);
			// 
			// menuProfileCopy
			// 
			this.menuProfileCopy.Index = 0;
			this.menuProfileCopy.OwnerDraw = true;
			this.menuProfileCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.menuProfileCopy.Text = "Create a Cop&y...";
			this.menuProfileCopy.Select += new System.EventHandler(this.menuProfileCopy_Select);
			this.menuProfileCopy.Click += new System.EventHandler(this.menuProfileCopy_Click);
			// 
			// menuProfileNew
			// 
			this.menuProfileNew.Index = 1;
			this.menuProfileNew.OwnerDraw = true;
			this.menuProfileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuProfileNew.Text = "&New...";
			this.menuProfileNew.Select += new System.EventHandler(this.menuProfileNew_Select);
			this.menuProfileNew.Click += new System.EventHandler(this.menuProfileNew_Click);
			// 
			// menuProfileCurrent
			// 
			this.menuProfileCurrent.Index = 2;
			this.menuProfileCurrent.OwnerDraw = true;
			this.menuProfileCurrent.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			this.menuProfileCurrent.Text = "&Get Default (Current)";
			this.menuProfileCurrent.Select += new System.EventHandler(this.menuProfileCurrent_Select);
			this.menuProfileCurrent.Click += new System.EventHandler(this.menuProfileCurrent_Click);
			// 
			// menuProfileApply
			// 
			this.menuProfileApply.Index = 3;
			this.menuProfileApply.OwnerDraw = true;
			this.menuProfileApply.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.menuProfileApply.Text = "Set As &Default && Apply (Current)";
			this.menuProfileApply.Select += new System.EventHandler(this.menuProfileApply_Select);
			this.menuProfileApply.Click += new System.EventHandler(this.menuProfileApply_Click);
			// 
			// menuProfileSave
			// 
			this.menuProfileSave.Index = 4;
			this.menuProfileSave.OwnerDraw = true;
			this.menuProfileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuProfileSave.Text = "&Save";
			this.menuProfileSave.Select += new System.EventHandler(this.menuProfileSave_Select);
			this.menuProfileSave.Click += new System.EventHandler(this.menuProfileSave_Click);
			// 
			// menuProfileDelete
			// 
			this.menuProfileDelete.Index = 5;
			this.menuProfileDelete.OwnerDraw = true;
			this.menuProfileDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuProfileDelete.Text = "&Delete";
			this.menuProfileDelete.Select += new System.EventHandler(this.menuProfileDelete_Select);
			this.menuProfileDelete.Click += new System.EventHandler(this.menuProfileDelete_Click);
			// 
			// menuProfileSettings
			// 
			this.menuProfileSettings.Index = 6;
			this.menuProfileSettings.OwnerDraw = true;
			this.menuProfileSettings.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.menuProfileSettings.Text = "Settings...";
			this.menuProfileSettings.Click += new System.EventHandler(this.menuProfileSettings_Click);
			// 
			// menuProfileCopySettings
			// 
			this.menuProfileCopySettings.Index = 7;
			this.menuProfileCopySettings.OwnerDraw = true;
			this.menuProfileCopySettings.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuProfileCopySettings.Text = "Copy Default Settings to C&urrent";
			this.menuProfileCopySettings.Select += new System.EventHandler(this.menuProfileCopySettings_Select);
			this.menuProfileCopySettings.Click += new System.EventHandler(this.menuProfileCopySettings_Click);
			// 
			// menuProfilesAvail
			// 
			this.menuProfilesAvail.Index = 8;
			this.menuProfilesAvail.OwnerDraw = true;
			this.menuProfilesAvail.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuProfilesAvail.Text = "Get &Available Profiles";
			this.menuProfilesAvail.Select += new System.EventHandler(this.menuProfilesAvail_Select);
			this.menuProfilesAvail.Click += new System.EventHandler(this.menuProfilesAvail_Click);
			// 
			// menuItemSep
			// 
			this.menuItemSep.Index = 9;
			this.menuItemSep.OwnerDraw = true;
			this.menuItemSep.Text = "-";
			// 
			// menuProfilesClipboard
			// 
			this.menuProfilesClipboard.Index = 10;
			this.menuProfilesClipboard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuProfilesClipboardText,
																								  this.menuProfilesClipboardBitmap});
			this.menuProfilesClipboard.OwnerDraw = true;
			this.menuProfilesClipboard.Text = "Co&py to Clipboard";
			// 
			// menuProfilesClipboardText
			// 
			this.menuProfilesClipboardText.Index = 0;
			this.menuProfilesClipboardText.OwnerDraw = true;
			this.menuProfilesClipboardText.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.menuProfilesClipboardText.Text = "as &Text";
			this.menuProfilesClipboardText.Select += new System.EventHandler(this.menuProfilesClipboard_Select);
			this.menuProfilesClipboardText.Click += new System.EventHandler(this.menuProfilesClipboard_Click);
			// 
			// menuProfilesClipboardBitmap
			// 
			this.menuProfilesClipboardBitmap.Index = 1;
			this.menuProfilesClipboardBitmap.OwnerDraw = true;
			this.menuProfilesClipboardBitmap.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
			this.menuProfilesClipboardBitmap.Text = "as &Image";
			this.menuProfilesClipboardBitmap.Click += new System.EventHandler(this.menuProfilesClipboardBitmap_Click);
			// 
			// menuProfileShortcut
			// 
			this.menuProfileShortcut.Index = 11;
			this.menuProfileShortcut.OwnerDraw = true;
			this.menuProfileShortcut.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.menuProfileShortcut.Text = "Create Shortcu&t to Profile";
			this.menuProfileShortcut.Select += new System.EventHandler(this.menuProfileShortcut_Select);
			this.menuProfileShortcut.Click += new System.EventHandler(this.menuProfileShortcut_Click);
			// 
			// menuProfileIconParent
			// 
			this.menuProfileIconParent.Index = 12;
			this.menuProfileIconParent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuProfileIconSet,
																								   this.menuProfileIconClear});
			this.menuProfileIconParent.OwnerDraw = true;
			this.menuProfileIconParent.Text = "&Icon";
			this.menuProfileIconParent.Select += new System.EventHandler(this.menuProfileIconParent_Select);
			// 
			// menuProfileIconSet
			// 
			this.menuProfileIconSet.Index = 0;
			this.menuProfileIconSet.OwnerDraw = true;
			this.menuProfileIconSet.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuProfileIconSet.Text = "Ass&ign...";
			this.menuProfileIconSet.Click += new System.EventHandler(this.menuProfileSetIcon_Click);
			// 
			// menuProfileIconClear
			// 
			this.menuProfileIconClear.Index = 1;
			this.menuProfileIconClear.OwnerDraw = true;
			this.menuProfileIconClear.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
			this.menuProfileIconClear.Text = "Clear";
			this.menuProfileIconClear.Click += new System.EventHandler(this.menuProfileIconClear_Click);
			// 
			// menuProfileApp
			// 
			this.menuProfileApp.Index = 13;
			this.menuProfileApp.OwnerDraw = true;
			this.menuProfileApp.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftL;
			this.menuProfileApp.Text = "Set Associated App&lications...";
			this.menuProfileApp.Select += new System.EventHandler(this.menuProfileApp_Select);
			this.menuProfileApp.Click += new System.EventHandler(this.menuProfileApp_Click);
			// 
			// menuTools
			// 
			this.menuTools.Index = 2;
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuToolsControl,
																					   this.menuToolsGames,
																					   this.menuToolsStartup,
																					   this.menuToolsAutoApply,
																					   this.menuToolsShortcut,
																					   this.menuItemSep2,
																					   this.menuToolsDriver,
																					   this.menuToolsOptions});
			this.menuTools.Text = "&Tools";
			this.menuTools.Select += new System.EventHandler(this.menuTools_Select);
			// 
			// menuToolsControl
			// 
			this.menuToolsControl.Index = 0;
			this.menuToolsControl.OwnerDraw = true;
			this.menuToolsControl.Text = "Mouse &Control Panel Applet...";
			this.menuToolsControl.Select += new System.EventHandler(this.menuToolsControl_Select);
			this.menuToolsControl.Click += new System.EventHandler(this.menuToolsControl_Click);
			// 
			// menuToolsGames
			// 
			this.menuToolsGames.Index = 1;
			this.menuToolsGames.OwnerDraw = true;
			this.menuToolsGames.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.menuToolsGames.Text = "Compatible Games &List...";
			this.menuToolsGames.Select += new System.EventHandler(this.menuFileGames_Select);
			this.menuToolsGames.Click += new System.EventHandler(this.menuFileGames_Click);
			// 
			// menuToolsStartup
			// 
			this.menuToolsStartup.Index = 2;
			this.menuToolsStartup.OwnerDraw = true;
			this.menuToolsStartup.Text = "Load on &Startup";
			this.menuToolsStartup.Select += new System.EventHandler(this.menuFileStartup_Select);
			this.menuToolsStartup.Click += new System.EventHandler(this.menuFileStartup_Click);
			// 
			// menuToolsAutoApply
			// 
			this.menuToolsAutoApply.Index = 3;
			this.menuToolsAutoApply.OwnerDraw = true;
			this.menuToolsAutoApply.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuToolsAutoApply.Text = "&Auto-Apply Profile";
			this.menuToolsAutoApply.Select += new System.EventHandler(this.menuToolsAutoApply_Select);
			this.menuToolsAutoApply.Click += new System.EventHandler(this.menuToolsAutoApply_Click);
			// 
			// menuToolsShortcut
			// 
			this.menuToolsShortcut.Index = 4;
			this.menuToolsShortcut.OwnerDraw = true;
			this.menuToolsShortcut.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
			this.menuToolsShortcut.Text = "Create Auto-Apply Shortcut";
			this.menuToolsShortcut.Select += new System.EventHandler(this.menuToolsShortcut_Select);
			this.menuToolsShortcut.Click += new System.EventHandler(this.menuToolsShortcut_Click);
			// 
			// menuItemSep2
			// 
			this.menuItemSep2.Index = 5;
			this.menuItemSep2.OwnerDraw = true;
			this.menuItemSep2.Text = "-";
			// 
			// menuToolsDriver
			// 
			this.menuToolsDriver.Index = 6;
			this.menuToolsDriver.OwnerDraw = true;
			this.menuToolsDriver.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menuToolsDriver.Text = "&Restart Driver";
			this.menuToolsDriver.Select += new System.EventHandler(this.menuRestartDriver_Select);
			this.menuToolsDriver.Click += new System.EventHandler(this.menuRestartDriver_Click);
			// 
			// menuToolsOptions
			// 
			this.menuToolsOptions.Index = 7;
			this.menuToolsOptions.OwnerDraw = true;
			this.menuToolsOptions.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuToolsOptions.Text = "&Options...";
			this.menuToolsOptions.Select += new System.EventHandler(this.menuToolsOptions_Select);
			this.menuToolsOptions.Click += new System.EventHandler(this.menuToolsOptions_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 3;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuHelpContents,
																					 this.menuHelpEmail,
																					 this.menuHelpWeb,
																					 this.menuHelpUpdate,
																					 this.menuItem3,
																					 this.menuHelpPayPal,
																					 this.menuHelpAbout});
			this.menuHelp.Text = "&Help";
			this.menuHelp.Select += new System.EventHandler(this.menuHelp_Select);
			// 
			// menuHelpContents
			// 
			this.menuHelpContents.Index = 0;
			this.menuHelpContents.OwnerDraw = true;
			this.menuHelpContents.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuHelpContents.Text = "Contents...";
			this.menuHelpContents.Select += new System.EventHandler(this.menuHelpContents_Select);
			this.menuHelpContents.Click += new System.EventHandler(this.menuHelpContents_Click);
			// 
			// menuHelpEmail
			// 
			this.menuHelpEmail.Index = 1;
			this.menuHelpEmail.OwnerDraw = true;
			this.menuHelpEmail.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.menuHelpEmail.Text = "&Email Author: author@mail.example...";
			this.menuHelpEmail.Select += new System.EventHandler(this.menuHelpEmail_Select);
			this.menuHelpEmail.Click += new System.EventHandler(this.menuHelpEmail_Click);
			// 
			// menuHelpWeb
			// 
			this.menuHelpWeb.Index = 2;
			this.menuHelpWeb.OwnerDraw = true;
			this.menuHelpWeb.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.menuHelpWeb.Text = "Visit LogiGamer &Home Page...";
			this.menuHelpWeb.Select += new System.EventHandler(this.menuHelpWeb_Select);
			this.menuHelpWeb.Click += new System.EventHandler(this.menuHelpWeb_Click);
			// 
			// menuHelpUpdate
			// 
			this.menuHelpUpdate.Index = 3;
			this.menuHelpUpdate.OwnerDraw = true;
			this.menuHelpUpdate.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			this.menuHelpUpdate.Text = "Check Internet for ne&wer version";
			this.menuHelpUpdate.Select += new System.EventHandler(this.menuHelpUpdate_Select);
			this.menuHelpUpdate.Click += new System.EventHandler(this.menuHelpUpdate_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 4;
			this.menuItem3.OwnerDraw = true;
			this.menuItem3.Text = "-";
			// 
			// menuHelpPayPal
			// 
			this.menuHelpPayPal.Index = 5;
			this.menuHelpPayPal.OwnerDraw = true;
			this.menuHelpPayPal.Text = "Donate 5$ with PayPal";
			this.menuHelpPayPal.Select += new System.EventHandler(this.menuHelpPayPal_Select);
			this.menuHelpPayPal.Click += new System.EventHandler(this.menuHelpPayPal_Click);
			// 
			// menuHelpAbout
			// 
			this.menuHelpAbout.Index = 6;
			this.menuHelpAbout.OwnerDraw = true;
			this.menuHelpAbout.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuHelpAbout.Text = "&About LogiGamer...";
			this.menuHelpAbout.Select += new System.EventHandler(this.menuHelpAbout_Select);
			this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
			// 
			// btnProfilesAvail
			// 
			this.btnProfilesAvail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnProfilesAvail.Location = new System.Drawing.Point(2, 8);
			this.btnProfilesAvail.Name = "btnProfilesAvail";
			this.btnProfilesAvail.Size = new System.Drawing.Size(54, 23);
			this.btnProfilesAvail.TabIndex = 0;
			this.btnProfilesAvail.Text = "profiles:";
			this.btnProfilesAvail.Click += new System.EventHandler(this.menuProfilesAvail_Click);
			// 
			// btnSetDefault
			// 
			this.btnSetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSetDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetDefault.Location = new System.Drawing.Point(280, 72);
			this.btnSetDefault.Name = "btnSetDefault";
			this.btnSetDefault.Size = new System.Drawing.Size(104, 23);
			this.btnSetDefault.TabIndex = 37;
			this.btnSetDefault.Text = "Set &Default";
			this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
			// 
			// btnGetDefault
			// 
			this.btnGetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnGetDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGetDefault.Location = new System.Drawing.Point(280, 40);
			this.btnGetDefault.Name = "btnGetDefault";
			this.btnGetDefault.Size = new System.Drawing.Size(104, 23);
			this.btnGetDefault.TabIndex = 36;
			this.btnGetDefault.Text = "&Get Default";
			this.btnGetDefault.Click += new System.EventHandler(this.btnGetDefault_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.statusBar1.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.statusBar1.CausesValidation = false;
			this.statusBar1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.statusBar1.Location = new System.Drawing.Point(0, 295);
			this.statusBar1.MaxLength = 8191;
			this.statusBar1.Multiline = true;
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.ReadOnly = true;
			this.statusBar1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.statusBar1.Size = new System.Drawing.Size(389, 32);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.TabStop = false;
			this.statusBar1.Text = "";
			this.statusBar1.DoubleClick += new System.EventHandler(this.statusBar1_DoubleClick);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "LogiGamer.chm";
			// 
			// btnAssoc
			// 
			this.btnAssoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAssoc.Location = new System.Drawing.Point(326, 7);
			this.btnAssoc.Name = "btnAssoc";
			this.btnAssoc.Size = new System.Drawing.Size(26, 26);
			this.btnAssoc.TabIndex = 2;
			this.btnAssoc.Click += new System.EventHandler(this.menuProfileApp_Click);
			// 
			// btnCombo8
			// 
			this.btnCombo8.AllowDrop = true;
			this.btnCombo8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo8.ContextMenu = this.contextMenuSetting;
			this.btnCombo8.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo8.Location = new System.Drawing.Point(232, 264);
			this.btnCombo8.Name = "btnCombo8";
			this.btnCombo8.Size = new System.Drawing.Size(24, 24);
			this.btnCombo8.TabIndex = 35;
			this.btnCombo8.Tag = 8;
			this.btnCombo8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo8.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo8.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo8.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo8.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo8.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo8.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo8.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo8.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo7
			// 
			this.btnCombo7.AllowDrop = true;
			this.btnCombo7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo7.ContextMenu = this.contextMenuSetting;
			this.btnCombo7.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo7.Location = new System.Drawing.Point(232, 232);
			this.btnCombo7.Name = "btnCombo7";
			this.btnCombo7.Size = new System.Drawing.Size(24, 24);
			this.btnCombo7.TabIndex = 31;
			this.btnCombo7.Tag = 7;
			this.btnCombo7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo7.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo7.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo7.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo7.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo7.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo7.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo7.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo7.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo6
			// 
			this.btnCombo6.AllowDrop = true;
			this.btnCombo6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo6.ContextMenu = this.contextMenuSetting;
			this.btnCombo6.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo6.Location = new System.Drawing.Point(232, 200);
			this.btnCombo6.Name = "btnCombo6";
			this.btnCombo6.Size = new System.Drawing.Size(24, 24);
			this.btnCombo6.TabIndex = 27;
			this.btnCombo6.Tag = 6;
			this.btnCombo6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo6.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo6.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo6.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo6.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo6.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo6.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo6.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo6.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo5
			// 
			this.btnCombo5.AllowDrop = true;
			this.btnCombo5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo5.ContextMenu = this.contextMenuSetting;
			this.btnCombo5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo5.Location = new System.Drawing.Point(232, 168);
			this.btnCombo5.Name = "btnCombo5";
			this.btnCombo5.Size = new System.Drawing.Size(24, 24);
			this.btnCombo5.TabIndex = 23;
			this.btnCombo5.Tag = 5;
			this.btnCombo5.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo5.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo5.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo5.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo5.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo5.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo5.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo5.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo4
			// 
			this.btnCombo4.AllowDrop = true;
			this.btnCombo4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo4.ContextMenu = this.contextMenuSetting;
			this.btnCombo4.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo4.Location = new System.Drawing.Point(232, 136);
			this.btnCombo4.Name = "btnCombo4";
			this.btnCombo4.Size = new System.Drawing.Size(24, 24);
			this.btnCombo4.TabIndex = 19;
			this.btnCombo4.Tag = 4;
			this.btnCombo4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo4.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo4.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo4.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo4.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo4.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo4.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo4.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo4.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo3
			// 
			this.btnCombo3.AllowDrop = true;
			this.btnCombo3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo3.ContextMenu = this.contextMenuSetting;
			this.btnCombo3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo3.Location = new System.Drawing.Point(232, 104);
			this.btnCombo3.Name = "btnCombo3";
			this.btnCombo3.Size = new System.Drawing.Size(24, 24);
			this.btnCombo3.TabIndex = 15;
			this.btnCombo3.Tag = 3;
			this.btnCombo3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo3.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo3.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo3.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo3.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo3.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo3.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo3.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo3.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo2
			// 
			this.btnCombo2.AllowDrop = true;
			this.btnCombo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo2.ContextMenu = this.contextMenuSetting;
			this.btnCombo2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo2.Location = new System.Drawing.Point(232, 72);
			this.btnCombo2.Name = "btnCombo2";
			this.btnCombo2.Size = new System.Drawing.Size(24, 24);
			this.btnCombo2.TabIndex = 11;
			this.btnCombo2.Tag = 2;
			this.btnCombo2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo2.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo2.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo2.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo2.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo2.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo2.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo2.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo2.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// btnCombo1
			// 
			this.btnCombo1.AllowDrop = true;
			this.btnCombo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCombo1.ContextMenu = this.contextMenuSetting;
			this.btnCombo1.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnCombo1.Location = new System.Drawing.Point(232, 40);
			this.btnCombo1.Name = "btnCombo1";
			this.btnCombo1.Size = new System.Drawing.Size(24, 24);
			this.btnCombo1.TabIndex = 7;
			this.btnCombo1.Tag = 1;
			this.btnCombo1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCombo1.Click += new System.EventHandler(this.btnCombo_Click);
			this.btnCombo1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.btnCombo1.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo1.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.btnCombo1.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.btnCombo1.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.btnCombo1.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.btnCombo1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.btnCombo1.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.btnCombo1.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			// 
			// textBoxKey2
			// 
			this.textBoxKey2.AllowDrop = true;
			this.textBoxKey2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey2.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey2.Location = new System.Drawing.Point(88, 72);
			this.textBoxKey2.Name = "textBoxKey2";
			this.textBoxKey2.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey2.TabIndex = 10;
			this.textBoxKey2.TabStop = false;
			this.textBoxKey2.Text = "";
			this.textBoxKey2.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey2.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey2.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey2.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey2.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey2.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey2.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey2.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey3
			// 
			this.textBoxKey3.AllowDrop = true;
			this.textBoxKey3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey3.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey3.Location = new System.Drawing.Point(88, 104);
			this.textBoxKey3.Name = "textBoxKey3";
			this.textBoxKey3.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey3.TabIndex = 14;
			this.textBoxKey3.TabStop = false;
			this.textBoxKey3.Text = "";
			this.textBoxKey3.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey3.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey3.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey3.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey3.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey3.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey3.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey3.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey4
			// 
			this.textBoxKey4.AllowDrop = true;
			this.textBoxKey4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey4.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey4.Location = new System.Drawing.Point(88, 136);
			this.textBoxKey4.Name = "textBoxKey4";
			this.textBoxKey4.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey4.TabIndex = 18;
			this.textBoxKey4.TabStop = false;
			this.textBoxKey4.Text = "";
			this.textBoxKey4.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey4.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey4.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey4.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey4.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey4.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey4.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey4.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey5
			// 
			this.textBoxKey5.AllowDrop = true;
			this.textBoxKey5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey5.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey5.Location = new System.Drawing.Point(88, 168);
			this.textBoxKey5.Name = "textBoxKey5";
			this.textBoxKey5.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey5.TabIndex = 22;
			this.textBoxKey5.TabStop = false;
			this.textBoxKey5.Text = "";
			this.textBoxKey5.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey5.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey5.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey5.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey5.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey5.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey5.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey5.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey6
			// 
			this.textBoxKey6.AllowDrop = true;
			this.textBoxKey6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey6.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey6.Location = new System.Drawing.Point(88, 200);
			this.textBoxKey6.Name = "textBoxKey6";
			this.textBoxKey6.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey6.TabIndex = 26;
			this.textBoxKey6.TabStop = false;
			this.textBoxKey6.Text = "";
			this.textBoxKey6.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey6.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey6.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey6.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey6.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey6.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey6.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey6.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey7
			// 
			this.textBoxKey7.AllowDrop = true;
			this.textBoxKey7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey7.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey7.Location = new System.Drawing.Point(88, 232);
			this.textBoxKey7.Name = "textBoxKey7";
			this.textBoxKey7.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey7.TabIndex = 30;
			this.textBoxKey7.TabStop = false;
			this.textBoxKey7.Text = "";
			this.textBoxKey7.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey7.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey7.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey7.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey7.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey7.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey7.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey7.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey8
			// 
			this.textBoxKey8.AllowDrop = true;
			this.textBoxKey8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey8.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey8.Location = new System.Drawing.Point(88, 264);
			this.textBoxKey8.Name = "textBoxKey8";
			this.textBoxKey8.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey8.TabIndex = 34;
			this.textBoxKey8.TabStop = false;
			this.textBoxKey8.Text = "";
			this.textBoxKey8.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey8.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey8.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey8.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey8.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey8.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey8.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey8.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// textBoxKey1
			// 
			this.textBoxKey1.AllowDrop = true;
			this.textBoxKey1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxKey1.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKey1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxKey1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKey1.Location = new System.Drawing.Point(88, 40);
			this.textBoxKey1.Name = "textBoxKey1";
			this.textBoxKey1.Size = new System.Drawing.Size(138, 20);
			this.textBoxKey1.TabIndex = 6;
			this.textBoxKey1.TabStop = false;
			this.textBoxKey1.Text = "";
			this.textBoxKey1.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.textBoxKey1.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.textBoxKey1.TextChanged += new System.EventHandler(this.textBoxKey_textChanged);
			this.textBoxKey1.MouseEnter += new System.EventHandler(this.comboButton_MouseEnter);
			this.textBoxKey1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.textBoxKey1.Leave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey1.MouseLeave += new System.EventHandler(this.comboButton_MouseLeave);
			this.textBoxKey1.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.textBoxKey1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.textBoxKey1.Enter += new System.EventHandler(this.comboButton_MouseEnter);
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// labelBtn1
			// 
			this.labelBtn1.AllowDrop = true;
			this.labelBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn1.ContextMenu = this.contextMenuSetting;
			this.labelBtn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn1.Location = new System.Drawing.Point(264, 168);
			this.labelBtn1.Name = "labelBtn1";
			this.labelBtn1.Size = new System.Drawing.Size(20, 20);
			this.labelBtn1.TabIndex = 23;
			this.labelBtn1.Tag = "1";
			this.labelBtn1.Text = "1";
			this.labelBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn1.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn1.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn1.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn1.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn1.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn1.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn2
			// 
			this.labelBtn2.AllowDrop = true;
			this.labelBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn2.ContextMenu = this.contextMenuSetting;
			this.labelBtn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn2.Location = new System.Drawing.Point(264, 208);
			this.labelBtn2.Name = "labelBtn2";
			this.labelBtn2.Size = new System.Drawing.Size(20, 20);
			this.labelBtn2.TabIndex = 23;
			this.labelBtn2.Tag = "2";
			this.labelBtn2.Text = "2";
			this.labelBtn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn2.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn2.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn2.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn2.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn2.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn2.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn3
			// 
			this.labelBtn3.AllowDrop = true;
			this.labelBtn3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn3.ContextMenu = this.contextMenuSetting;
			this.labelBtn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn3.Location = new System.Drawing.Point(264, 240);
			this.labelBtn3.Name = "labelBtn3";
			this.labelBtn3.Size = new System.Drawing.Size(20, 20);
			this.labelBtn3.TabIndex = 23;
			this.labelBtn3.Tag = "3";
			this.labelBtn3.Text = "3";
			this.labelBtn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn3.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn3.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn3.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn3.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn3.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn3.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn4
			// 
			this.labelBtn4.AllowDrop = true;
			this.labelBtn4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn4.ContextMenu = this.contextMenuSetting;
			this.labelBtn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn4.Location = new System.Drawing.Point(274, 144);
			this.labelBtn4.Name = "labelBtn4";
			this.labelBtn4.Size = new System.Drawing.Size(20, 20);
			this.labelBtn4.TabIndex = 23;
			this.labelBtn4.Tag = "4";
			this.labelBtn4.Text = "4";
			this.labelBtn4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn4.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn4.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn4.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn4.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn4.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn4.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn5
			// 
			this.labelBtn5.AllowDrop = true;
			this.labelBtn5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn5.ContextMenu = this.contextMenuSetting;
			this.labelBtn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn5.Location = new System.Drawing.Point(366, 144);
			this.labelBtn5.Name = "labelBtn5";
			this.labelBtn5.Size = new System.Drawing.Size(20, 20);
			this.labelBtn5.TabIndex = 23;
			this.labelBtn5.Tag = "5";
			this.labelBtn5.Text = "5";
			this.labelBtn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn5.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn5.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn5.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn5.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn5.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn5.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn6
			// 
			this.labelBtn6.AllowDrop = true;
			this.labelBtn6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn6.ContextMenu = this.contextMenuSetting;
			this.labelBtn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn6.Location = new System.Drawing.Point(367, 176);
			this.labelBtn6.Name = "labelBtn6";
			this.labelBtn6.Size = new System.Drawing.Size(20, 20);
			this.labelBtn6.TabIndex = 23;
			this.labelBtn6.Tag = "6";
			this.labelBtn6.Text = "6";
			this.labelBtn6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn6.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn6.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn6.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn6.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn6.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn6.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn7
			// 
			this.labelBtn7.AllowDrop = true;
			this.labelBtn7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn7.ContextMenu = this.contextMenuSetting;
			this.labelBtn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn7.Location = new System.Drawing.Point(367, 200);
			this.labelBtn7.Name = "labelBtn7";
			this.labelBtn7.Size = new System.Drawing.Size(20, 20);
			this.labelBtn7.TabIndex = 23;
			this.labelBtn7.Tag = "7";
			this.labelBtn7.Text = "7";
			this.labelBtn7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn7.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn7.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn7.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn7.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn7.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn7.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// labelBtn8
			// 
			this.labelBtn8.AllowDrop = true;
			this.labelBtn8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBtn8.ContextMenu = this.contextMenuSetting;
			this.labelBtn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBtn8.Location = new System.Drawing.Point(367, 224);
			this.labelBtn8.Name = "labelBtn8";
			this.labelBtn8.Size = new System.Drawing.Size(20, 20);
			this.labelBtn8.TabIndex = 23;
			this.labelBtn8.Tag = "8";
			this.labelBtn8.Text = "8";
			this.labelBtn8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBtn8.Click += new System.EventHandler(this.labelBtn_Click);
			this.labelBtn8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.buttonDragFeedback);
			this.labelBtn8.DragLeave += new System.EventHandler(this.buttonDragLeave);
			this.labelBtn8.MouseEnter += new System.EventHandler(this.labelBtn_MouseEnter);
			this.labelBtn8.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonDragDrop);
			this.labelBtn8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.buttonDragContinue);
			this.labelBtn8.DragOver += new System.Windows.Forms.DragEventHandler(this.buttonDragOver);
			this.labelBtn8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDragDropBegin);
			this.labelBtn8.MouseLeave += new System.EventHandler(this.labelBtn_MouseLeave);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(280, 104);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(104, 23);
			this.btnSave.TabIndex = 38;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// checkAutoApply
			// 
			this.checkAutoApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkAutoApply.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkAutoApply.Location = new System.Drawing.Point(359, 7);
			this.checkAutoApply.Name = "checkAutoApply";
			this.checkAutoApply.Size = new System.Drawing.Size(26, 26);
			this.checkAutoApply.TabIndex = 3;
			this.checkAutoApply.Click += new System.EventHandler(this.checkAutoApply_Click);
			this.checkAutoApply.CheckedChanged += new System.EventHandler(this.checkAutoApply_CheckedChanged);
			// 
			// contextMenuMain
			// 
			this.contextMenuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuContextMainToolBar,
																							 this.menuContextMainToolBarLabels,
																							 this.menuContextMainButtons});
			// 
			// menuContextMainToolBar
			// 
			this.menuContextMainToolBar.Index = 0;
			this.menuContextMainToolBar.Text = "ToolBar";
			this.menuContextMainToolBar.Click += new System.EventHandler(this.menuContextMainToolBar_Click);
			// 
			// menuContextMainToolBarLabels
			// 
			this.menuContextMainToolBarLabels.Index = 1;
			this.menuContextMainToolBarLabels.Text = "ToolBar Button Labels (Text)";
			this.menuContextMainToolBarLabels.Click += new System.EventHandler(this.menuContextMainToolBarLabels_Click);
			// 
			// menuContextMainButtons
			// 
			this.menuContextMainButtons.Index = 2;
			this.menuContextMainButtons.Text = "Right Hand Buttons";
			this.menuContextMainButtons.Click += new System.EventHandler(this.menuContextMainButtons_Click);
			// 
			// LogiGamerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(390, 327);
			this.ContextMenu = this.contextMenuMain;
			this.Controls.Add(this.checkAutoApply);
			this.Controls.Add(this.labelBtn1);
			this.Controls.Add(this.comboButton1);
			this.Controls.Add(this.comboButton2);
			this.Controls.Add(this.comboButton3);
			this.Controls.Add(this.comboButton4);
			this.Controls.Add(this.comboButton5);
			this.Controls.Add(this.comboButton6);
			this.Controls.Add(this.comboButton7);
			this.Controls.Add(this.comboButton8);
			this.Controls.Add(this.textBoxKey1);
			this.Controls.Add(this.comboProfile);
			this.Controls.Add(this.textBoxKey2);
			this.Controls.Add(this.textBoxKey3);
			this.Controls.Add(this.textBoxKey4);
			this.Controls.Add(this.textBoxKey5);
			this.Controls.Add(this.textBoxKey6);
			this.Controls.Add(this.textBoxKey7);
			this.Controls.Add(this.textBoxKey8);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.btnCombo8);
			this.Controls.Add(this.btnAssoc);
			this.Controls.Add(this.btnProfilesAvail);
			this.Controls.Add(this.btnGetDefault);
			this.Controls.Add(this.btnSetDefault);
			this.Controls.Add(this.btnCombo7);
			this.Controls.Add(this.btnCombo6);
			this.Controls.Add(this.btnCombo5);
			this.Controls.Add(this.btnCombo4);
			this.Controls.Add(this.btnCombo3);
			this.Controls.Add(this.btnCombo2);
			this.Controls.Add(this.btnCombo1);
			this.Controls.Add(this.labelBtn2);
			this.Controls.Add(this.labelBtn3);
			this.Controls.Add(this.labelBtn4);
			this.Controls.Add(this.labelBtn5);
			this.Controls.Add(this.labelBtn6);
			this.Controls.Add(this.labelBtn7);
			this.Controls.Add(this.labelBtn8);
			this.Controls.Add(this.mousePictureBox);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.comboLabel1);
			this.Controls.Add(this.comboLabel2);
			this.Controls.Add(this.comboLabel3);
			this.Controls.Add(this.comboLabel4);
			this.Controls.Add(this.comboLabel5);
			this.Controls.Add(this.comboLabel6);
			this.Controls.Add(this.comboLabel7);
			this.Controls.Add(this.comboLabel8);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "LogiGamerForm";
			this.helpProvider1.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LogiGamer";
			this.Resize += new System.EventHandler(this.LogiGamerForm_Resize);
			this.Load += new System.EventHandler(this.LogiGamerForm_Load);
			this.SystemColorsChanged += new System.EventHandler(this.LogiGamerForm_SystemColorsChanged);
			this.MenuStart += new System.EventHandler(this.LogiGamerForm_MenuStart);
			this.MenuComplete += new System.EventHandler(this.LogiGamerForm_MenuComplete);
			this.ResumeLayout(false);

		}
	}
}
