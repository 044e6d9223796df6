/*
 * Chooses the background colour, text colour, border texture and spacing for a text box from its
 * current state. Every state-based method casts the control's State to TextBoxState and falls back
 * to the normal look for unlisted states. Border glyphs are built lazily and kept in a
 * per-instance cache keyed by bitmap.
 */
namespace Elegant.Ui.Common {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Elegant.Ui.CommonFiles;

    public class BackstageViewTextBox2013PaintManager : TextBoxPaintManagerBase {
        /// <summary>
        /// Interactive states and the default get white. Only Disabled and ReadOnly get the
        /// near-white 250 grey.
        /// </summary>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control) {
            switch ((TextBoxState) control.State) {
                case TextBoxState.Hovered:
                case TextBoxState.Focused:
                case TextBoxState.Selected:
                case TextBoxState.ReadOnlyHovered:
                case TextBoxState.ReadOnlyFocused:
                case TextBoxState.ReadOnlySelected:
                    return Color.White;
                case TextBoxState.Disabled:
                case TextBoxState.ReadOnly:
                    return Color.FromArgb(250, 250, 250);
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// The cast requires an Elegant.Ui.Control. Disabled text is lightest, any read-only
        /// variant is mid grey, and the rest get dark grey 59.
        /// </summary>
        public override Color GetTextColor(Control control) {
            switch ((TextBoxState) ((Elegant.Ui.Control) control).State) {
                case TextBoxState.Disabled:
                    return Color.FromArgb(160, 160, 160);
                case TextBoxState.ReadOnly:
                case TextBoxState.ReadOnlyHovered:
                case TextBoxState.ReadOnlyFocused:
                case TextBoxState.ReadOnlySelected:
                    return Color.FromArgb(141, 141, 141);
                default:
                    return Color.FromArgb(59, 59, 59);
            }
        }

        /// <summary>
        /// Every read-only variant and Disabled share the disabled bitmap. Hovered, Focused and
        /// Selected use the hovered one.
        /// </summary>
        public override Glyph GetBorderGlyph(InputControlWithLabel control) {
            Bitmap key;
            switch ((TextBoxState) control.State) {
                case TextBoxState.Hovered:
                case TextBoxState.Focused:
                case TextBoxState.Selected:
                    key = Properties.Resources.BVTextBoxHoveredBackground;
                    break;
                case TextBoxState.ReadOnly:
                    key = Properties.Resources.BVTextBoxDisabledBackground;
                    break;
                case TextBoxState.ReadOnlyHovered:
                case TextBoxState.ReadOnlyFocused:
                case TextBoxState.ReadOnlySelected:
                    key = Properties.Resources.BVTextBoxDisabledBackground;
                    break;
                case TextBoxState.Disabled:
                    key = Properties.Resources.BVTextBoxDisabledBackground;
                    break;
                default:
                    key = Properties.Resources.BVTextBoxNormalBackground;
                    break;
            }
            Glyph result;
            // Bitmap keys compare by reference, so a cached glyph is reused only when the resource
            // property returns the same Bitmap object.
            if (!_glyphs.TryGetValue(key, out result)) {
                // The 3-pixel texture margin matches the thickness reported by GetBorderThickness.
                result = new TextureGlyph(key, new Padding(3));
                _glyphs[key] = result;
            }
            return result;
        }

        public override Padding GetBorderThickness(InputControlWithLabel control) {
            return new Padding(3);
        }

        /// <summary>
        /// Adds one pixel above and below the editor area, with none at the sides.
        /// </summary>
        public override Padding GetEditorAreaSpace(InputControlWithLabel control) {
            return new Padding(0, 1, 0, 1);
        }

        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
