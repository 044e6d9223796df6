using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey
{
    /// <summary>
    /// Implements paint manager for <see cref="PopupMenuNumericUpDown"/>.
    /// </summary>
    public class PopupMenuNumericUpDownPaintManager : PopupMenuNumericUpDown2013PaintManagerBase
    {
        /// <summary>
        /// Border glyphs cached by color, so each color gets one Glyph instance that is reused on
        /// every call. GetBorderGlyph picks only two colors, so this holds at most two entries.
        /// </summary>
        private readonly Dictionary<Color, Glyph> _glyphsByColor = new Dictionary<Color, Glyph>();

        #region EditorAreaBackColor

        /// <summary>
        /// Returns an editor area background color.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuNumericUpDown"/>).
        /// </param>
        /// <returns>
        /// An editor area background color.
        /// </returns>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            // Only Disabled gets the grey fill. Every other state, including hovered and focused,
            // paints white.
            NumericUpDownState state = (NumericUpDownState) control.State;
            if (state == NumericUpDownState.Disabled)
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
        /// The parent control (<see cref="PopupMenuNumericUpDown"/>).
        /// </param>
        /// <returns>
        /// A text color.
        /// </returns>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            // Disabled text is a lighter grey than the normal dark text. No other state changes
            // the text color.
            NumericUpDownState state = (NumericUpDownState) ((Control) control).State;
            if (state == NumericUpDownState.Disabled)
            {
                return Color.FromArgb(160, 160, 160);
            }
            else
            {
                return Color.FromArgb(59, 59, 59);
            }
        }

        #endregion

        #region BackgroundGlyph

        /// <summary>
        /// Returns a border glyph for the specified parent <see cref="InputControl"/>'s state.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuNumericUpDown"/>).
        /// </param>
        /// <returns>
        /// A border glyph for the specified parent <see cref="InputControl"/>'s state.
        /// </returns>
        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            Color borderColor;

            NumericUpDownState state = (NumericUpDownState) control.State;

            // The two start-condition states get the same accent border as Hovered and Focused.
            // Every other state, Disabled included, falls through to the neutral grey.
            if (state == NumericUpDownState.Focused || state == NumericUpDownState.Hovered ||
                state == NumericUpDownState.HoveredStartCondition || state == NumericUpDownState.FocusedStartCondition)
            {
                borderColor = Color.FromArgb(247, 168, 171);
            }
            else
            {
                borderColor = Color.FromArgb(171, 171, 171);
            }

            Glyph glyph;

            // The first request for a color builds the glyph and stores it. Later requests return
            // that same instance.
            if (!_glyphsByColor.TryGetValue(borderColor, out glyph))
            {
                glyph = new Glyph(borderColor, string.Empty);
                _glyphsByColor[borderColor] = glyph;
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
                // Two pixels of extra layout space on the right only.
                return new Padding(0, 0, 2, 0);
            }
        }

        #endregion
    }
}
