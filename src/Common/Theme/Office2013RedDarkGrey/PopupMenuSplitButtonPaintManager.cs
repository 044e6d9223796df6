using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey
{
    /// <summary>
    /// Implements paint functionality for a <see cref="PopupMenuSplitButton"/>.
    /// </summary>
    public class PopupMenuSplitButtonPaintManager : PopupMenuSplitButtonPaintManagerBase
    {
        #region TextColor

        /// <summary>
        /// Returns a text color.
        /// </summary>
        /// <param name="control">
        /// The parent control (<see cref="PopupMenuSplitButton"/>).
        /// </param>
        /// <returns>
        /// A text color.
        /// </returns>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            // Disabled buttons switch from dark grey (59, 59, 59) to a lighter grey (160, 160,
            // 160), so their text reads as inactive.
            if (control.Enabled)
            {
                return Color.FromArgb(59, 59, 59);
            }
            else
            {
                return Color.FromArgb(160, 160, 160);
            }
        }
        #endregion

        #region BackgroundGlyph

        /// <summary>
        /// Gets the padding for layout of a background glyph.
        /// </summary>
        protected override Padding ImageBoxGlyphLayoutPadding
        {
            get
            {
                // The padding only adds 2 pixels on the right, which keeps the glyph off the right
                // edge. The left, top and bottom sides stay flush.
                return new Padding(0, 0, 2, 0);
            }
        }

        #endregion
    }
}
