/*
 * Draws a Windows Forms menu item by hand: a 20-pixel icon column, the caption with its shortcut
 * pushed right by a tab stop, an optional check box or radio mark, and an optional second line
 * inside an info-coloured box with its own icon. OnMeasureItem sizes the item from the same
 * caption-plus-shortcut string that OnDrawItem paints, and both treat a caption of "-" as a
 * separator. The offset, string and state fields are scratch values recomputed on every paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LogiGamer
{
    public class GMenuItem : MenuItem
    {
        public Icon icon, icon2;
        public bool isCheckBox;
        public string Text2;
        private Font font;
        private string str;
        /// <summary>
        /// The single zero entry means only the first offset passed to SetTabStops positions the
        /// tab in the shortcut string.
        /// </summary>
        private float[] tabStopArray;
        private int offsetY = 0, offsetX = 0;
        private StringFormat sf;
        private ButtonState bState;
        private bool selected;

        public GMenuItem()
        {
            this.OwnerDraw = true;
            font = SystemInformation.MenuFont;
            tabStopArray = new float[] { 0 };
            sf = new StringFormat();
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            Text2 = "";
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            selected = ((e.State & DrawItemState.Selected) > 0);

            Size s = Size.Round(e.Graphics.MeasureString(this.Text, font));
            // Centres the caption vertically, e.g. bounds height 24 and text height 16 give
            // offsetY 4; with Text2 set this becomes 1, lifting the caption into the upper half.
            offsetY = (e.Bounds.Height - s.Height) / 2;

            if (Text2 != "")
                offsetY = offsetY / 2 - 1;

            str = getShortcutString();
            // The tab stop is the bounds width minus the shortcut width, counted from where the
            // caption starts drawing.
            offsetX = e.Bounds.Width - Size.Round(e.Graphics.MeasureString(str, font)).Width;
            sf.SetTabStops(offsetX, tabStopArray);

            // Caption starts 24 pixels in, past the 20-pixel icon column.
            offsetX = e.Bounds.X + 24;

            // Separators skip every later step, including the icon, check mark and second line.
            if (this.Text == "-")
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawLine(SystemPens.Control, e.Bounds.X + 20, e.Bounds.Y + 2, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 2);
                e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.X + 20, e.Bounds.Y + 3, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 3);
                return;
            }

            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
            {
                e.DrawBackground();
                e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds.X, e.Bounds.Y, 20, e.Bounds.Height);
            }

            if (icon != null)
                e.Graphics.DrawIcon(icon, new Rectangle(e.Bounds.X + (selected ? 0 : 1), e.Bounds.Y + offsetY + (selected ? -1 : 0), 16, 16));

            e.Graphics.DrawString(this.Text + str, e.Font, selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, offsetX, e.Bounds.Y + offsetY, sf);

            if (isCheckBox)
            {
                // s still holds the caption-only size, so the mark sits right after the caption as
                // a square of text height.
                offsetX += s.Width;
                Rectangle r = new Rectangle(offsetX, e.Bounds.Y + offsetY, s.Height, s.Height);
                bState =
                    ButtonState.Flat |
                    (Checked
                        ? ButtonState.Checked
                        : ButtonState.Normal
                    );

                if (RadioCheck)
                    ControlPaint.DrawRadioButton(e.Graphics, r, bState);
                else
                    ControlPaint.DrawCheckBox(e.Graphics, r, bState);

                if (selected)
                    e.Graphics.DrawRectangle(SystemPens.HighlightText, r);
            }

            if (Text2 != "")
            {
                s = Size.Round(e.Graphics.MeasureString(Text2, font));
                s.Width += 16;
                // Places the second line in the lower half, e.g. height 46 and text height 16 give
                // 23 + 8 - 2 = 29.
                offsetY = e.Bounds.Height / 2 + s.Height / 2-2;

                Rectangle r =
                    new Rectangle(
                        offsetX,
                        e.Bounds.Y + offsetY-3,
                        s.Width + 2, s.Height + 3);
                e.Graphics.FillRectangle(
                    SystemBrushes.Info,
                    r);
                if (icon2 != null)
                    e.Graphics.DrawIcon(icon2, offsetX + 2, e.Bounds.Y + offsetY-1);
                e.Graphics.DrawRectangle(
                    SystemPens.InfoText,
                    r);
                // The text starts 18 pixels into the box, leaving room for the 16-pixel icon2.
                e.Graphics.DrawString(Text2, e.Font, SystemBrushes.WindowText, offsetX + 18, e.Bounds.Y + offsetY-1, sf);
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            Size s = Size.Round(e.Graphics.MeasureString(this.Text + getShortcutString(), font));
            e.ItemWidth = s.Width;
            // Extra width covers the icon column and, for check boxes, the mark.
            e.ItemWidth += (this.isCheckBox ? 40 : 26);

            // Separators get 6 pixels; with text height 16 a normal item gets 24 and a two-line
            // item 46.
            if (this.Text == "-")
                e.ItemHeight = 6;
            else
                if (Text2 != "")
                    e.ItemHeight = s.Height * 2 + 14;
                else
                    e.ItemHeight = s.Height + 8;
        }

        private string getShortcutString()
        {
            string str = "";
            if (this.ShowShortcut)
                if (this.Shortcut != System.Windows.Forms.Shortcut.None)
                {
                    Keys k = (Keys)this.Shortcut;
                    // The leading tab is what makes DrawString jump to the tab stop set in
                    // OnDrawItem.
                    str = '\t' + TypeDescriptor.GetConverter(k.GetType()).ConvertToString(k);
                }
            // Empty when ShowShortcut is false or Shortcut is None, so the caption alone is
            // measured and drawn.
            return str;
        }
    }
}
