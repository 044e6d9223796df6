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
            Bitmap arrowImage = dropDown.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;

            Glyph g;

            if (!_glyphs.TryGetValue(arrowImage, out g))
            {
                g = new TextureGlyph(arrowImage)
                {
                    GlyphAlignment = DockStyle.Fill                    
                };
                _glyphs[arrowImage] = g;
            }

            return g;
        }

        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            DropDown dropDown = (DropDown)control;

            Bitmap arrowImage;

            switch ((DropDownState)dropDown.State)
            {
                case DropDownState.AnimatingNormalToHover:
                case DropDownState.Hovered:
                    arrowImage = Resources.ButtonHovered;
                    break;

                case DropDownState.Pressed:
                case DropDownState.PressedOutside:
                    arrowImage = Resources.ButtonPressing;
                    break;

                case DropDownState.Disabled:
                    arrowImage = dropDown.FlatStyle == FlatStyle.Standard ? Resources.ButtonDisabled : null;
                    break;

                default:
                    arrowImage = dropDown.FlatStyle == FlatStyle.Standard ? Resources.ButtonNormal : null;
                    break;
            }

            if (arrowImage == null)
            {
                return Glyph.Empty;
            }

            Glyph arrowGlyph;
            if (!_glyphs.TryGetValue(arrowImage, out arrowGlyph))
            {
                arrowGlyph = new TextureGlyph(
                    arrowImage,
                    new Padding(3, 3, 3, 5));
                _glyphs[arrowImage] = arrowGlyph;
            }

            return arrowGlyph;
        }

        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
