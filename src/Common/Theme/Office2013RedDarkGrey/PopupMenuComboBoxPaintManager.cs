/*
 * Paints the combo box shown in popup menus. It picks the editor background, text colour and
 * border colour from the ComboBoxState, and chooses the drop-down button texture from the parent
 * combo box's state. Border and button glyphs are created once per key and kept in two
 * per-instance caches.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class PopupMenuComboBoxPaintManager : PopupMenuComboBox2013PaintManagerBase {
        /// <summary>
        /// Only Disabled gets the near-white 250 grey. Every other state is white.
        /// </summary>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control) {
            switch ((ComboBoxState) control.State) {
                case ComboBoxState.Disabled:
                    return Color.FromArgb(250, 250, 250);
                default:
                    return Color.White;
            }
        }

        public override Color GetTextColor(Control control) {
            switch ((ComboBoxState) ((Elegant.Ui.Control) control).State) {
                case ComboBoxState.Disabled:
                    return Color.FromArgb(160, 160, 160);
                default:
                    return Color.FromArgb(59, 59, 59);
            }
        }

        /// <summary>
        /// Focused and Selected get a pink border, and every other state, including Hovered, gets
        /// grey. The cache therefore holds at most two glyphs.
        /// </summary>
        public override Glyph GetBorderGlyph(InputControlWithLabel control) {
            Color key;
            switch ((ComboBoxState) control.State) {
                case ComboBoxState.Focused:
                case ComboBoxState.Selected:
                    key = Color.FromArgb(247, 168, 171);
                    break;
                default:
                    key = Color.FromArgb(171, 171, 171);
                    break;
            }
            Glyph result;
            if (!_glyphsByColor.TryGetValue(key, out result)) {
                // The glyph is built from the colour alone, with an empty string.
                result = new Glyph(key, string.Empty);
                _glyphsByColor[key] = result;
            }
            return result;
        }

        /// <summary>
        /// Leaves 2 pixels to the right of the image box glyph.
        /// </summary>
        protected override Padding ImageBoxGlyphLayoutPadding {
            get { return new Padding(0, 0, 2, 0); }
        }

        /// <summary>
        /// The button takes its state from the parent combo box. A drop-down not hosted in an
        /// Elegant.Ui.ComboBox gets Glyph.Empty. Selected shows pressed and Hovered shows hovered.
        /// </summary>
        protected override Glyph GetDropDownButtonGlyph(DropDown dropDown) {
            Elegant.Ui.ComboBox comboBox = dropDown.Parent as Elegant.Ui.ComboBox;
            if (comboBox == null) {
                return Glyph.Empty;
            }
            Bitmap bitmapKey;
            switch ((ComboBoxState) comboBox.State) {
                case ComboBoxState.Selected:
                    bitmapKey = Properties.Resources.ButtonPressing;
                    break;
                case ComboBoxState.Hovered:
                    bitmapKey = Properties.Resources.ButtonHovered;
                    break;
                default:
                    bitmapKey = Properties.Resources.ButtonNormal;
                    break;
            }
            Glyph result;
            if (!_glyphs.TryGetValue(bitmapKey, out result)) {
                // The texture margin is 2 on the left and 3 on the other sides.
                result = new TextureGlyph(bitmapKey, new Padding(2, 3, 3, 3));
                _glyphs[bitmapKey] = result;
            }
            return result;
        }

        private readonly Dictionary<Color, Glyph> _glyphsByColor = new Dictionary<Color, Glyph>();
        /// <summary>
        /// Keyed by Bitmap reference, as with the border cache.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
