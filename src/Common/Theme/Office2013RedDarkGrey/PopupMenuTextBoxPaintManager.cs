using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey
{
    /// <summary>
    /// Implements paint manager for <see cref="PopupMenuTextBox"/>.
    /// </summary>
    public class PopupMenuTextBoxPaintManager : PopupMenuTextBoxPaintManagerBase
    {
        #region Private fields
        
        /// <summary>
        /// Border glyphs cached by color, one instance per color. GetBorderGlyph picks only two
        /// colors, so there are at most two entries.
        /// </summary>
        private readonly Dictionary<Color, Glyph> _glyphs = new Dictionary<Color, Glyph>();
        
        #endregion

        #region EditorAreaBackColor

        /// <summary>
        /// Returns an editor area background color.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuTextBox"/>).
        /// </param>
        /// <returns>
        /// An editor area background color.
        /// </returns>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            TextBoxState state = (TextBoxState) control.State;
            // ReadOnlyFocused is not listed here, so a focused read-only box paints white while an
            // unfocused one paints grey.
            if (state == TextBoxState.ReadOnly || state == TextBoxState.Disabled)
            {
                return Color.FromArgb(250, 250, 250);
            }
            else
            {
                return Color.White;
            }
        }

        #endregion

        #region TextColor

        /// <summary>
        /// Returns a text color.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuTextBox"/>).
        /// </param>
        /// <returns>
        /// A text color.
        /// </returns>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            TextBoxState state = (TextBoxState) ((Control) control).State;
            switch(state)
            {
                // Read-only text stays the same grey whether or not the box has focus. That grey
                // is slightly darker than the disabled grey.
                case TextBoxState.ReadOnly:
                case TextBoxState.ReadOnlyFocused:
                    return Color.FromArgb(141, 141, 141);
                case TextBoxState.Disabled:
                    return Color.FromArgb(160, 160, 160);
                default:
                    return Color.FromArgb(59, 59, 59);
            }
        }

        #endregion

        #region BackgroundGlyph

        /// <summary>
        /// Returns a border glyph for the specified parent <see cref="InputControl"/>'s state.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuTextBox"/>).
        /// </param>
        /// <returns>
        /// A border glyph for the specified parent <see cref="InputControl"/>'s state.
        /// </returns>
        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            Color borderColor;

            TextBoxState state = (TextBoxState) control.State;

            // Only focus accents the border here; hovering leaves it grey. A focused read-only box
            // gets the accent too.
            if (state == TextBoxState.Focused || state == TextBoxState.ReadOnlyFocused)
            {
                borderColor = Color.FromArgb(247, 168, 171);
            }
            else
            {
                borderColor = Color.FromArgb(171, 171, 171);
            }

            Glyph glyph;

            // The first request for a color builds the glyph and stores it. Later requests reuse
            // that instance.
            if (!_glyphs.TryGetValue(borderColor, out glyph))
            {
                glyph = new Glyph(borderColor, string.Empty);
                _glyphs[borderColor] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Gets the padding for layout of a background glyph.
        /// </summary>
        protected override Padding ImageBoxGlyphLayoutPadding
        {
            get
            {
                return new Padding(0, 0, 2, 0);
            }
        }

        #endregion
    }
}
