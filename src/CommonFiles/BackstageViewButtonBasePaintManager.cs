using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Implements paint functionality for the backstage view button base.
    /// </summary>
    public abstract class BackstageViewButtonBasePaintManager : ButtonBasePaintManager
    {
        #region TextColor

        /// <summary>
        /// Returns a text color for the specified control.
        /// </summary>
        /// <param name="control">
        /// The target control.
        /// </param>
        /// <returns>
        /// A text color for the specified control.
        /// </returns>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            // Enabled text is near-black (38, 38, 38), and disabled text drops to light grey (177,
            // 177, 177). Derived backstage buttons use these colors unless they override this
            // method.
            if (control.Enabled)
            {
                return Color.FromArgb(38, 38, 38);
            }
            else
            {
                return Color.FromArgb(177, 177, 177);
            }
        }

        #endregion

        #region Padding

        /// <summary>
        /// Returns padding for the specified control.
        /// </summary>
        /// <param name="control">
        /// The parent control.
        /// </param>
        /// <returns>
        /// Padding for the specified control.
        /// </returns>
        public override Padding GetPadding(System.Windows.Forms.Control control)
        {
            // The bottom inset is one pixel larger than the other sides. For example, a 100×30
            // button leaves a 92×21 content area.
            return new Padding(4, 4, 4, 5);
        }

        #endregion
    }
}
