/*
 * Paints the date-time picker shown in popup menus. It maps DateTimePickerState to an editor
 * background, a text colour and a border colour. The border glyph is built once per colour and
 * cached per instance.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class PopupMenuDateTimePickerPaintManager : PopupMenuDateTimePicker2013PaintManagerBase {
        /// <summary>
        /// Only Disabled differs, using the near-white 250 grey.
        /// </summary>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control) {
            switch ((DateTimePickerState) control.State) {
                case DateTimePickerState.Disabled:
                    return Color.FromArgb(250, 250, 250);
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Disabled text is light grey 160, and all other states are dark grey 59.
        /// </summary>
        public override Color GetTextColor(Control control) {
            switch ((DateTimePickerState) ((Elegant.Ui.Control) control).State) {
                case DateTimePickerState.Disabled:
                    return Color.FromArgb(160, 160, 160);
                default:
                    return Color.FromArgb(59, 59, 59);
            }
        }

        /// <summary>
        /// SelectedFocused joins Focused and Selected on the pink border, and every other state is
        /// grey. Because Color.FromArgb yields equal values on every call, later lookups hit the
        /// cache.
        /// </summary>
        public override Glyph GetBorderGlyph(InputControlWithLabel control) {
            Color key;
            switch ((DateTimePickerState) control.State) {
                case DateTimePickerState.Focused:
                case DateTimePickerState.Selected:
                case DateTimePickerState.SelectedFocused:
                    key = Color.FromArgb(247, 168, 171);
                    break;
                default:
                    key = Color.FromArgb(171, 171, 171);
                    break;
            }
            Glyph result;
            if (!_glyphsByColor.TryGetValue(key, out result)) {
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

        private readonly Dictionary<Color, Glyph> _glyphsByColor = new Dictionary<Color, Glyph>();
    }
}
