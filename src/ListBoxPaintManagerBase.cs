/*
 * Base painter for list boxes. Derived classes give the border size and the item colors. This
 * class paints the background as a plain color glyph, a one-pixel ControlDark frame, the item
 * fills, the item text and the focus rectangles. For item colors, selected takes precedence over
 * hovered, and hovered over normal.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;

namespace Elegant.Ui
{
    public abstract class ListBoxPaintManagerBase
        : ControlPaintManagerBase, IListBoxPaintManager
    {
        /// <summary>
        /// Created from ListBoxBackgroundColor on the first request and reused afterwards, so later
        /// changes to that color do not reach this instance.
        /// </summary>
        private Glyph _backgroundGlyph;

        public abstract int BorderSize { get; }

        public abstract Color ListBoxBackgroundColor { get; }

        public abstract Color ItemSelectedBackgroundColor { get; }

        public abstract Color ItemHoveredBackgroundColor { get; }

        public abstract Color ItemNormalTextColor { get; }

        public abstract Color ItemSelectedTextColor { get; }

        public abstract Color ItemHoveredTextColor { get; }

        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            return SystemColors.Control;
        }

        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            if (_backgroundGlyph == null)
            {
                _backgroundGlyph = new Glyph(ListBoxBackgroundColor, "");
            }

            return _backgroundGlyph;
        }

        public Size GetBorderSize(ListBox listBox)
        {
            int borderSize = BorderSize;
            return new Size(borderSize, borderSize);
        }

        /// <summary>
        /// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the frame
        /// inside rect. The line is one pixel wide whatever BorderSize reports.
        /// </summary>
        public void PaintBorder(ListBox listBox, Graphics g, Rectangle rect)
        {
            Rectangle borderRect = rect;
            borderRect.Size = new Size(borderRect.Width - 1, borderRect.Height - 1);
            g.DrawRectangle(SystemPens.ControlDark, borderRect);
        }

        protected virtual bool DrawNormalItemsBackground
        {
            get { return false; }
        }

        public virtual Color ItemNormalBackgroundColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Normal items stay unpainted unless DrawNormalItemsBackground is true, while selected and
        /// hovered items always get a fill. When an item is both selected and hovered, the selected
        /// color is used.
        /// </summary>
        public void PaintItemBackground(ListBox listBox, ListBoxItemControl itemControl, object item, int itemIndex,
            bool isSelected, bool isHovered, Graphics g, Rectangle rect)
        {
            if (!isSelected && !isHovered && !DrawNormalItemsBackground)
            {
                return;
            }

            Color backColor = ItemNormalBackgroundColor;
            if (isSelected)
            {
                backColor = ItemSelectedBackgroundColor;
            }
            else if (isHovered)
            {
                backColor = ItemHoveredBackgroundColor;
            }

            using (SolidBrush br = new SolidBrush(backColor))
            {
                g.FillRectangle(br, rect);
            }
        }

        /// <summary>
        /// Draws a single line in the list box's native font; the text drawn comes from
        /// listBox.GetItemText(itemIndex).
        /// </summary>
        public void PaintItemForeground(ListBox listBox, ListBoxItemControl itemControl, object item, int itemIndex,
            string text, bool isSelected, bool isHovered, Graphics g, Rectangle rect, Rectangle textRectangle)
        {
            Color textColor = ItemNormalTextColor;
            if (isSelected)
            {
                textColor = ItemSelectedTextColor;
            }
            else if (isHovered)
            {
                textColor = ItemHoveredTextColor;
            }

            GdiUtilities.DrawText(itemControl, g, textRectangle, listBox.NativeFont.FontHandle, textColor,
                GdiUtilities.DrawTextFormatFlags.DT_SINGLELINE, listBox.GetItemText(itemIndex));
        }

        /// <summary>
        /// The focus rectangle spans the full item rect, not only textRectangle.
        /// </summary>
        public void PaintItemFocusRectangle(ListBox listBox, object item, int itemIndex, bool isSelected,
            bool isHovered, Graphics g, Rectangle rect, Rectangle textRectangle)
        {
            ControlPaint.DrawFocusRectangle(g, rect);
        }
    }
}
