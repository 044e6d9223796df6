/*
 * Base painting logic for a date-time picker's drop-down and up-down buttons. Button widths come
 * from the system scroll bar width, and arrow sizes are fixed. The Paint methods draw a
 * subclass-supplied background glyph and then center a subclass-supplied arrow image on it. Field
 * text colors fall back to GetTextColor from ControlPaintManagerBase, and the selected field
 * background is a fixed light blue.
 */
using System.Drawing;

using System;
using System.Windows.Forms;

using Elegant.Ui;

namespace Elegant.Ui.CommonFiles
{
    public abstract class DateTimePickerPaintManagerBase : InputControlWithLabelPaintManager, IDateTimePickerPaintManager
    {
        public virtual int GetDropDownButtonWidth(DateTimePicker dateTimePicker)
        {
            // Starts from the system vertical scroll bar width. When the scale factor is above 1
            // on Windows XP or later, the factor is divided out and the result rounded. For
            // example, 34 at 2.0 gives 17, and 25 at 1.5 gives 16.67, which rounds to 17.
            int width = SystemInformation.VerticalScrollBarWidth;

            if ((Control.ScaleFactor.Width > 1.0f) && SystemInfo.IsWindowsXPOrHigher)
            {
                width = (int)Math.Round(width / Control.ScaleFactor.Width);
            }

            return width;
        }

        public virtual Size GetDropDownArrowSize(DropDown dropDown)
        {
            // A 5 by 4 arrow, scaled through ContentScale as an arrow part.
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.Arrow);
        }

        protected abstract Glyph GetDropDownButtonGlyph(DropDown dropDown);

        protected abstract Image GetDropDownArrow(DropDown dropDown);

        public virtual void PaintDropDownButton(DropDown dropDown, PaintEventArgs e)
        {
            // The background glyph fills the whole client area first so the arrow lands on top.
            // Either piece is skipped when its getter returns null.
            Glyph glyph = GetDropDownButtonGlyph(dropDown);
            if (glyph != null)
            {
                glyph.Render(dropDown, e.Graphics, dropDown.ClientRectangle);
            }

            Rectangle rect = dropDown.DisplayRectangle;
            Image image = GetDropDownArrow(dropDown);
            Size arrowSize = GetDropDownArrowSize(dropDown);

            if (image != null)
            {
                // Centers the arrow in the display rectangle with integer division, so an odd
                // remainder puts the extra pixel on the right or bottom. A 16-wide area with a
                // 5-wide arrow starts it 5 pixels in and leaves 6 on the right.
                Rectangle arrowRect = new Rectangle(
                    rect.Left + ((rect.Width - arrowSize.Width) / 2),
                    rect.Top + ((rect.Height - arrowSize.Height) / 2),
                    arrowSize.Width,
                    arrowSize.Height);
                e.Graphics.DrawImage(image, arrowRect);
            }
        }

        public virtual int GetUpDownButtonWidth(DateTimePicker dateTimePicker)
        {
            // Same computation as the drop-down button width, so both button kinds match.
            int width = SystemInformation.VerticalScrollBarWidth;

            if ((Control.ScaleFactor.Width > 1.0f) && SystemInfo.IsWindowsXPOrHigher)
            {
                width = (int)Math.Round(width / Control.ScaleFactor.Width);
            }

            return width;
        }

        public virtual Size GetUpDownButtonArrowSize(DateTimePickerUpDownButton button)
        {
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.Arrow);
        }

        protected abstract Glyph GetUpDownButtonGlyph(DateTimePickerUpDownButton button);

        protected abstract Image GetUpDownButtonArrow(DateTimePickerUpDownButton button);

        public virtual void PaintUpDownButton(DateTimePickerUpDownButton button, PaintEventArgs e)
        {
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
                Rectangle arrowRect = new Rectangle(
                    rect.Left + ((rect.Width - arrowSize.Width) / 2),
                    rect.Top + ((rect.Height - arrowSize.Height) / 2),
                    arrowSize.Width,
                    arrowSize.Height);
                e.Graphics.DrawImage(image, arrowRect);
            }
        }

        /// <summary>
        /// False by default, so the up-down buttons are treated as not overlapping the border.
        /// </summary>
        public virtual bool IsUpDownButtonsIntersectWithBorder(DateTimePicker dateTimePicker)
        {
            return false;
        }

        /// <summary>
        /// Both field text colors reuse the control's general text color unless a subclass
        /// overrides them.
        /// </summary>
        public virtual Color GetFieldTextColor(DateTimePicker dateTimePicker)
        {
            return GetTextColor(dateTimePicker);
        }

        public virtual Color GetSelectedFieldTextColor(DateTimePicker dateTimePicker)
        {
            return GetTextColor(dateTimePicker);
        }

        /// <summary>
        /// Not virtual, so subclasses cannot replace this fixed RGB(136, 195, 255).
        /// </summary>
        public Color GetSelectedFieldBackgroundColor(DateTimePicker dateTimePicker)
        {
            return Color.FromArgb(136, 195, 255);
        }
    }
}
