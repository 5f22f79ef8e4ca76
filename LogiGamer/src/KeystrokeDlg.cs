/*
 * A modal dialog for assigning a keystroke to a mouse button. Before showing it, the caller sets
 * keystroke and mouseButtonNumber. On load, the stored keystroke is copied into the capture box
 * and the button number is put into the text. The Special Keys menu simulates F13-F24 or browser
 * keys with SendInput, so the focused box captures them like real presses. OK writes the captured
 * values back into keystroke, deriving or zeroing LParam as it goes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Resources;
using melriLin;


namespace LogiGamer
{
    public class KeystrokeDlg : Form
    {
        /// <summary>
        /// Load reads this and OK writes it back, so it must be set before the dialog is shown.
        /// </summary>
        public Keystroke keystroke;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Button btnOk;
        System.Windows.Forms.Button btnCancel;
        melriLin.TextBoxKeyStroke textBoxKeyStroke;
        ContextMenu contextMenu;
        MenuItem menuItemF;
        MenuItem menuItemBrowser;
        System.EventHandler menuItemHandler;
        Button btnSpecial;
        CheckBox checkLParam;
        Label labelMain;

        /// <summary>
        /// Substituted into the "{0}" of the title and main label on load; defaults to 1.
        /// </summary>
        public int mouseButtonNumber = 1;
        /// <summary>
        /// Called from btnOk_Click with map type 0 to derive a scan code when none was captured.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "MapVirtualKey")]
        static extern uint MapVirtualKey(uint uCode, uint uMapType);

        private System.ComponentModel.Container components = null;

        public KeystrokeDlg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, so when the dialog is shown modally either one
        /// closes it with that result. The same context menu is attached to the keystroke box, so
        /// right-clicking there offers the special keys too.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(KeystrokeDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelMain = new System.Windows.Forms.Label();
            this.textBoxKeyStroke = new melriLin.TextBoxKeyStroke();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemF = new System.Windows.Forms.MenuItem();
            this.menuItemBrowser = new System.Windows.Forms.MenuItem();
            this.btnSpecial = new System.Windows.Forms.Button();
            this.checkLParam = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point( 8, 80 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 56, 24 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Keystroke";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point( 304, 160 );
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 3;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 224, 160 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.labelMain.Location = new System.Drawing.Point( 5, 8 );
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size( 376, 64 );
            this.labelMain.TabIndex = 6;
            this.labelMain.Text = "Press a key in the Keystroke text box to assign to mouse button {0}.\n\nNOTE: Special" +
                "/Extended keys may only work in DirectX/DirectInput applications and only in Win" +
                "2K && WinXP.";
            this.textBoxKeyStroke.AcceptsReturn = true;
            this.textBoxKeyStroke.AcceptsTab = true;
            this.textBoxKeyStroke.BackColor = SystemColors.Window;
            this.textBoxKeyStroke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKeyStroke.ContextMenu = this.contextMenu;
            this.textBoxKeyStroke.ForeColor = SystemColors.WindowText;
            this.textBoxKeyStroke.KeyStrokeText = "None";
            this.textBoxKeyStroke.Location = new System.Drawing.Point( 64, 80 );
            this.textBoxKeyStroke.Name = "textBoxKeyStroke";
            this.textBoxKeyStroke.ReadOnly = true;
            this.textBoxKeyStroke.Size = new System.Drawing.Size( 216, 20 );
            this.textBoxKeyStroke.TabIndex = 1;
            this.textBoxKeyStroke.Text = "";
            contextMenu.MenuItems.AddRange( new MenuItem[] {
            this.menuItemF,
            this.menuItemBrowser} );
            this.menuItemF.Index = 0;
            this.menuItemF.Text = "F Keys (Extended)";
            this.menuItemBrowser.Index = 1;
            this.menuItemBrowser.Text = "MS Internet Keyboard Keys";
            this.btnSpecial.Image = ((System.Drawing.Image)(resources.GetObject( "btnSpecial.Image" )));
            this.btnSpecial.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSpecial.Location = new System.Drawing.Point( 286, 80 );
            this.btnSpecial.Name = "btnSpecial";
            this.btnSpecial.Size = new System.Drawing.Size( 96, 23 );
            this.btnSpecial.TabIndex = 4;
            this.btnSpecial.TabStop = false;
            this.btnSpecial.Text = "Special Keys";
            this.btnSpecial.Click += new System.EventHandler( this.btnSpecial_Click );
            this.checkLParam.Location = new System.Drawing.Point( 64, 112 );
            this.checkLParam.Name = "checkLParam";
            this.checkLParam.Size = new System.Drawing.Size( 320, 32 );
            this.checkLParam.TabIndex = 7;
            this.checkLParam.TabStop = false;
            this.checkLParam.Text = "Zero LParam - If  checked, Keystrokes may ONLY work exlcusively in DirectX/DirectI" +
                "nput applications.";
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 386, 192 );
            this.Controls.Add( this.checkLParam );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.btnSpecial );
            this.Controls.Add( this.textBoxKeyStroke );
            this.Controls.Add( this.labelMain );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOk );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeystrokeDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign a Keystroke to Mouse Button {0}";
            this.Load += new System.EventHandler( this.KeystrokeDlg_Load );
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.KeystrokeDlg_HelpRequested );
            this.ResumeLayout( false );

        }

        private void KeystrokeDlg_Load(object sender, EventArgs e)
        {
            this.Icon = LogiGamerForm.GetIcon( "Res.keyb" );
            // The "{0}" placeholders in the title and label are filled once here with the button
            // number.
            this.Text = string.Format( this.Text, mouseButtonNumber );
            labelMain.Text = string.Format( labelMain.Text, mouseButtonNumber );

            menuItemHandler = new EventHandler( this.menuItemHandlerFunction );

            // Keys values 124-135 are F13-F24 and 166-183 are BrowserBack through
            // LaunchApplication2. Each item's text ends in "\t(code)", which
            // menuItemHandlerFunction parses back.
            for( int iKey = (int)Keys.F13; iKey <= (int)Keys.F24; iKey++ )
            {
                menuItemF.MenuItems.Add( ((Keys)iKey).ToString() + "\t(" + iKey + ")", menuItemHandler );
            }
            for( int iKey = (int)Keys.BrowserBack; iKey <= (int)Keys.LaunchApplication2; iKey++ )
            {
                menuItemBrowser.MenuItems.Add( ((Keys)iKey).ToString() + "\t(" + iKey + ")", menuItemHandler );
            }
            textBoxKeyStroke.KeyStrokeText = keystroke.KeyStrokeText;
            textBoxKeyStroke.VirtualKey = (UInt32)keystroke.VirtualKey;
            textBoxKeyStroke.LParam = (UInt32)keystroke.LParam;
            textBoxKeyStroke.Modifier = (UInt32)keystroke.Modifier;


        }

        /// <summary>
        /// Marking help as handled stops F1 from reaching any parent handler.
        /// </summary>
        private void KeystrokeDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = true;
        }


        /// <summary>
        /// Runs before the OK DialogResult closes the form, so keystroke holds the new values by
        /// the time ShowDialog returns.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            keystroke.KeyStrokeText = textBoxKeyStroke.KeyStrokeText;
            keystroke.VirtualKey = (Keys)textBoxKeyStroke.VirtualKey;
            keystroke.LParam = textBoxKeyStroke.LParam;

            // Only fills in scan-code data when the box captured none and zeroing is off. Map type
            // 0 turns the virtual key into a scan code. Every key outside F13-F24 gets 256 added,
            // e.g. scan code 0x1E is stored as 0x11E.
            if( !checkLParam.Checked && keystroke.LParam == 0 )
            {
                keystroke.LParam = MapVirtualKey( (UInt32)keystroke.VirtualKey, 0 );
                if( keystroke.VirtualKey < Keys.F13 || keystroke.VirtualKey > Keys.F24 )
                    keystroke.LParam += 256;
            }
            // Checked always wins: the stored value is zero whatever was captured or computed.
            if( checkLParam.Checked )
            {
                keystroke.LParam = 0;
            }

            keystroke.Modifier = textBoxKeyStroke.Modifier;
        }

        /// <summary>
        /// Fixed at 28 bytes with explicit padding, and cbSize is taken from Marshal.SizeOf of this
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 28)]
        private struct INPUT
        {
            public int type;
            public short wVk;
            public short wScan;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
            private int _pad0;
            private int _pad1;
        }

        [DllImport("User32.dll", EntryPoint = "SendInput")]
        private static extern uint SendInput( uint nInputs, ref INPUT pInputs, int cbSize );

        public int SendKey(Keys key)
        {
            // Clears any earlier scan-code data so that OK derives it again from the virtual key
            // unless the box records new data.
            textBoxKeyStroke.LParam = 0;
            INPUT input = new INPUT();

            // Type 1 selects a keyboard event in the INPUT union.
            input.type = 1;
            input.wVk = (short)key;
            input.wScan = 0;
            // The first send presses the key (0x0001 is the extended key flag); the second releases
            // it (0x0002). Returns the count SendInput reports for the second call only.
            input.dwFlags = 0x0001; // 0x0001 is the extended key flag
            input.dwExtraInfo = new IntPtr( 0 );
            input.time = 0;
            SendInput( 1, ref input, Marshal.SizeOf( input ) );

            input.dwFlags = 0x0002;
            return (int)SendInput( 1, ref input, Marshal.SizeOf( input ) );
        }



        private void menuItemHandlerFunction(object sender, EventArgs e)
        {
            // Only the submenu items added in the Load handler use this handler, so sender is
            // always one of them.
            MenuItem menuItem = (MenuItem)sender;
            // Reads exactly three digits after "\t(". This works only because every code in the
            // menus is 124-183; a two-digit code would pull in ")" and Int32.Parse would throw.
            Keys keyPress = (Keys)Int32.Parse( menuItem.Text.Substring( menuItem.Text.LastIndexOf( "\t(" ) + 2, 3 ) );
            SendKey( keyPress );

        }

        /// <summary>
        /// Anchoring the menu at the button's height minus 2 opens it just under the button,
        /// overlapping by two pixels.
        /// </summary>
        private void btnSpecial_Click(object sender, EventArgs e)
        {
            // Focus goes to the keystroke box first so the key simulated from the menu is captured
            // there.
            textBoxKeyStroke.Focus();
            contextMenu.Show( btnSpecial, new Point( 0, btnSpecial.Height - 2 ) );
        }
    }
}
