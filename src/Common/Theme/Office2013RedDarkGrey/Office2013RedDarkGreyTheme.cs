using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey
{
    /// <summary>
    /// Loads the Office 2013 Red Dark Grey theme into the library.
    /// </summary>
    public static class Office2013RedDarkGreyTheme
    {
        /// <summary>
        /// Hands a new <see cref="CommonPaintManagerFactory"/> to the <see cref="SkinManager"/> and registers the
        /// small check box skin and glyphs that <see cref="CheckedListBoxPaintManager"/> paints with.
        /// </summary>
        public static void Load()
        {
            SkinManager.SetPaintManagerFactory(Product.Ribbon, new CommonPaintManagerFactory());

            // Sets up the 13x13 check area, scaled through Control.ScaleSize, for the
            // "CheckBox.SmallImage" skin.
            SkinManager.RegisterSkin("CheckBox.SmallImage", new CheckBoxSkin { CheckSize = Control.ScaleSize(new Size(13, 13)) });
            // Only six glyphs are registered, so no disabled or pressed check glyphs exist for
            // this skin. The state names must match the ones the painter looks up.
            RegisterCheckGlyph("Normal", Resources.CheckBoxNormal);
            RegisterCheckGlyph("Hovered", Resources.CheckBoxHovered);
            RegisterCheckGlyph("Checked", Resources.CheckBoxCheckedNormal);
            RegisterCheckGlyph("CheckedHovered", Resources.CheckBoxCheckedHovered);
            RegisterCheckGlyph("Indeterminated", Resources.CheckBoxIndeterminated);
            RegisterCheckGlyph("IndeterminatedHovered", Resources.CheckBoxIndeterminatedHovered);
        }

        private static void RegisterCheckGlyph(string state, Bitmap checkMark)
        {
            // Names follow "CheckBox.SmallImage.<state>.Check". Each glyph is unpadded and fills
            // its bounds.
            SkinManager.RegisterGlyph(
                "CheckBox.SmallImage." + state + ".Check",
                new TextureGlyph(checkMark) { GlyphAlignment = DockStyle.Fill });
        }
    }
}
