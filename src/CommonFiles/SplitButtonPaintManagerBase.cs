/*
 * Painting for split buttons, which are made of a main child button and a drop-down child.
 * Subclasses supply the background glyphs and the arrow image. This base renders each glyph when
 * one is returned, centers the arrow in the drop-down's display rectangle, and works out the
 * drop-down width from the arrow size plus the horizontal padding. In design mode, a flat-style
 * button also gets an outline after the base background is painted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public abstract class SplitButtonPaintManagerBase : ControlPaintManagerBase, ISplitButtonPaintManager
    {
        protected abstract Glyph GetButtonBackgroundGlyph(SplitButtonChildButton button);
        protected abstract Glyph GetDropDownBackgroundGlyph(SplitButtonChildDropDown dropDown);
        protected abstract Image GetDropDownArrow(SplitButtonChildDropDown dropDown);

        public int GetImageToTextSpace(SplitButton splitButton)
        {
            return 3;
        }

        public override void PaintBackground(System.Windows.Forms.Control control, Rectangle bounds, PaintEventArgs e)
        {
            base.PaintBackground(control, bounds, e);

            // This runs only at design time, and the cast assumes the control passed here is a
            // SplitButton.
            if (Control.IsInDesignMode)
                DrawDesignerOutline((SplitButton)control, bounds, e);
        }

        protected virtual void DrawDesignerOutline(SplitButton splitButton, Rectangle bounds, PaintEventArgs e)
        {
            if (splitButton.FlatStyle == FlatStyle.Flat)
                GraphicsUtilities.DrawOutline(splitButton, e.Graphics);
        }

        public virtual void PaintButtonBackground(SplitButtonChildButton button, Rectangle bounds, PaintEventArgs e)
        {
            Glyph backgroundGlyph = GetButtonBackgroundGlyph(button);
            // A subclass may return null for a state that has no background, and nothing is drawn
            // then.
            if (backgroundGlyph != null)
                backgroundGlyph.Render(button, e.Graphics, bounds);
        }

        public virtual void PaintDropDownBackground(SplitButtonChildDropDown dropDown, Rectangle bounds, PaintEventArgs e)
        {
            Glyph backgroundGlyph = GetDropDownBackgroundGlyph(dropDown);
            if (backgroundGlyph != null)
                backgroundGlyph.Render(dropDown, e.Graphics, bounds);

            Rectangle displayRectangle = dropDown.DisplayRectangle;

            Image arrow = GetDropDownArrow(dropDown);
            // The size is fetched even when no arrow image is returned. GetDropDownWidth uses the
            // same size.
            Size arrowSize = GetDropDownArrowSize(dropDown);
            if (arrow != null)
            {
                // Centering uses integer division: a 20×22 display area with a 5×4 arrow places
                // the arrow at an offset of (7, 9) from the top-left.
                var rect = new Rectangle(displayRectangle.Left + ((displayRectangle.Width - arrowSize.Width) / 2), displayRectangle.Top + ((displayRectangle.Height - arrowSize.Height) / 2), arrowSize.Width, arrowSize.Height);
                e.Graphics.DrawImage(arrow, rect);
            }
        }

        public virtual int GetDropDownWidth(SplitButton splitButton)
        {
            // With the default padding, the width is the scaled arrow width plus 8 (4 left and 4
            // right), so an arrow scaled to 5 pixels gives 13.
            return GetDropDownArrowSize(splitButton.DropDown).Width + GetDropDownPadding(splitButton).Horizontal;
        }

        public virtual Padding GetButtonPadding(SplitButton splitButton)
        {
            return new Padding(3, 3, 2, 3);
        }

        protected virtual Size GetDropDownArrowSize(SplitButtonChildDropDown dropDown)
        {
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.Vertical);
        }

        public virtual Padding GetDropDownPadding(SplitButton splitButton)
        {
            return new Padding(4, 3, 4, 3);
        }

        public virtual Color GetDescriptionTextColor(SplitButton splitButton)
        {
            return splitButton.DropDown.DescriptionTextColor;
        }
    }
}
