using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public class StatusBarSlider2013PaintManager : SliderPaintManagerBase
    {
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        public override Padding GetPadding(Slider slider)
        {
            return Padding.Empty;
        }

        public override Glyph GetButtonGlyph(SliderButton button)
        {
            Bitmap buttonGlyph;

            if (button.Direction == PreviousNextDirection.Previous)
                if (!button.Enabled)
                    buttonGlyph = Properties.Resources.StatusBarSliderPreviousButtonDisabled;
                else if (button.MousePressing)
                    buttonGlyph = Properties.Resources.StatusBarSliderPreviousButtonHovered;
                else if (button.Hovered)
                    buttonGlyph = Properties.Resources.StatusBarSliderPreviousButtonHovered;
                else
                    buttonGlyph = Properties.Resources.StatusBarSliderPreviousButtonNormal;
            else if (!button.Enabled)
                buttonGlyph = Properties.Resources.StatusBarSliderNextButtonDisabled;
            else if (button.MousePressing)
                buttonGlyph = Properties.Resources.StatusBarSliderNextButtonHovered;
            else if (button.Hovered)
                buttonGlyph = Properties.Resources.StatusBarSliderNextButtonHovered;
            else
                buttonGlyph = Properties.Resources.StatusBarSliderNextButtonNormal;

            Glyph glyph;
            if (!_glyphs.TryGetValue(buttonGlyph, out glyph))
            {
                var textureGlyph = new TextureGlyph(buttonGlyph);
                if (Control.ScaleFactor.Width > 1)
                    textureGlyph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                _glyphs[buttonGlyph] = textureGlyph;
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
            Bitmap tickGlyph = Properties.Resources.StatusBarSliderTick;
            var padding = new Padding(0, 0, 0, 0);

            Glyph glyph;
            if (!_glyphs.TryGetValue(tickGlyph, out glyph))
            {
                glyph = new TextureGlyph(tickGlyph, padding);
                _glyphs[tickGlyph] = glyph;
            }

            return glyph;
        }

        public override Size GetTickSize(Slider slider)
        {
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
            Bitmap trackGlyph = Properties.Resources.StatusBarSliderTrack;

            Glyph glyph;
            if (!_glyphs.TryGetValue(trackGlyph, out glyph))
            {
                glyph = new TextureGlyph(trackGlyph, new Padding(0, 0, 0, 0));
                _glyphs[trackGlyph] = glyph;
            }

            return glyph;
        }

        public override Glyph GetThumbGlyph(SliderThumb thumb)
        {
            Bitmap thumbGlyph;
            Padding outerPadding;

            switch (thumb.Slider.TickStyle)
            {
                case TickStyle.BottomRight:
                    if (!thumb.Enabled)
                        thumbGlyph = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;

                case TickStyle.Centered:
                    if (!thumb.Enabled)
                        thumbGlyph = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;

                default:
                    if (!thumb.Enabled)
                        thumbGlyph = null;
                    else if (thumb.MousePressing || thumb.Capture)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else if (thumb.Hovered)
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbHovered;
                    else
                        thumbGlyph = Properties.Resources.StatusBarSliderThumbNormal;

                    outerPadding = new Padding(0, 0, 0, 0);
                    break;
            }

            if (thumbGlyph == null)
                return Glyph.Empty;

            Glyph glyph;
            if (!_glyphs.TryGetValue(thumbGlyph, out glyph))
            {
                var textureGlyph = new TextureGlyph(thumbGlyph, outerPadding);
                if (Control.ScaleFactor.Width > 1)
                    textureGlyph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                _glyphs[thumbGlyph] = textureGlyph;
                glyph = textureGlyph;
            }

            return glyph;
        }

        public override Size GetThumbSize(SliderThumb thumb)
        {
            var thumbSize = new Size(4, 11);

            if (thumb.Slider.Orientation == Orientation.Vertical)
                thumbSize = new Size(11, 4);

            return ContentScale.ScaleSize(thumbSize);
        }

        public override int GetThumbOffset(SliderThumb thumb)
        {
            return 2;
        }
    }
}
