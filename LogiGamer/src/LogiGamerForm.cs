/*
 * Declares the main window of the button-mapping tool: native sound and window-menu calls,
 * registry key paths, and the per-button controls, drawing objects and drag, copy and paste state
 * the rest of the form works with. The constructor sets the window icon, creates the component
 * container, builds the designer controls, sets the menu icons, then stores the command-line
 * arguments and creates the options and the default icon. Dispose releases the component container
 * before the base form cleans up.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using melriLin;

namespace LogiGamer
{
  public partial class LogiGamerForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Win32 MessageBeep plays the system sound chosen by uType and returns nonzero on success.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern int MessageBeep( int uType );

    /// <summary>
    /// fdwSound is the native PlaySound's 32-bit flags argument.
    /// </summary>
    [DllImport("WinMM.dll")]
    public static extern bool PlaySound( string pszSound, UIntPtr hmod, UInt32 fdwSound );

    /// <summary>
    /// Key paths under the current user or machine hive are relative, with no hive prefix. Keys
    /// ending in a backslash are prefixes that a name is appended to.
    /// </summary>
    public const string REGKEY_BASE       = @"Software\Logitech\MouseWare\CurrentVersion";
    public const string REGKEY_SCHEME     = @"Software\Logitech\MouseWare\CurrentVersion\Control Center\Schemes\";
    public const string REGKEY_GAMING     = @"Software\Logitech\MouseWare\CurrentVersion\Control Center\Gaming\";
    public const string REGKEY_TECHNICAL  = @"Software\Logitech\MouseWare\CurrentVersion\Technical\";
    public const string REGKEY_SETUP      = @"Software\Logitech\MouseWare\CurrentVersion\Setup";
    /// <summary>
    /// Unlike the other keys, this one is the program's own key and not part of the driver's
    /// CurrentVersion tree.
    /// </summary>
    public const string REGKEY_OPTIONS    = @"Software\LogiGamer\";
    /// <summary>
    /// REGKEY_SETTINGS is the same string as REGKEY_SCHEME. REGKEY_SETTINGS2 and REGKEY_SETTINGS3
    /// start with a backslash and are not full paths, so they only make sense appended after
    /// another key string and a name.
    /// </summary>
    public const string REGKEY_SETTINGS   = @"Software\Logitech\MouseWare\CurrentVersion\Control Center\Schemes\";
    public const string REGKEY_SETTINGS2  = @"\Devices\";
    public const string REGKEY_SETTINGS3  = @"\0001\Usability";
    public const string URL_HOME_PAGE     = @"http://www.author-home.example/";
    public const string URL_PAYPAL        = @"https://www.paypal.com/xclick/business=author%40mail.example&item_name=LogiGamer&no_shipping=1&no_note=1&tax=0&currency_code=USD";
    public const string URL_EMAIL         = @"author@mail.example";

    /// <summary>
    /// Window height kept by the form, separate from its current Height.
    /// </summary>
    private int formHeight;
    /// <summary>
    /// Per-button control arrays, null until they are assigned.
    /// </summary>
    private ComboBox[] comboButtons;
    private Button[] keystrokeButtons;
    private TextBox[] textBoxKeys;
    private Keystroke[] keystrokes;

    /// <summary>
    /// Both arrays hold four entries, so one index can select a device setting key and a .reg file
    /// together.
    /// </summary>
    public static readonly string[] mouseDeviceReg = { @"BAB03DA4_0001\CurrentSetting", "A7522DDF_0001\\CurrentSetting", "09222C05_0001\\CurrentSetting", "00371CD6_0001\\CurrentSetting" };
    public static readonly string[] mouseRegFiles = { @"LogiGamerEnable.reg", "LogiGamerEnable_8Button.reg", "LogiGamerMX310.reg", "LogiGamerMX610.reg" };
    
    /// <summary>
    /// Matches the eight entries of buttonRegKeys and the eight numbered combo, label, key box and
    /// combo button fields.
    /// </summary>
    public const int NUMBUTTONS = 8;

    private bool autoApplyActive           = false;
    /// <summary>
    /// One registry value name per slot. The order is not by button number, for example slot 1 is
    /// FIFTH and slot 7 is SixthMouseShortClick, so an index here is a slot position and not a
    /// button number.
    /// </summary>
    public string[] buttonRegKeys      =
    {
      "LeftMouseShortClick",
      "FIFTHMouseShortClick",
      "ExtraMouseShortClick",
      "SeventhMouseShortClick",
      "RightMouseShortClick",
      "MiddleMouseShortClick",
      "EightMouseShortClick",
      "SixthMouseShortClick"
    };

    /// <summary>
    /// Set when the shown mapping differs from what was saved.
    /// </summary>
    private bool _isDirty;
    private int currentMouse               = 0;
    /// <summary>
    /// -1 means no setting is selected. The source and destination indexes use the same value for
    /// none, for a drag between two slots.
    /// </summary>
    private int settingIndex               = -1;
    private int settingSrcIndex            = -1;
    private int settingDstIndex            = -1;
    /// <summary>
    /// Flags and the held keystroke for a copy and paste between button slots. settingCopiedIndex
    /// has no sentinel and starts at 0.
    /// </summary>
    private bool settingPasting            = false;
    private bool settingMenu               = false;
    private Keystroke settingKeystroke;
    private int settingCopiedIndex;
    /// <summary>
    /// Two cursors that show whether a drag will copy one slot onto another or swap them.
    /// </summary>
    private Cursor dragCursorCopy;
    private Cursor dragCursorSwap;
    private MenuItem menuProfiles;
    private string[] args;
    private CompatGamesForm gamesForm;
    private ToolBar toolBar1                = null;
    private string lastStatus;
    private string lastProfile;
    /// <summary>
    /// Set to stop a load that is in progress.
    /// </summary>
    private bool bCancelLoad;

    /// <summary>
    /// Drawing data per button: outline paths on the mouse picture, with its labels and the screen
    /// areas of the combo boxes.
    /// </summary>
    private GraphicsPath[] btnPaths;
    private Label[] btnLabels;
    private Label[] comboLabels;
    private Rectangle[] comboButtonRects;

    /// <summary>
    /// Drawing surfaces and the brush and pens used to highlight a button; the Graphics and GDI
    /// objects hold native handles until disposed.
    /// </summary>
    private Graphics gfx;
    private Graphics mouseGfx;
    private Brush highlightBrush;
    private Pen highlightPen;
    private Pen controlPen;
    public Options options;
    private Icon defIcon;
    /// <summary>
    /// References to two worker threads, one for auto-apply; null until started.
    /// </summary>
    private Thread autoApplyThread;
    private Thread updateThread;
    /// <summary>
    /// NameValueCollection can keep several values under one key, unlike the Hashtables below,
    /// which keep one value per key.
    /// </summary>
    public NameValueCollection appList;
    private NameValueCollection iconFileList;
    private Hashtable iconList;
    private Hashtable iconIndexList;
    /// <summary>
    /// Starts at slot 0.
    /// </summary>
    private int lastButton               = 0;

    private ComboBox comboProfile;

    /// <summary>
    /// Designer controls for the eight slots, numbered 1 to 8.
    /// </summary>
    private System.Windows.Forms.ComboBox comboButton1;
    private System.Windows.Forms.ComboBox comboButton2;
    private System.Windows.Forms.ComboBox comboButton3;
    private System.Windows.Forms.ComboBox comboButton4;
    private System.Windows.Forms.ComboBox comboButton5;
    private System.Windows.Forms.ComboBox comboButton6;
    private System.Windows.Forms.ComboBox comboButton7;
    private System.Windows.Forms.ComboBox comboButton8;
    private System.Windows.Forms.PictureBox mousePictureBox;
    private System.Windows.Forms.MainMenu mainMenu;
    private MenuItemEx menuFileExit;
    private MenuItemEx menuProfileCurrent;
    private MenuItemEx menuProfileSave;
    private EventHandler menuEventHandler;
    private MenuItemEx menuProfileApply;
    private MenuItemEx menuFileTray;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private MenuItem menuContextShow;
    private MenuItemEx menuHelpAbout;
    private MenuItemEx menuProfileNew;
    private MenuItemEx menuProfilesAvail;
    private Button btnProfilesAvail;
    private MenuItem menuContextRestart;
    private System.Windows.Forms.Label comboLabel1;
    private System.Windows.Forms.Label comboLabel2;
    private System.Windows.Forms.Label comboLabel3;
    private System.Windows.Forms.Label comboLabel4;
    private System.Windows.Forms.Label comboLabel5;
    private System.Windows.Forms.Label comboLabel6;
    private System.Windows.Forms.Label comboLabel7;
    private System.Windows.Forms.Label comboLabel8;
    private System.Windows.Forms.Button btnSetDefault;
    private System.Windows.Forms.Button btnGetDefault;

    private MenuItem menuTools;
    private MenuItemEx menuToolsOptions;
    private MenuItemEx menuProfileDelete;
    private MenuItemEx menuItemSep;
    private MenuItem menuHelp;
    private MenuItemEx menuToolsControl;
    private IContainer components;
    private ToolTip toolTip1;
    private System.Windows.Forms.TextBox statusBar1;
    private MenuItemEx menuProfileApp;
    private MenuItem menuContextAutoApply;
    private MenuItemEx menuToolsAutoApply;
    private HelpProvider helpProvider1;
    private MenuItemEx menuHelpContents;
    private Button btnAssoc;
    private MenuItem menuFile;
    private MenuItemEx menuItemSep2;
    private MenuItemEx menuToolsGames;
    private MenuItemEx menuToolsStartup;
    private MenuItemEx menuToolsDriver;
    private MenuItem menuContextExit;
    private MenuItemEx menuProfileIconParent;
    private MenuItemEx menuProfileIconClear;
    private MenuItemEx menuProfileIconSet;
    /// <summary>
    /// Per-slot buttons and key text boxes; the fields are declared out of numeric order, which has
    /// no effect on the numbering.
    /// </summary>
    private Button btnCombo8;
    private Button btnCombo7;
    private Button btnCombo6;
    private Button btnCombo5;
    private Button btnCombo4;
    private Button btnCombo3;
    private Button btnCombo2;
    private Button btnCombo1;
    private TextBox textBoxKey2;
    private TextBox textBoxKey3;
    private TextBox textBoxKey4;
    private TextBox textBoxKey5;
    private TextBox textBoxKey6;
    private TextBox textBoxKey7;
    private TextBox textBoxKey8;
    private TextBox textBoxKey1;
    private MenuItemEx menuFilePrint;
    public PrintDocument printDocument;
    private MenuItemEx menuFilePrintPreview;
    private MenuItemEx menuItem1;
    private MenuItemEx menuFilePageSetup;
    private MenuItemEx menuProfileCopySettings;
    private MenuItemEx menuHelpEmail;
    private MenuItemEx menuProfileShortcut;
    private Label labelBtn1;
    private Label labelBtn2;
    private Label labelBtn3;
    private Label labelBtn4;
    private Label labelBtn5;
    private Label labelBtn6;
    private Label labelBtn8;
    private Label labelBtn7;
    private MenuItemEx menuToolsShortcut;
    private MenuItemEx menuHelpWeb;
    private MenuItemEx menuHelpUpdate;
    private Button btnSave;
    private CheckBox checkAutoApply;
    private MenuItemEx menuProfileCopy;
    /// <summary>
    /// Toolbar buttons shown from imageList1.
    /// </summary>
    private System.Windows.Forms.ToolBarButton toolBarBtnSave;
    private ImageList imageList1;
    private System.Windows.Forms.ToolBarButton toolBarBtnCopy;
    private System.Windows.Forms.ToolBarButton toolBarBtnNew;
    private System.Windows.Forms.ToolBarButton toolBarBtnDel;
    private System.Windows.Forms.ToolBarButton toolBarBtnDriver;
    private System.Windows.Forms.ToolBarButton toolBarBtnAuto;
    private System.Windows.Forms.ToolBarButton toolBarButtonSep;
    private System.Windows.Forms.ToolBarButton toolBarBtnAssoc;
    private System.Windows.Forms.ToolBarButton toolBarBtnIcon;
    private System.Windows.Forms.ToolBarButton toolBarButtonSep4;
    private System.Windows.Forms.ToolBarButton toolBarBtnSet;
    /// <summary>
    /// Context menus for the tray icon, the main window and a single setting slot.
    /// </summary>
    private System.Windows.Forms.ContextMenu contextMenuNotify;
    private System.Windows.Forms.ContextMenu contextMenuMain;
    private System.Windows.Forms.MenuItem menuContextMainToolBar;
    private System.Windows.Forms.MenuItem menuContextMainToolBarLabels;
    private System.Windows.Forms.MenuItem menuContextMainButtons;
    private MenuItemEx menuProfileSettings;
    private System.Windows.Forms.ContextMenu contextMenuSetting;
    private MenuItem menuContextSettingCopy;
    private MenuItem menuContextSettingPaste;
    private MenuItemEx menuProfilesClipboardBitmap;
    private MenuItemEx menuProfilesClipboardText;
    private MenuItemEx menuProfilesClipboard;
    private MenuItemEx menuFileExport;
    private MenuItemEx menuFileImport;
    private MenuItemEx menuItem2;
    private MenuItemEx menuItem3;
    private MenuItemEx menuHelpPayPal;
    private MenuItemEx menuFileExportAll;
    private System.Windows.Forms.MenuItem menuProfile;

    /// <summary>
    /// Win32 GetSystemMenu: with bRevert 0 it returns a handle to the window menu so it can be
    /// changed; nonzero resets the menu to the default.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern IntPtr GetSystemMenu( IntPtr hwnd, int bRevert );

    /// <summary>
    /// Win32 InsertMenuItem: a nonzero ByPosition makes uItem a position rather than a command id.
    /// The MENUITEMINFO must have its cbSize set, and the call returns nonzero on success.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern int InsertMenuItem( IntPtr hMenu, uint uItem, uint ByPosition, ref MENUITEMINFO lpmii );

    /// <summary>
    /// lArgs are only stored here; nothing in the constructor reads them.
    /// </summary>
    public LogiGamerForm( string[] lArgs )
    {
      // The icon is set before InitializeComponent, so the window has its icon from the start.
      this.Icon = GetIcon( "Res.LogiGamer" );
      // The container is created here, before InitializeComponent, and it is what Dispose
      // releases.
      components = new System.ComponentModel.Container();
      InitializeComponent();
      // Runs after InitializeComponent, once the designer controls have been built.
      menuIconsSet();
      args      = lArgs;
      options   = new Options();
      // Fallback icon, loaded last.
      defIcon   = GetIcon( "Res.def" );
    }

    protected override void Dispose( bool disposing )
    {
      // Managed components are released only when disposing is true; on the finalizer path (false)
      // they must not be touched, and only the base form cleans up.
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
  }
}
