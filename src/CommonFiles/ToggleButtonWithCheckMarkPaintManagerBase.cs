/*
 * For toggle buttons with a check mark, the subclass supplies the check-mark bitmap. This base
 * wraps each distinct bitmap once in a fill-aligned TextureGlyph, caches it, and provides a 13×13
 * scaled size and a 4-pixel margin to the content.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public abstract class ToggleButtonWithCheckMarkPaintManagerBase : ButtonBasePaintManager, IToggleButtonWithCheckMarkPaintManager
    {
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        protected abstract Bitmap GetCheckMark(ToggleButtonBase toggleButton);

        public virtual Padding GetCheckMarkToContentMargin(ToggleButtonBase toggleButton)
        {
            return new Padding(4);
        }

        public virtual Size GetCheckMarkSize(ToggleButtonBase toggleButton)
        {
            return Control.ScaleSize(new Size(13, 13));
        }

        public virtual Glyph GetCheckMarkGlyph(ToggleButtonBase toggleButton)
        {
            Bitmap checkMark = GetCheckMark(toggleButton);

            Glyph glyph;
            // Glyphs are cached per Bitmap instance, so a subclass that returns a different bitmap
            // for each state gets one cached glyph for each.
            if (!_glyphs.TryGetValue(checkMark, out glyph))
            {
                glyph = new TextureGlyph(checkMark) { GlyphAlignment = DockStyle.Fill };
                _glyphs[checkMark] = glyph;
            }

            return glyph;
        }
    }
}
