/*
 * Supplies fixed white background, dark grey foreground and light grey border colours shared by
 * other paint managers.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    using System.Drawing;

    public class CommonPaintManager : ICommonPaintManager {
        /// <summary>
        /// Empty because nothing is held.
        /// </summary>
        public void Dispose() {}

        public Color BackgroundColor {
            get { return Color.FromArgb(255, 255, 255); }
        }

        public Color ForegroundColor {
            get { return Color.FromArgb(59, 59, 59); }
        }

        public Color BorderColor {
            get { return Color.FromArgb(220, 220, 220); }
        }
    }
}
