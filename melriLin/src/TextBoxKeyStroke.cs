namespace melriLin {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Read-only text box that shows the key combination released by the user, such as
	/// "Ctrl+Shift+F5", instead of typed text.
	/// </summary>
	public class TextBoxKeyStroke : System.Windows.Forms.TextBox {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TextBoxKeyStroke() {
			/// A read only text box.
			base.ReadOnly = true;
			/// Force the default controls background and foreground colors.
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ForeColor = System.Drawing.SystemColors.WindowText;		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Key up message; WPARAM: Virtual-Key Code
		// 0x101
		const uint WM_KEYUP = 0x0101;
		//
		// Character message
		// 0x102
		const uint WM_CHAR = 0x0102;
		//
		// System key up message; WPARAM: Virtual-Key Code
		// 0x105
		const uint WM_SYSKEYUP = 0x0105;
		//
		// System character message
		// 0x106
		const uint WM_SYSCHAR = 0x0106;

		/// <summary> Intercepts Windows message. </summary>
		protected override void WndProc(ref Message m) {
			// Is it a key up message ?
			if((m.Msg == WM_KEYUP) || (m.Msg == WM_SYSKEYUP)) {
				// Releasing Alt after a recorded stroke clears only its flag and keeps the shown
				// text; bKeyUp is cleared once no modifier is still held. Ctrl and Shift below
				// follow the same rule.
				if(((int)m.WParam == 18) && (bAlt == true) && (bKeyUp == true)) {
					if((bCtrl == false) && (bShift == false)) {
						bKeyUp = false;
					} 
					bAlt = false; 
					return;
				} else if(((int)m.WParam == 17) && (bCtrl == true) && (bKeyUp == true)) {
					if((bAlt == false) && (bShift == false)) {
						bKeyUp = false;
					} 
					bCtrl = false; 
					return;
				} else if(((int)m.WParam == 16) && (bShift == true) && (bKeyUp == true)) {
					if((bAlt == false) && (bCtrl == false)) {
						bKeyUp = false;
					} 
					bShift = false; 
					return;
				}

				// Shift, Ctrl and/or Alt alone reset the modifier flags
				if((int)m.WParam != 16 && (int)m.WParam != 17 && (int)m.WParam != 18) {
					bKeyUp = true;
				} else {
					bKeyUp = false;
					bShift = false; 
					bCtrl = false;
					bAlt = false; 
				}

				// Gets the current lParam message
				LParam = (uint)m.LParam.ToInt64();
				// Gets the current Virtual-Key Code
				VirtualKey = (uint)m.WParam;
				// Converts the current virtual-key code to a Keys type.
				KeyStroke = (Keys)VirtualKey;
				// Modifier is rebuilt from the live modifier state at key release, using the 1/2/4
				// bits listed below.
				Modifier = 0;

				// SHIFT pressed?
				if((Control.ModifierKeys & Keys.Shift) != 0) {
					Modifier |= 0x0001;
					bShift = true; 
				} 

				// CTRL pressed?
				if((Control.ModifierKeys & Keys.Control) != 0) {
					Modifier |= 0x0002;
					bCtrl = true; 
				} 

				// ALT pressed?
				if((Control.ModifierKeys & Keys.Alt) != 0) {
					Modifier |= 0x0004;
					bAlt = true; 
				} 


				//
				// High word of the LParam (current message).
				ushort HiWord = (ushort)((LParam >> 16) & 0xFFFF);

				// LParam keeps the scan code in its low byte and the low nibble of the flag byte,
				// which holds the extended-key bit, in bits 8 to 11.
				LParam = (byte)HiWord;
				//
				// Get the High Byte
				byte HighByte = (byte)((HiWord >> 8) & 0xFF);
				//
				// Scan Code and Extended-Key Flag
				LParam += (uint)(((HighByte & 0x0F) << 8));

				// Update the key stroke.
				this.Text = KeyStrokeText;
				//
				return;
			} else if((m.Msg == WM_CHAR) || (m.Msg == WM_SYSCHAR)) {
				// Ignore character messages...
				return;
			}

			base.WndProc(ref m);
		}

		public string KeyStrokeText {
			get {
				string Text = "";

				if ((Modifier & 0x0001) != 0) {
					Text += "Shift+";
				}

				if ((Modifier & 0x0002) != 0) {
					Text += "Ctrl+";
				}

				if ((Modifier & 0x0004) != 0) {
					Text += "Alt+";
				}

				string Ascii = ((Keys)VirtualKey).ToString();

				// Shortens names such as "OemMinus" to "Minus".
				if (Ascii.StartsWith("Oem")) {
					Ascii = Ascii.Remove(0,3);
				} else if (VirtualKey == 0x21) {
					Ascii = "Page Up";
				} else if (VirtualKey == 0x22) {
					Ascii = "Page Down";
				} else if ((VirtualKey >= 0x30) && (VirtualKey <= 0x39)) {
					Ascii = Ascii.Remove(0,1);
				}

				Text += Ascii;
				return Text;
			}
			set {
				this.Text = value;
			}
		}

		// The L/P-Arameter for the current message.
		public uint LParam = 0;
		// A virtual-key code.
		public uint VirtualKey = 0;
		// Represents the total key stroke.
		public string m_KeyStrokeText = null;
		//////////////////
		//MODIFIER VALUES:
		//
		//MODIFIERS:
		// No Modifier				0
		// SHIFT					0x0001	1
		// CTRL						0x0002	2
		// ALT						0x0004	4
		//
		//COMBOS:
		// SHIFT + CTRL				0x0003	3
		// SHIFT + ALT				0x0005	5
		// ALT + CTRL				0x0006	6
		///////////////////////////////
		//STORE ALL MODIFIERS BELOW
		public uint Modifier = 0;
		//
		// The key stroke returned by the Windows Message.
		Keys KeyStroke;
		//
		bool bAlt = false;
		bool bCtrl = false;
		bool bShift = false;
		bool bKeyUp = false;
	}
}
