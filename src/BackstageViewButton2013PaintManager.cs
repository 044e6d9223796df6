namespace Elegant.Ui
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui.CommonFiles;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Office 2013 RED paint manager for <see cref="BackstageViewButton"/> control.
    /// </summary>
    public class BackstageViewButton2013PaintManager : BackstageViewButtonBasePaintManager, IButtonPaintManager
    {
        /// <summary>
        /// Gets the glyph displayed in the background of the control.
        /// </summary>
        /// <param name="control">
        /// The control to get glyph for.
        /// </param>
        /// <returns>
        /// The glyph.
        /// </returns>
        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            // The cast throws InvalidCastException if the control is not a Button, so this manager
            // must only be given buttons.
            var button = (Button)control;

            Bitmap image;
            switch ((ButtonState)button.State)
            {
                case ButtonState.Hovered:
                case ButtonState.FocusedAndHovered:
                    // Only the image depends on FlatStyle in the hovered and pressed states; a
                    // glyph is always produced there.
                    image = button.FlatStyle == FlatStyle.Standard ? Resources.ButtonHovered : Resources.ButtonFlatHovered;
                    break;

                case ButtonState.Pressed:
                case ButtonState.FocusedAndPressed:
                case ButtonState.HoveredAndPressed:
                case ButtonState.FocusedAndHoveredAndPressed:
                    image = button.FlatStyle == FlatStyle.Standard ? Resources.ButtonPressing : Resources.ButtonFlatPressed;
                    break;

                case ButtonState.Disabled:
                    // With a non-Standard FlatStyle, the disabled and resting states have no
                    // image, and the method returns Glyph.Empty.
                    image = button.FlatStyle == FlatStyle.Standard ? Resources.ButtonDisabled : null;
                    break;

                default:
                    image = button.FlatStyle == FlatStyle.Standard ? Resources.ButtonNormal : null;
                    break;
            }

            if (image == null)
                return Glyph.Empty;

            Glyph glyph;
            // Glyphs are looked up by bitmap instance, and each stored glyph keeps the 3,3,3,5
            // padding it was built with.
            if (!_glyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(3, 3, 3, 5));
                _glyphs[image] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Dictionary of this paint manager's glyphs, by the bitmap each is made from.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
