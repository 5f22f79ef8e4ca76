using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace LogiGamer
{
	/// <summary>
	/// This TextBox class is extended with two public attributes for VirtualKey and Modifier bit.
	/// </summary>
	public class TextBoxKeyStroke : System.Windows.Forms.TextBox
	{
		private const uint ModShift = 1u;
		private const uint ModControl = 2u;
		private const uint ModAlt = 4u;

		public uint LParam;
		public uint VirtualKey;
		public string m_KeyStrokeText;
		public uint  Modifier;
		Keys  KeyStroke;
		bool bAlt, bCtrl, bShift, bKeyUp;
		StringBuilder str; 

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TextBoxKeyStroke()
		{
			str = new StringBuilder(255,255);
			ReadOnly = true;
			BackColor = SystemColors.Window;
			ForeColor = SystemColors.WindowText;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// A custom WndProc to capture key down and key up messages and build the key stroke
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Handles key-down and system-key-down, so Alt combinations are captured too.
			if((m.Msg == 0x0100) || (m.Msg == 0x104)){
				if (m.WParam == (IntPtr)Keys.ShiftKey)
					bShift = true;
				else if (m.WParam == (IntPtr)Keys.ControlKey)
					bCtrl = true; 
				else if (m.WParam == (IntPtr)Keys.Menu)
					bAlt = true;
				else
					bKeyUp = true;
						
			}
			else if((m.Msg == 0x0101) || (m.Msg == 0x0105)){
				// Releasing a modifier after a non-modifier key keeps the shown combination; the
				// last released modifier clears bKeyUp.
				if (m.WParam == (IntPtr)Keys.Menu && bAlt == true && bKeyUp == true){
					if (bCtrl == false && bShift == false) 
						bKeyUp = false; 
					bAlt = false;
					return;
				}
				else if (m.WParam == (IntPtr)Keys.ControlKey && bCtrl == true && bKeyUp == true){ 
					if (bAlt == false && bShift == false) 
						bKeyUp = false; 
					bCtrl = false;
					return;
				}
				else if (m.WParam == (IntPtr)Keys.ShiftKey && bShift == true && bKeyUp == true){ 
					if (bAlt == false && bCtrl == false) 
						bKeyUp = false; 
					bShift = false;
					return;
				}
				else if(m.WParam != (IntPtr)Keys.ShiftKey && m.WParam != (IntPtr)Keys.ControlKey && m.WParam != (IntPtr)Keys.Menu){
					bKeyUp = true; 
				}
				else{
					// A modifier released with no other key pressed resets every flag, so the
					// stroke shows the lone modifier key.
					bKeyUp = false;
					bShift = bCtrl = bAlt = false; 
				}


				// Casting through Int64 keeps the low 32 bits of the message values on 64-bit
				// processes.
				LParam = (uint)m.LParam.ToInt64();
				VirtualKey = (uint)m.WParam.ToInt64();
				KeyStroke = (Keys)VirtualKey;   
				Modifier = 0; 
				if (bShift) 
					Modifier |= ModShift;
				if (bCtrl) 
					Modifier |= ModControl;
				if (bAlt) 
					Modifier |= ModAlt;

				// keep the scan code and the low four flag bits of LParam
				UInt16 hWord = (UInt16)((LParam >> 16) & 0xFFFF);
				// Keeps only the repeat-count-free flag byte: low byte of the high word, with the
				// scan code added below from the next byte.
				LParam = (byte)hWord;
				byte scanCode = (byte)((hWord >> 8) & 0xFF);

				// Only the low four bits of the scan code are added, shifted into bits 8-11; e.g.
				// scan code 0x1E adds 0xE00.
				LParam += ((uint)(scanCode & 0xF) << 8);

				Text = KeyStrokeText;	
			}
			else if((m.Msg == 0x0102) || (m.Msg == 0x0106)) {  // do nothing for WM_CHAR
			}
			else
				base.WndProc(ref m);

		}
		public string KeyStrokeText
		{
			get 
			{
				string s = "";

				// Modifiers are always listed in Shift, Ctrl, Alt order.
				if((Modifier & ModShift) != 0)
					s += "Shift+";
				if((Modifier & ModControl) != 0)
					s += "Ctrl+";
				if((Modifier & ModAlt) != 0)
					s += "Alt+";
 
				// Virtual aliases of Keys
				string sKey = ((Keys)VirtualKey).ToString();
				// Drops the "Oem" prefix and the "D" of digit keys so the text reads like the key
				// cap.
				if(sKey.StartsWith("Oem"))
					sKey = sKey.Remove(0,3);
				else if((VirtualKey == (uint)Keys.PageUp))
					sKey = "Page Up";
				else if((VirtualKey == (uint)Keys.PageDown))
					sKey = "Page Down";
				else if(VirtualKey >= (uint)Keys.D0 && VirtualKey <= (uint)Keys.D9)
					sKey = sKey.Remove(0,1);

				return s + sKey; 
			}
			// Setting only changes the displayed text, not VirtualKey or Modifier.
			set {this.Text=value;}
		}
	}
}
