/*
 * Tells the backstage view how to paint a DropDown: a fixed arrow size and text gap, an arrow
 * image picked by whether the control is enabled, and a button background picked by its state and
 * flat style. Both glyph methods build one TextureGlyph per bitmap and keep it in _glyphs for
 * later calls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public class BackstageViewDropDown2013PaintManager 
        : BackstageViewButtonBasePaintManager, IDropDownPaintManager
    {
        public virtual Size GetArrowSize(DropDown dropDown)
        {
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.FixedSize);
        }

        public virtual int GetTextToDropDownArrowSpace(DropDown dropDown)
        {
            return 3;
        }

        public Glyph GetArrowGlyph(DropDown dropDown)
        {
            // Only Enabled decides the arrow image; the drop-down's State is not read here.
            Bitmap arrowImage = dropDown.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;

            Glyph glyph;

            if (!_glyphs.TryGetValue(arrowImage, out glyph))
            {
                glyph = new TextureGlyph(arrowImage)
                {
                    GlyphAlignment = DockStyle.Fill                    
                };
                _glyphs[arrowImage] = glyph;
            }

            return glyph;
        }

        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            DropDown dropDown = (DropDown)control;

            Bitmap buttonImage;

            // State is held as an int on the control and read through DropDownState. The animation
            // toward hover already shows the hovered image.
            switch ((DropDownState)dropDown.State)
            {
                case DropDownState.AnimatingNormalToHover:
                case DropDownState.Hovered:
                    buttonImage = Resources.ButtonHovered;
                    break;

                case DropDownState.Pressed:
                case DropDownState.PressedOutside:
                    buttonImage = Resources.ButtonPressing;
                    break;

                // With a flat style other than Standard, Disabled and the default case give a null
                // image and so Glyph.Empty. The default case covers Normal and any value not
                // listed. Only hover and press then paint a background.
                case DropDownState.Disabled:
                    buttonImage = dropDown.FlatStyle == FlatStyle.Standard ? Resources.ButtonDisabled : null;
                    break;

                default:
                    buttonImage = dropDown.FlatStyle == FlatStyle.Standard ? Resources.ButtonNormal : null;
                    break;
            }

            if (buttonImage == null)
            {
                return Glyph.Empty;
            }

            Glyph backgroundGlyph;
            if (!_glyphs.TryGetValue(buttonImage, out backgroundGlyph))
            {
                backgroundGlyph = new TextureGlyph(
                    buttonImage,
                    new Padding(3, 3, 3, 5));
                _glyphs[buttonImage] = backgroundGlyph;
            }

            return backgroundGlyph;
        }

        /// <summary>
        /// Keyed by bitmap and shared by the arrow and background methods; entries are added but
        /// never removed.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
