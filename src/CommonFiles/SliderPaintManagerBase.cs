using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Base slider paint manager. Subclasses supply the glyphs, and this class positions and
    /// renders them with default sizes.
    /// </summary>
    public abstract class SliderPaintManagerBase : ISliderPaintManager
    {
        #region ISliderPaintManager Implementation

        /// <summary>
        /// Gets the glyph representing the specified button.
        /// </summary>
        /// <param name="button">The <see cref="Elegant.Ui.SliderButton"/> button.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public abstract Glyph GetButtonGlyph(SliderButton button);

        /// <summary>
        /// Gets the optimal size of the specified button.
        /// </summary>
        /// <param name="button">The <see cref="Elegant.Ui.SliderButton"/> button.</param>
        /// <returns>
        /// The size of the button.
        /// </returns>
        public abstract Size GetButtonSize(SliderButton button);

        /// <summary>
        /// Gets the glyph representing the track.
        /// </summary>
        /// <param name="track">The <see cref="Elegant.Ui.SliderTrack"/> track.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public abstract Glyph GetTrackGlyph(SliderTrack track);

        /// <summary>
        /// Gets the glyph representing the thumb.
        /// </summary>
        /// <param name="thumb">The <see cref="Elegant.Ui.SliderThumb"/> thumb.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public abstract Glyph GetThumbGlyph(SliderThumb thumb);

        /// <summary>
        /// Gets the glyph representing the tick of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider"/> slider.</param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public abstract Glyph GetTickGlyph(Slider slider);

        public void Dispose()
        {
        }

        /// <summary>
        /// Gets the padding of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider"/> slider.</param>
        /// <returns>
        /// The padding.
        /// </returns>
        public virtual Padding GetPadding(Slider slider)
        {
            // One pixel on each side. PaintBackground also uses it to expand the focus rectangle.
            return new Padding(1);
        }

        /// <summary>
        /// Paints the background of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider"/> slider.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void PaintBackground(Slider slider, PaintEventArgs e)
        {
            // The focus rectangle is drawn only when the slider is focused and focus cues are
            // allowed. It surrounds DisplayRectangle expanded by GetPadding.
            if ((slider.Focused) && (slider.FocusCuesAllowed))
            {
                Rectangle bounds = slider.DisplayRectangle;
                bounds = LayoutUtils.InflateRectangle(bounds, this.GetPadding(slider));
                ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
            }
        }

        /// <summary>
        /// Paints the specified button.
        /// </summary>
        /// <param name="button">The <see cref="Elegant.Ui.SliderButton"/> button.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void PaintButton(SliderButton button, PaintEventArgs e)
        {
            Glyph glyph = this.GetButtonGlyph(button);
            // A null glyph skips painting the button.
            if (glyph != null)
            {
                glyph.Render(button, e.Graphics, button.ClientRectangle);
            }
        }

        /// <summary>
        /// Gets the thickness of the specified track.
        /// </summary>
        /// <param name="track">The <see cref="Elegant.Ui.SliderTrack" /> element.</param>
        protected virtual int GetTrackThickness(SliderTrack track)
        {
            // The track band is 1 pixel thick unless a subclass overrides this.
            return 1;
        }

        /// <summary>
        /// Paints the specified track.
        /// </summary>
        /// <param name="track">The <see cref="Elegant.Ui.SliderTrack"/> track.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void PaintTrack(SliderTrack track, PaintEventArgs e)
        {
            Glyph glyph = this.GetTrackGlyph(track);
            if (glyph != null)
            {
                Rectangle bounds = track.ClientRectangle;
                int thickness = GetTrackThickness(track);
                // Centers a band of the given thickness across the track; an odd remainder goes
                // below or to the right. For example, height 19 and thickness 1 give Y = 9. A
                // thickness larger than the track gives a negative offset.
                if (track.Slider.Orientation == Orientation.Horizontal)
                {
                    bounds.Y = (bounds.Height - thickness) / 2;
                    bounds.Height = thickness;
                }
                else
                {
                    bounds.X = (bounds.Width - thickness) / 2;
                    bounds.Width = thickness;
                }

                glyph.Render(track, e.Graphics, bounds);
            }
        }

        /// <summary>
        /// Paints the specified thumb.
        /// </summary>
        /// <param name="thumb">The <see cref="Elegant.Ui.SliderThumb"/> thumb.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void PaintThumb(SliderThumb thumb, PaintEventArgs e)
        {
            Glyph glyph = this.GetThumbGlyph(thumb);
            if (glyph != null)
            {
                glyph.Render(thumb, e.Graphics, thumb.ClientRectangle);
            }
        }

        /// <summary>
        /// Gets the optimal size of the specified thumb.
        /// </summary>
        /// <param name="thumb">The <see cref="Elegant.Ui.SliderThumb"/> thumb.</param>
        /// <returns>
        /// The size of the thumb.
        /// </returns>
        public virtual Size GetThumbSize(SliderThumb thumb)
        {
            // A default 10×14 thumb, swapped for vertical sliders and then scaled.
            Size size = new Size(10, 14);
            if (thumb.Slider.Orientation == Orientation.Vertical)
            {
                size = new Size(14, 10);
            }

            return ContentScale.ScaleSize(size);
        }

        /// <summary>
        /// Draws the tick of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider"/> thumb.</param>
        /// <param name="bounds">The bounds of the tick.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void DrawTick(Slider slider, Rectangle bounds, PaintEventArgs e)
        {
            Glyph glyph = this.GetTickGlyph(slider);
            // The caller decides the tick bounds; nothing is drawn for a null glyph.
            if (glyph != null)
            {
                glyph.Render(slider, e.Graphics, bounds);
            }
        }

        /// <summary>
        /// Gets the optimal size of the tick of the specified slider.
        /// </summary>
        /// <param name="slider">The <see cref="Elegant.Ui.Slider" /> slider.</param>
        /// <returns>
        /// The size of the tick.
        /// </returns>
        public virtual System.Drawing.Size GetTickSize(Slider slider)
        {
            // Default unscaled sizes are 2 pixels along the track. Both sides gives 9 and one side
            // gives 5. Any other style yields Size.Empty.
            if (slider.Orientation == Orientation.Horizontal)
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.Both:
                        return new Size(2, 9);
                    case TickStyle.TopLeft:
                    case TickStyle.BottomRight:
                    case TickStyle.Sunken:
                        return new Size(2, 5);
                    default:
                        return Size.Empty;
                }
            }
            else
            {
                switch (slider.TickStyle)
                {
                    case TickStyle.Both:
                        return new Size(9, 2);
                    case TickStyle.TopLeft:
                    case TickStyle.BottomRight:
                    case TickStyle.Sunken:
                        return new Size(5, 2);
                    default:
                        return Size.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the track with button overlapping size.
        /// </summary>
        /// <param name="button">The <see cref="Elegant.Ui.SliderButton" /> button.</param>
        /// <returns>
        /// The overlapping size.
        /// </returns>
        public virtual int GetTrackWithButtonOverlappingSize(SliderButton button)
        {
            // 0 means the track and the buttons do not overlap by default.
            return 0;
        }

        /// <summary>
        /// Gets the thumb offset.
        /// </summary>
        /// <value>The thumb offset.</value>
        public virtual int GetThumbOffset(SliderThumb thumb)
        {
            // The thumb is not moved by default.
            return 0;
        }
        #endregion
    }
}
