/*
 * Paints the up-down buttons of a numeric up-down control. Button width follows the system scroll
 * bar width, and the arrow is a scaled 5 by 4 part. PaintUpDownButton draws the subclass's
 * background glyph across the client area before centering the subclass's arrow image in the
 * display rectangle.
 */
using System.Drawing;

using System;
using System.Windows.Forms;

using Elegant.Ui;

namespace Elegant.Ui.CommonFiles
{
    public abstract class NumericUpDownPaintManagerBase : InputControlWithLabelPaintManager, INumericUpDownPaintManager
    {
        public virtual int GetUpDownButtonWidth(NumericUpDown numericUpDown)
        {
            // When the scale factor exceeds 1 on Windows XP or later, the width is divided by it
            // and rounded; for example, 34 at 2.0 becomes 17.
            int width = SystemInformation.VerticalScrollBarWidth;

            if ((Control.ScaleFactor.Width > 1.0f) && SystemInfo.IsWindowsXPOrHigher)
            {
                width = (int)Math.Round(width / Control.ScaleFactor.Width);
            }

            return width;
        }

        public virtual Size GetUpDownButtonArrowSize(NumericUpDownButton button)
        {
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.Arrow);
        }

        protected abstract Glyph GetUpDownButtonGlyph(NumericUpDownButton button);

        protected abstract Image GetUpDownButtonArrow(NumericUpDownButton button);

        public virtual void PaintUpDownButton(NumericUpDownButton button, PaintEventArgs e)
        {
            // Either the glyph or the arrow is skipped when its abstract getter returns null.
            Glyph glyph = GetUpDownButtonGlyph(button);
            if (glyph != null)
            {
                glyph.Render(button, e.Graphics, button.ClientRectangle);
            }

            Rectangle rect = button.DisplayRectangle;
            Image image = GetUpDownButtonArrow(button);
            Size arrowSize = GetUpDownButtonArrowSize(button);

            if (image != null)
            {
                // Integer-division centering: a 16-wide area with a 5-wide arrow starts the arrow
                // 5 pixels in.
                Rectangle arrowRect = new Rectangle(
                    rect.Left + ((rect.Width - arrowSize.Width) / 2),
                    rect.Top + ((rect.Height - arrowSize.Height) / 2),
                    arrowSize.Width,
                    arrowSize.Height);
                e.Graphics.DrawImage(image, arrowRect);
            }
        }

        public virtual bool IsUpDownButtonsIntersectWithBorder(NumericUpDown numericUpDown)
        {
            return false;
        }
    }
}
