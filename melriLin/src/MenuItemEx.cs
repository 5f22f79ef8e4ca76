/*
 * An owner-drawn WinForms menu item that paints its own text, shortcut, icon with an optional drop
 * shadow, an optional flat check box or radio mark, and an optional second text block on an
 * info-coloured panel at the bottom of the item. OnMeasureItem sizes the item from the text plus
 * shortcut string and from the line count of Text2, and OnDrawItem then paints into those bounds.
 * Both use GetShortcutString and the cached menu font. OnDrawItem keeps its per-paint results in
 * instance fields, so each paint overwrites them.
 */
namespace melriLin {
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Windows.Forms;
	using System.ComponentModel;

	public class MenuItemEx : MenuItem {
		public MenuItemEx() {
			// OwnerDraw makes WinForms raise MeasureItem and DrawItem, so the two overrides below
			// run instead of the default painting.
			base.OwnerDraw = true;
			font = SystemInformation.MenuFont;

			// The single zero entry is added to the first-tab offset set in OnDrawItem, so the one
			// tab stop lands exactly at that offset.
			tabStopArray = new float[1];
			sf = new StringFormat();

			// Show turns '&' into an underline under the next character rather than printing it.
			sf.HotkeyPrefix = HotkeyPrefix.Show;

			// initialize fields
			Text2 = "";
			Shadow = true;
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {
			bState = ButtonState.Normal;

			Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

			selected = ((e.State & DrawItemState.Selected) != 0);
			disabled = ((e.State & DrawItemState.Disabled) != 0);

			// calculate the vertical position at which to draw text
			Size sz = Size.Round(e.Graphics.MeasureString(this.Text, font));
			// Centres the main text vertically. For a 22 px item and 14 px text the offset is 4;
			// with Text2 it becomes 4/2-1 = 1, pushing the main line to the top.
			offsetY = (r.Height - sz.Height) / 2;
			if (this.Text2 != "") {
				offsetY = offsetY / 2 - 1;
			}
			// str starts with '\t' when a shortcut is shown, so drawing Text+str moves the
			// shortcut to the tab stop.
			str = GetShortcutString();
			// tab stop array must be sent to the StringFormat
			// after every measuring, otherwise string format
			// won't fit properly in the very beginning.
			offsetX = r.Width - Size.Round(e.Graphics.MeasureString(str, font)).Width;
			// The tab sits at the item width minus the shortcut width, counted from where the text
			// starts. For a 200 px item and a 50 px shortcut, that is 150 px past the text origin.
			sf.SetTabStops(
				offsetX,
				tabStopArray
				);

			// fixed horizontal offset
			offsetX = e.Bounds.X + 24;

			// draw default background
			e.DrawBackground();

			// A selected item keeps the highlight from DrawBackground across the icon column;
			// unselected ones get a Control-coloured 20 px strip.
			if (!selected) {
				e.Graphics.FillRectangle(SystemBrushes.Control,
					r.X,
					r.Y,
					20,
					r.Height);
			}
			// draw some attributes
			if ((e.State & DrawItemState.Disabled) != 0) {
				// Only disabled items reach here. One whose text starts with '-' is painted as a
				// two-line separator instead of greyed text.
				if (disabled && this.Text[0] != '-') {
					e.Graphics.DrawString(this.Text + str, e.Font,
						SystemBrushes.ControlDark, offsetX,
						r.Y + offsetY, sf);
					if (icon != null) {
						using (Bitmap iconBitmap = icon.ToBitmap()) {
							if (Shadow) {
								// The shadow is drawn before the greyed icon so the icon covers
								// it.
								DrawIconShadow(e.Graphics, iconBitmap, r.X + 1, r.Y + offsetY + 1);
							}
							ControlPaint.DrawImageDisabled(e.Graphics,
								iconBitmap,
								r.X + 1,
								r.Y + offsetY+1,
								SystemColors.Control
								);
						}
					}
				} else {

					// separator
					e.Graphics.DrawLine(
						SystemPens.Control,
						e.Bounds.X + 20, e.Bounds.Y + 2,
						e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 2
						);
					e.Graphics.DrawLine(
						SystemPens.ControlDark,
						e.Bounds.X + 20, e.Bounds.Y + 3,
						e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 3
						);
				}
			} else {
				if (icon != null) {
					if (this.Shadow) {
						using (Bitmap iconBitmap = icon.ToBitmap())
							DrawIconShadow(e.Graphics,iconBitmap,r.X +(selected?0: 1),(r.Y + offsetY + (selected?-1:0)));
					}
					e.Graphics.DrawIcon(icon,
						new Rectangle(
							r.X + (selected?0:1), 
							r.Y + offsetY + (selected?-1:0),
							16, 16)
						);
				}
				// check mark & radio check
				e.Graphics.DrawString(
					this.Text + str, e.Font,
					selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, offsetX,
					r.Y + offsetY, sf
					);
					if (this.isCheckBox) {
                    // offsetX stays advanced by the text width, so the Text2 panel below also
                    // starts after the text when isCheckBox is set.
                    offsetX += sz.Width;
					// The box is a square whose side equals the text height, placed right after
					// the main text.
					Rectangle rb = new Rectangle(
						offsetX,
						r.Y + offsetY,
						sz.Height, sz.Height);
					bState = ButtonState.Flat | (this.Checked?ButtonState.Checked:ButtonState.Normal);
					if (this.RadioCheck) {
						ControlPaint.DrawRadioButton(e.Graphics,rb, bState);
					} else {
						ControlPaint.DrawCheckBox(e.Graphics,rb, bState);
					}
					if (selected) {
						e.Graphics.DrawRectangle(
							SystemPens.HighlightText,rb
							);
					}
				}
				if (this.Text2 != "") {
					int rows = 1;
					for (int x = Text2.Length,i=0;i<x;i++){
						if (Text2[i]=='\n') {
							rows++;
						}
					}




					// Anchors the panel to the item bottom. For a 60 px item and 28 px Text2 the
					// offset is 30; the panel spans y+27 to y+58, 2 px above the bottom edge.
					sz = Size.Round(e.Graphics.MeasureString(Text2, font));
					sz.Width += 16;
					offsetY = r.Height - sz.Height-2;
					Rectangle rOverlap = new Rectangle(
						offsetX,
						r.Y + offsetY-3,
						r.Width-offsetX-2,
						sz.Height+3);
					e.Graphics.FillRectangle(SystemBrushes.Info,rOverlap);
					if (this.icon2 != null) {
						e.Graphics.DrawIcon(icon2, offsetX+2, r.Y+offsetY-1);
					}
					e.Graphics.DrawRectangle(
						SystemPens.InfoText,rOverlap
						);
					
						
					// Text2 is drawn 18 px in, leaving room for icon2, and uses the same
					// StringFormat, so its tabs share the main tab stop.
					e.Graphics.DrawString(
						this.Text2, e.Font,
						SystemBrushes.WindowText, offsetX+18,
						r.Y + offsetY-1, sf
						);
				}
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e) {
			base.OnMeasureItem(e);

			// calculate width of the item = width of the text + width of the hotkey string "\tCtrl+X"
			string str2 = this.Text+GetShortcutString();

			Size sz = Size.Round(e.Graphics.MeasureString(str2, font));
			e.ItemWidth = sz.Width;

			// Adds 26 px for the icon column and padding, or 40 px when a check box also follows
			// the text.
			e.ItemWidth += isCheckBox?40:26;

			// if it's a separator, don't waste the space
			if (this.Text == "-") {
				e.ItemHeight = 6;
			} else {
				if (this.Text2 != "") {
					// Height is one line height (text plus shortcut) times 2, plus one per newline
					// in Text2, plus one. Text2 with one '\n' and a 15 px line gives 4 rows, which
					// is 60 px.
					int rows = 2;
					for (int x = Text2.Length,i=0;i<x;i++){
						if (Text2[i]=='\n') {
							rows++;
						}
					}
					rows++;
					e.ItemHeight = sz.Height * rows;
				} else {
					// A plain item gets 8 px of padding around one line.
					e.ItemHeight = sz.Height + 8;
				}

			}
		}

		/// <summary>
		/// gets the text in the 'hotkey format', eg. "\tCtrl+X"
		/// </summary>
		private string GetShortcutString() {
			string str = "";

			// only extend the text if shortcut is enabled
			if (base.ShowShortcut && base.Shortcut != Shortcut.None) {
				Keys k = (Keys) base.Shortcut;

				// convert the Keys value to string (Ctrl, Shift and Alt are translated automatically)
				TypeConverter conv = TypeDescriptor.GetConverter(k.GetType());

				// Shortcut values are Keys combinations, so the cast lets the Keys converter name
				// modifiers and key, such as "Ctrl+X".
				str = '\t' + conv.ConvertToString(k);
			}
			return str;
		}
		public MenuItemEx CloneMenu() {
			MenuItemEx mi = new MenuItemEx();
			// The base clone copies the standard menu properties; the added fields are copied
			// next, and the icons are shared by reference.
			mi.CloneMenu(this);
			mi.icon = icon;
			mi.icon2 = icon2;
			mi.Text2 = Text2;
			mi.isCheckBox = isCheckBox;
			mi.Shadow = Shadow;
			return mi;
		}

		 
		[
			Category("Appearance"),
			Browsable(true)
		]
		public Icon icon;

		[
			Browsable(true),
			Category("Appearance")
		]
		public Icon icon2;

		public bool isCheckBox;
		public string Text2;

		public bool Shadow = true;

		private Font font;
		private string str;
		private float[] tabStopArray;
		private int offsetY;
		private int offsetX;
		/// <summary>
		/// One StringFormat is reused on every paint; its tab stop is reset each time in
		/// OnDrawItem.
		/// </summary>
		private StringFormat sf;
		private ButtonState bState;
		private bool selected;
		private bool disabled;

		public static void DrawIconShadow(Graphics g, Image iconImage, int left, int top) {
			left += 2; top += 2; // offset shadow

			ImageAttributes ia = new ImageAttributes();
			// alpha value for shadow, sum of the alpha diagonal will produce various
			// visible results
			ColorMatrix cm = new ColorMatrix();
			// With the colour diagonal zeroed and no translation, every pixel maps to black. Alpha
			// scaled to 0.25 leaves a faint dark silhouette 2 px down and right.
			cm.Matrix00 = 0f; // shading effect
			cm.Matrix11 = 0f; // shading effect
			cm.Matrix22 = 0f; // shading effect
			cm.Matrix33 = 0.25f; // alpha
			ia.SetColorMatrix(cm);
			// Only the 16×16 top-left source region is drawn, matching the small menu icon size.
			g.DrawImage(iconImage, new Rectangle(left, top, 16, 16),
				0, 0, 16, 16, GraphicsUnit.Pixel, ia);
			ia.Dispose();
		}
	}
	
}
