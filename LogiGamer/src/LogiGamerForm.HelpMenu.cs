/*
 * Handles the owner-drawn help menu items and a few menu commands of the main form. Measuring sets
 * each item to 56 pixels high and as wide as its text in the system menu font, and drawing fills
 * the background and writes the text in the item's fore colour within its bounds. The PayPal item
 * puts a hint in the status bar when selected and opens URL_PAYPAL when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.InteropServices;
using melriLin;

namespace LogiGamer
{
	public partial class LogiGamerForm : System.Windows.Forms.Form
	{
		private void menuHelp_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			e.ItemHeight = 56;
			// MeasureString returns a float width, and the cast to int drops the fraction.
			e.ItemWidth = (int)e.Graphics.MeasureString(((MenuItem)sender).Text, SystemInformation.MenuFont).Width;   
		}

        /// <summary>
        /// Menu drawing 
        /// </summary>
        private void menuHelp_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
		 	e.DrawBackground();
			using (Brush brush = new SolidBrush(e.ForeColor))
				e.Graphics.DrawString(((MenuItem)sender).Text, e.Font, brush, e.Bounds);
		}

		private void menuHelpPayPal_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Help Support LogiGamer;  Donate 5$ with PayPal";
		}

		private void menuHelpPayPal_Click(object sender, System.EventArgs e)
		{
			Process.Start(URL_PAYPAL);
		}
		private void menuFileExportAll_Click(object sender, System.EventArgs e)
		{
			profileExportAll();
		}


///************  Menu Stuff

		#region MeasureMenu
		public struct MENUITEMINFO 
		{
			/// <summary>
			/// Field order and types mirror the native MENUITEMINFO layout used by menu API calls,
			/// so reordering them breaks marshalling.
			/// </summary>
			public uint cbSize;
			public uint fMask;
			public uint fType;
			public uint fState;
			public uint wID;
			public IntPtr hSubMenu;
			public IntPtr hbmpChecked;
			public IntPtr hbmpUnchecked;
			public IntPtr dwItemData;
			[MarshalAs(UnmanagedType.LPTStr)] public string dwTypeData;
			public uint cch;
			public IntPtr hbmpItem;
		}
		#endregion
	}
}
