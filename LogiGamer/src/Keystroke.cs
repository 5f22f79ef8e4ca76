///******************************
///********** Keystroke *********
///*** Structure used to store *

using System;
using System.Windows.Forms;

namespace LogiGamer
{
	/// <summary>
	/// A captured key combination: the virtual key, a modifier bit mask, the raw lParam and a
	/// display text.
	/// </summary>
	public struct Keystroke
	{
		public string KeyStrokeText;
		public UInt64 LParam;    
		public Keys   VirtualKey;
		public UInt64 Modifier;  

        public Keystroke(Keys virtualKey, UInt64 modifier, UInt64 lParam, string txt)
		{
			KeyStrokeText = txt;
			VirtualKey = virtualKey;
			Modifier = modifier;
			LParam = lParam;
		}
		/// <summary>
		/// Resets to the empty keystroke: text "NONE", zero lParam and modifiers, and Keys.None.
		/// </summary>
		public void None()
		{
			KeyStrokeText = "NONE";
			LParam=0;
			Modifier=0;
			VirtualKey = Keys.None;
		}

		public override string ToString()
		{
			string sRes = "";
			sRes.PadRight(255);

			// Modifier bits 1, 2 and 4 give Shift, Ctrl and Alt, always in that order; for
			// example, Modifier 6 with Keys.F1 gives "Ctrl+Alt+F1", and other bits are ignored.
			if ((Modifier & 0x00000001)!=0) sRes+="Shift+";
			if ((Modifier & 0x00000002)!=0) sRes+="Ctrl+";
			if ((Modifier & 0x00000004)!=0) sRes+="Alt+";
			sRes += VirtualKey.ToString();
			return sRes;
		}

		
	}
}
