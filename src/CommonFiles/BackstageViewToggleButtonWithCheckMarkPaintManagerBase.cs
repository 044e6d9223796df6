/*
 * Backstage-view toggle buttons with a check mark supply no background glyph, and their text is
 * dark gray while the control is enabled and light gray when it is disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public abstract class BackstageViewToggleButtonWithCheckMarkPaintManagerBase : ToggleButtonWithCheckMarkPaintManagerBase
    {
        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            return null;
        }

        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            if (control.Enabled)
                return Color.FromArgb(38, 38, 38);
            else
                return Color.FromArgb(177, 177, 177);
        }
    }
}
