/*
 * Paints a status-bar slider in a flat style. Each part (the previous and next buttons, ticks,
 * track and thumb) maps its state to a bitmap resource, wraps that bitmap in a TextureGlyph, and
 * caches the glyph per bitmap so later paints reuse it. Buttons and the thumb use bicubic
 * interpolation when the control's scale factor is above 1, and that setting is fixed when the
 * glyph is first created. Button and thumb sizes go through ContentScale, while tick sizes are
 * fixed pixel values chosen by orientation and tick style.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public class StatusBarSlider2013PaintManager : SliderPaintManagerBase
    {
        /// <summary>
        /// The cache is keyed by the Bitmap instance (reference equality), so a glyph is reused
        /// only when the same instance comes back. One cache serves the buttons, tick, track and
        /// thumb.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        public override Padding GetPadding(Slider slider)
        {
            return Padding.Empty;
        }

        public override Glyph GetButtonGlyph(SliderButton button)
        {
            Bitmap buttonImage;

            // Disabled is checked first, so a disabled button never shows the hover or pressed
            // look. Pressed and hovered share the hovered image.
            if (button.Direction == PreviousNextDirection.Previous)
                if (!button.Enabled)
                    buttonImage = Properties.Resources.StatusBarSliderPreviousButtonDisabled;
                else if (button.MousePressing)
                    buttonImage = Properties.Resources.StatusBarSliderPreviousButtonHovered;
                else if (button.Hovered)
                    buttonImage = Properties.Resources.StatusBarSliderPreviousButtonHovered;
                else
                    buttonImage = Properties.Resources.StatusBarSliderPreviousButtonNormal;
            else if (!button.Enabled)
                buttonImage = Properties.Resources.StatusBarSliderNextButtonDisabled;
            else if (button.MousePressing)
                buttonImage = Properties.Resources.StatusBarSliderNextButtonHovered;
            else if (button.Hovered)
                buttonImage = Properties.Resources.StatusBarSliderNextButtonHovered;
            else
                buttonImage = Properties.Resources.StatusBarSliderNextButtonNormal;

            Glyph glyph;
            // The scale factor is read only on a cache miss, so a glyph created at one scale keeps
            // its interpolation mode afterwards.
            if (!_glyphs.TryGetValue(buttonImage, out glyph))
            {
                var textureGlyph = new TextureGlyph(buttonImage);
                // Only the width of the scale factor is compared; its height is not checked.
                if (Control.ScaleFactor.Width > 1)
                    textureGlyph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                _glyphs[buttonImage] = textureGlyph;
                glyph = textureGlyph;
            }

            return glyph;
        }

        public override Size GetButtonSize(SliderButton button)
        {
            return ContentScale.ScaleSize(new Size(16, 16));
        }

        public override Glyph GetTickGlyph(Slider slider)
        {
            Bitmap tickImage = Properties.Resources.StatusBarSliderTick;

            Glyph glyph;
            if (!_glyphs.TryGetValue(tickImage, out glyph))
            {
                glyph = new TextureGlyph(tickImage, new Padding(0, 0, 0, 0));
                _glyphs[tickImage] = glyph;
            }

            return glyph;
        }

        public override Size GetTickSize(Slider slider)
        {
            // Ticks are 1 pixel across. On horizontal sliders they are 7 tall for TopLeft and 3
            // tall for BottomRight, Both and Centered, and vertical sliders swap the width and
            // height. Any other style, such as None, gives Size.Empty.
            if (slider.Orientation == Orientation.Horizontal)
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.TopLeft:
                        return new Size(1, 7);

                    case TickStyle.BottomRight:
                    case TickStyle.Both:
                    case TickStyle.Centered:
                        return new Size(1, 3);

                    default:
                        return Size.Empty;
                }
            }
            else
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.TopLeft:
                        return new Size(7, 1);

                    case TickStyle.BottomRight:
                    case TickStyle.Both:
                    case TickStyle.Centered:
                        return new Size(3, 1);

                    default:
                        return Size.Empty;
                }
            }
        }

        public override Glyph GetTrackGlyph(SliderTrack track)
        {
            Bitmap trackImage = Properties.Resources.StatusBarSliderTrack;

            Glyph glyph;
            // The track bitmap shares the cache with the button, tick and thumb bitmaps.
            if (!_glyphs.TryGetValue(trackImage, out glyph))
            {
                glyph = new TextureGlyph(trackImage, new Padding(0, 0, 0, 0));
                _glyphs[trackImage] = glyph;
            }

            return glyph;
        }

        public override Glyph GetThumbGlyph(SliderThumb thumb)
        {
            Bitmap thumbImage;
            Padding outerPadding;

            // Every tick style resolves to the same images and zero padding. Capture keeps the
            // hovered image while the mouse is held, even after the pointer leaves the thumb.
            switch (thumb.Slider.TickStyle)
            {
                case TickStyle.BottomRight:
                    if (!thumb.Enabled)
                        thumbImage = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbImage = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;

                case TickStyle.Centered:
                    if (!thumb.Enabled)
                        thumbImage = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbImage = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;

                default:
                    if (!thumb.Enabled)
                        thumbImage = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbImage = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbImage = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;
            }

            // A disabled thumb gets Glyph.Empty rather than null, and nothing is added to the
            // cache.
            if (thumbImage == null)
                return Glyph.Empty;

            Glyph glyph;
            if (!_glyphs.TryGetValue(thumbImage, out glyph))
            {
                var textureGlyph = new TextureGlyph(thumbImage, outerPadding);
                if (Control.ScaleFactor.Width > 1)
                    textureGlyph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                _glyphs[thumbImage] = textureGlyph;
                glyph = textureGlyph;
            }

            return glyph;
        }

        public override Size GetThumbSize(SliderThumb thumb)
        {
            // The thumb is 4 wide by 11 tall on horizontal sliders, and vertical sliders swap this
            // to 11×4 before scaling.
            var thumbSize = new Size(4, 11);

            if (thumb.Slider.Orientation == Orientation.Vertical)
                thumbSize = new Size(11, 4);

            return ContentScale.ScaleSize(thumbSize);
        }

        public override int GetThumbOffset(SliderThumb thumb)
        {
            // The offset is a fixed 2 whatever the orientation, tick style or scale, because it is
            // not passed through ContentScale.
            return 2;
        }
    }
}
