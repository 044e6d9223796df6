/*
 * Gives list boxes a 1-pixel border, a white background and pink item highlights.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    using System.Drawing;

    public class ListBoxPaintManager : ListBoxPaintManagerBase {
        public override int BorderSize {
            get { return 1; }
        }

        public override Color ListBoxBackgroundColor {
            get { return Color.White; }
        }

        /// <summary>
        /// Selected items get a stronger pink than hovered items, so the two states stay distinct.
        /// </summary>
        public override Color ItemSelectedBackgroundColor {
            get { return Color.FromArgb(252, 194, 196); }
        }

        public override Color ItemHoveredBackgroundColor {
            get { return Color.FromArgb(250, 220, 221); }
        }

        /// <summary>
        /// All three text colours read the common paint manager's foreground on each call. They
        /// therefore follow whatever CommonPaintManagerFactory currently supplies.
        /// </summary>
        public override Color ItemSelectedTextColor {
            get { return Control.CommonPaintManagerFactory.CommonPaintManager.ForegroundColor; }
        }

        public override Color ItemHoveredTextColor {
            get { return Control.CommonPaintManagerFactory.CommonPaintManager.ForegroundColor; }
        }

        public override Color ItemNormalTextColor {
            get { return Control.CommonPaintManagerFactory.CommonPaintManager.ForegroundColor; }
        }
    }
}
