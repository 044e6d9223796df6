using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Base for control paint managers. It holds a small cache of modified fonts that derived
    /// classes fill through ModifyTextFontCore.
    /// </summary>
    public abstract class ControlPaintManagerBase : IControlPaintManager
    {
        private const int FontCacheSize = 10;
        /// <summary>
        /// Records insertion order for eviction. It must always hold exactly the keys of
        /// _fontCache.
        /// </summary>
        private readonly List<Font> _fontCacheKeys = new List<Font>(FontCacheSize);
        private readonly Dictionary<Font, NativeFont> _fontCache = new Dictionary<Font, NativeFont>(FontCacheSize);

        public virtual void Dispose()
        {
            // Both collections are cleared together so the order list never names a font missing
            // from the dictionary.
            _fontCache.Clear();
            _fontCacheKeys.Clear();
        }


        /// <summary>
        /// Returns a value indicating if this paint manager supports a transparent background color.
        /// </summary>
        public virtual bool SupportsTransparentBackColor
        {
            get { return false; }
        }

        /// <summary>
        /// Paints the background of the control.
        /// </summary>
        /// <param name="control">The <see cref="Elegant.Ui.Control"/> control.</param>
        /// <param name="bounds">The control bounds.</param>
        /// <param name="e">An object that contains the event data.</param>
        public virtual void PaintBackground(System.Windows.Forms.Control control, Rectangle bounds, PaintEventArgs e)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            Glyph backgroundGlyph = GetBackgroundGlyph(control);
            // A null glyph means the control paints no background here.
            if (backgroundGlyph != null)
            {
                backgroundGlyph.Render(control, e.Graphics, bounds);
            }
        }

        /// <summary>
        /// Gets the padding of the control.
        /// </summary>
        /// <param name="control">The <see cref="Elegant.Ui.Control"/> control.</param>
        public virtual Padding GetPadding(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            return Padding.Empty;
        }

        /// <summary>
        /// Gets the color of the text of the specified control.
        /// </summary>
        /// <param name="control">The <see cref="Elegant.Ui.Control"/> control.</param>
        public abstract Color GetTextColor(System.Windows.Forms.Control control);

        /// <summary>
        /// Gets the glyph representing the background of the specified control.
        /// </summary>
        /// <param name="control">The <see cref="Elegant.Ui.Control" /> control.</param>
        public abstract Glyph GetBackgroundGlyph(System.Windows.Forms.Control control);

        public bool ModifyTextFont(System.Windows.Forms.Control control, Font originalFont, out NativeFont modifiedFont)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (originalFont == null)
                throw new ArgumentNullException("originalFont");

            // A hit returns without calling ModifyTextFontCore. The key is only the font, so a
            // result made for one control is reused for every control.
            if (_fontCache.TryGetValue(originalFont, out modifiedFont))
                return true;

            modifiedFont = ModifyTextFontCore(control, originalFont);
            // A null result is not cached, so ModifyTextFontCore runs again on every call for that
            // font.
            if (modifiedFont == null)
                return false;

            // First in, first out at 10 entries: the 11th distinct font evicts the first one
            // added. Hits do not reorder entries.
            if (_fontCacheKeys.Count == FontCacheSize)
            {
                _fontCache.Remove(_fontCacheKeys[0]);
                _fontCacheKeys.RemoveAt(0);
            }

            _fontCache[originalFont] = modifiedFont;
            _fontCacheKeys.Add(originalFont);

            return true;
        }

        protected virtual NativeFont ModifyTextFontCore(System.Windows.Forms.Control control, Font font)
        {
            // By default no font is modified and ModifyTextFont returns false.
            return null;
        }
    }
}
