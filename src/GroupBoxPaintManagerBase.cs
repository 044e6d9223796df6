/*
 * Base painter for group boxes: it fills the client area with a solid color, draws a three-part
 * texture frame whose top edge breaks where the caption sits, and draws the caption with GDI. The
 * caption size from GetTextSize drives the layout. Half its height becomes the top padding where
 * the frame starts, and its width sets the gap in the top edge. Derived classes supply the theme
 * colors and may override the glyphs, the offset and the margin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public abstract class GroupBoxPaintManagerBase 
        : ControlPaintManagerBase, IGroupBoxPaintManager
    {
        /// <summary>
        /// Null glyph here; PaintBackground paints a flat fill instead.
        /// </summary>
        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            return null;
        }

        /// <summary>
        /// Fills the whole client rectangle, not bounds, with the color from GetBackgroundColor.
        /// </summary>
        public override void PaintBackground(System.Windows.Forms.Control control, Rectangle bounds, PaintEventArgs e)
        {
            GroupBox box = (GroupBox)control;

            using (SolidBrush br = new SolidBrush(GetBackgroundColor(box)))
            {
                e.Graphics.FillRectangle(br, box.ClientRectangle);
            }
        }

        /// <summary>
        /// Lays three glyphs side by side from the top padding down. Example: with a client width
        /// of 200 and a caption measuring 50, the left piece covers x 0 to 7, the caption piece x 7
        /// to 61 (50 plus the 2+2 margin) and the right piece x 61 to 200. A new TextureGlyph is
        /// created for each piece on every call.
        /// </summary>
        public virtual void PaintBorder(GroupBox groupBox, Graphics g)
        {
            TextureGlyph leftBorderGlyph = GetLeftBorderGlyph();
            TextureGlyph rightBorderGlyph = GetRightBorderGlyph();
            TextureGlyph textPlaceBorderGlyph = GetTextPlaceBorderGlyph();
            Size textSize = GetTextSize(groupBox);

            Rectangle rect = groupBox.ClientRectangle;
            rect.Y = GetPadding(groupBox).Top;
            rect.Height -= GetPadding(groupBox).Top;

            Rectangle leftBorderGlyphRenderBounds = rect;
            leftBorderGlyphRenderBounds.Width = GetTextLeftOffset();
            leftBorderGlyph.Render(groupBox, g, leftBorderGlyphRenderBounds);
            Rectangle textPlaceBorderGlyphRenderBounds = rect;
            textPlaceBorderGlyphRenderBounds.X += leftBorderGlyphRenderBounds.Width;
            textPlaceBorderGlyphRenderBounds.Width = textSize.Width;
            textPlaceBorderGlyph.Render(groupBox, g, textPlaceBorderGlyphRenderBounds);
            Rectangle rightBorderGlyphRenderBounds = rect;
            rightBorderGlyphRenderBounds.X += textPlaceBorderGlyphRenderBounds.Right;
            rightBorderGlyphRenderBounds.Width -= textPlaceBorderGlyphRenderBounds.Right;            
            rightBorderGlyph.Render(groupBox, g, rightBorderGlyphRenderBounds);
        }

        public virtual void PaintText(GroupBox groupBox, Graphics g)
        {
            // ToHfont creates a GDI font handle; DeleteObject releases it after drawing, otherwise
            // each paint would leak a handle.
            IntPtr fontHandle = groupBox.Font.ToHfont();
            Rectangle textRectangle = GetTextRectangle(groupBox);
                        
            GdiUtilities.DrawText(groupBox, g, textRectangle, fontHandle, GetTextColor(groupBox), 
                GdiUtilities.DrawTextFormatFlags.DT_LEFT | GdiUtilities.DrawTextFormatFlags.DT_WORDBREAK, groupBox.Text);

            WinApi.DeleteObject(fontHandle);
        }

        /// <summary>
        /// The caption rectangle sits at Y 0 and starts at the left offset plus the left margin (7
        /// + 2 = 9); its size is the measured size, margins included.
        /// </summary>
        protected Rectangle GetTextRectangle(GroupBox groupBox)
        {
            Rectangle rect = Rectangle.Empty;
            rect.Size = GetTextSize(groupBox);
            rect.X = GetTextLeftOffset() + GetTextMargin().Left;
            return rect;
        }

        /// <summary>
        /// Top padding is half the caption height (a 15-pixel caption gives 7), so the frame line
        /// runs through the middle of the caption.
        /// </summary>
        public override Padding GetPadding(System.Windows.Forms.Control control)
        {
            Size textSize = GetTextSize((GroupBox)control);
            return new Padding(0, textSize.Height / 2, 0, 0);
        }

        /// <summary>
        /// Measures word-wrapped text within the client width minus the left offset. An empty
        /// caption measures 0 wide and is returned without margins, so the gap vanishes and the top
        /// edge is unbroken.
        /// </summary>
        protected virtual Size GetTextSize(GroupBox groupBox)
        {
            Rectangle rect = groupBox.ClientRectangle;
            Padding textMargin = GetTextMargin();

            int textLeftOffset = GetTextLeftOffset();
            rect.X += textLeftOffset;
            rect.Width -= textLeftOffset;

            Size result = GdiUtilities.MeasureText(rect, groupBox.Font, GdiUtilities.DrawTextFormatFlags.DT_LEFT | GdiUtilities.DrawTextFormatFlags.DT_WORDBREAK, groupBox.Text);
            if (result.Width == 0)
            {
                return result;
            }
            result.Width += textMargin.Horizontal;
            return result;
        }

        /// <summary>
        /// When UseVisualThemeForForeground is off, the control's own ForeColor is used instead of
        /// the theme color.
        /// </summary>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            GroupBox groupBox = (GroupBox)control;

            if (!groupBox.UseVisualThemeForForeground)
            {
                return groupBox.ForeColor;
            }

            return GetThemeTextColor(groupBox);
        }

        protected virtual TextureGlyph GetLeftBorderGlyph()
        {
            return new TextureGlyph(
                Resources.GroupBoxBorderLeft, 
                new Padding(2, 2, 0, 3));
        }

        protected virtual TextureGlyph GetRightBorderGlyph()
        {
            return new TextureGlyph(
                Resources.GroupBoxBorderRight, 
                new Padding(0, 2, 2, 3));
        }

        protected virtual TextureGlyph GetTextPlaceBorderGlyph()
        {
            return new TextureGlyph(
                Resources.GroupBoxBorderCenter, 
                new Padding(0, 0, 0, 2));
        }

        public virtual Color GetBackgroundColor(GroupBox groupBox)
        {
            if (!groupBox.UseVisualThemeForBackground)
            {
                return groupBox.BackColor;
            }

            return GetThemeBackgroundColor(groupBox);
        }

        protected virtual int GetTextLeftOffset()
        {
            return 7;
        }

        protected virtual Padding GetTextMargin()
        {
            return new Padding(2, 0, 2, 0);
        }

        protected abstract Color GetThemeBackgroundColor(GroupBox groupBox);
        protected abstract Color GetThemeTextColor(GroupBox groupBox);
    }
}
