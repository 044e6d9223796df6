/*
 * Supplies slider glyphs and sizes for this style, choosing separate horizontal and vertical
 * bitmaps for the track, thumb and ticks. Each glyph getter selects a resource bitmap from
 * orientation and the element's state. It then returns a TextureGlyph from one per-instance
 * dictionary keyed by that bitmap, creating the glyph on first use. Button and thumb glyphs also
 * get bicubic filtering when the scale factor is above 1. The size getters give 19 by 19 buttons,
 * 4 by 11 thumbs and 1-pixel-thick ticks. The track-overlap and thumb-offset overrides replace the
 * base class's zeros.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public class Slider2013PaintManager : SliderPaintManagerBase
    {
        /// <summary>
        /// Cache shared by the button, track, thumb and tick getters, keyed by Bitmap reference.
        /// Entries are never removed, and each glyph keeps the margin and interpolation mode of the
        /// call that created it.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        /// <summary>
        /// Picks the bitmap by direction, then by state in priority order. Disabled beats pressed
        /// and hovered, and pressed reuses the hovered bitmap, so only three images per direction
        /// are used.
        /// </summary>
        public override Glyph GetButtonGlyph(SliderButton button)
        {
            Bitmap bitmap;
            // Zero margin for both directions; it is stored with the glyph when the glyph is first
            // created.
            Padding margin = new Padding(0, 0, 0, 0);
            if (button.Direction == PreviousNextDirection.Previous)
            {
                if (!button.Enabled)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderPreviousButtonDisabled;
                }
                else if (button.MousePressing)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderPreviousButtonHovered;
                }
                else if (button.Hovered)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderPreviousButtonHovered;
                }
                else
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderPreviousButtonNormal;
                }
            }
            else
            {
                if (!button.Enabled)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderNextButtonDisabled;
                }
                else if (button.MousePressing)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderNextButtonHovered;
                }
                else if (button.Hovered)
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderNextButtonHovered;
                }
                else
                {
                    bitmap = Elegant.Ui.Properties.Resources.SliderNextButtonNormal;
                }
            }
            Glyph glyph;
            // On a miss the glyph is built and stored; any later call resolving to the same bitmap
            // returns this instance.
            if (!_glyphs.TryGetValue(bitmap, out glyph))
            {
                TextureGlyph textureGlyph = new TextureGlyph(bitmap, margin);
                // Bicubic filtering is chosen only when scaling is above 1 at creation time. A
                // glyph cached at scale 1 keeps its default mode if the scale changes afterwards.
                if (Control.ScaleFactor.Width > 1.0f)
                {
                    textureGlyph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }
                _glyphs[bitmap] = textureGlyph;
                glyph = textureGlyph;
            }
            return glyph;
        }

        /// <summary>
        /// Fixed 19 by 19 before ContentScale scaling; direction and state do not change it.
        /// </summary>
        public override Size GetButtonSize(SliderButton button)
        {
            return ContentScale.ScaleSize(new Size(19, 19));
        }

        /// <summary>
        /// Gets the glyph representing the track of the specified slider.
        /// </summary>
        /// <param name="track">The <see cref="Elegant.Ui.SliderTrack" /> track.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public override Glyph GetTrackGlyph(SliderTrack track)
        {
            Bitmap bitmap;
            // The track bitmap follows orientation, so horizontal and vertical sliders get
            // separate cache entries.
            if (track.Slider.Orientation == Orientation.Horizontal)
            {
                bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalTrack;
            }
            else
            {
                bitmap = Elegant.Ui.Properties.Resources.SliderVerticalTrack;
            }

            Glyph glyph;
            if (!_glyphs.TryGetValue(bitmap, out glyph))
            {
                // Both constructor calls pass zero padding, so this second orientation check does
                // not change the resulting glyph.
                if (track.Slider.Orientation == Orientation.Horizontal)
                {
                    glyph = new TextureGlyph(bitmap, new Padding(0, 0, 0, 0));
                }
                else
                {
                    glyph = new TextureGlyph(bitmap, new Padding(0, 0, 0, 0));
                }
                _glyphs[bitmap] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Gets the glyph representing the thumb of the specified slider.
        /// </summary>
        /// <param name="thumb">The <see cref="Elegant.Ui.SliderThumb" /> thumb.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public override Glyph GetThumbGlyph(SliderThumb thumb)
        {
            Bitmap bitmap;
            Padding margin;
            // Orientation picks the horizontal or vertical thumb bitmaps. Within each, every
            // TickStyle branch makes the same choice with zero margin, so tick style has no effect
            // on the thumb's look.
            if (thumb.Slider.Orientation == Orientation.Horizontal)
            {
                switch (thumb.Slider.TickStyle)
                {
                    case TickStyle.TopLeft:
                        // A disabled thumb leaves the bitmap null, which leads to Glyph.Empty
                        // below.
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            // Mouse capture counts as pressed, so the thumb keeps its hovered
                            // image while it holds the capture, even after the pointer leaves it.
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                    case TickStyle.BottomRight:
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                    default:
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                }
            }
            else
            {
                switch (thumb.Slider.TickStyle)
                {
                    case TickStyle.TopLeft:
                        // The vertical branches mirror the horizontal ones, using the vertical
                        // thumb bitmaps.
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                    case TickStyle.BottomRight:
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                    default:
                        if (!thumb.Enabled)
                        {
                            bitmap = null;
                        }
                        else if (thumb.MousePressing || thumb.Capture)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else if (thumb.Hovered)
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbHovered;
                        }
                        else
                        {
                            bitmap = Elegant.Ui.Properties.Resources.SliderVerticalThumbNormal;
                        }
                        margin = new Padding(0, 0, 0, 0);
                        break;
                }
            }
            // Returning here keeps a null key out of the dictionary, where TryGetValue would throw
            // ArgumentNullException.
            if (bitmap == null)
            {
                return Glyph.Empty;
            }

            Glyph glyph;
            if (!_glyphs.TryGetValue(bitmap, out glyph))
            {
                // The margin from the selected branch is stored with the glyph, and the
                // interpolation mode is fixed now as well.
                TextureGlyph textureGlyph = new TextureGlyph(bitmap, margin);
                if (Control.ScaleFactor.Width > 1.0f)
                {
                    textureGlyph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }
                _glyphs[bitmap] = textureGlyph;
                glyph = textureGlyph;
            }
            return glyph;
        }

        /// <summary>
        /// Gets the optimal size of the thumb of the specified slider.
        /// </summary>
        /// <param name="thumb">The <see cref="Elegant.Ui.SliderThumb"/> thumb.</param>
        /// <returns>
        /// The size of the thumb.
        /// </returns>
        public override Size GetThumbSize(SliderThumb thumb)
        {
            // A 4 by 11 thumb for a horizontal slider, swapped to 11 by 4 for a vertical one, then
            // scaled through ContentScale.
            Size size = new Size(4, 11);
            if (thumb.Slider.Orientation == Orientation.Vertical)
            {
                size = new Size(11, 4);
            }

            return ContentScale.ScaleSize(size);
        }

        /// <summary>
        /// Gets the glyph representing the tick of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider" /> slider.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public override Glyph GetTickGlyph(Slider slider)
        {
            Bitmap bitmap;
            Padding margin;
            // The tick bitmap follows orientation, with zero margin either way. Unlike button and
            // thumb glyphs, no bicubic mode is set here.
            if (slider.Orientation == Orientation.Horizontal)
            {
                bitmap = Elegant.Ui.Properties.Resources.SliderHorizontalTick;
                margin = new Padding(0, 0, 0, 0);
            }
            else
            {
                bitmap = Elegant.Ui.Properties.Resources.SliderVerticalTick;
                margin = new Padding(0, 0, 0, 0);
            }

            Glyph glyph;
            if (!_glyphs.TryGetValue(bitmap, out glyph))
            {
                glyph = new TextureGlyph(bitmap, margin);
                _glyphs[bitmap] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Tick sizes are returned unscaled, while button and thumb sizes are scaled. Ticks on both
        /// sides are 9 long, and a single side or Sunken gives 5, always 1 pixel thick. None and
        /// other styles give Size.Empty. For example, a horizontal slider with TickStyle.TopLeft
        /// gets 1 by 5.
        /// </summary>
        public override Size GetTickSize(Slider slider)
        {
            if (slider.Orientation == Orientation.Horizontal)
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.Both:
                        return new Size(1, 9);
                    case TickStyle.TopLeft:
                    case TickStyle.BottomRight:
                    case TickStyle.Sunken:
                        return new Size(1, 5);
                    default:
                        return Size.Empty;
                }
            }
            else
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.Both:
                        return new Size(9, 1);
                    case TickStyle.TopLeft:
                    case TickStyle.BottomRight:
                    case TickStyle.Sunken:
                        return new Size(5, 1);
                    default:
                        return Size.Empty;
                }
            }
        }

        /// <summary>
        /// Constant overlap of 1 between the track and each button, whatever its direction,
        /// replacing the base class's 0.
        /// </summary>
        public override int GetTrackWithButtonOverlappingSize(SliderButton button)
        {
            return 1;
        }

        /// <summary>
        /// Constant offset of 2 for every thumb, replacing the base class's 0.
        /// </summary>
        public override int GetThumbOffset(SliderThumb thumb)
        {
            return 2;
        }
    }
}
