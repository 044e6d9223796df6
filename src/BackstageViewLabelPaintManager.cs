/*
 * Gives labels in the Backstage view a fixed look: dark grey text (59,59,59) when enabled and
 * lighter grey (160,160,160) when disabled, no background glyph, and a 3-pixel gap between image
 * and text.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;

namespace Elegant.Ui
{
    public class BackstageViewLabelPaintManager 
        : ControlPaintManagerBase, ILabelPaintManager
    {
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            if (control.Enabled)
            {
                return Color.FromArgb(59, 59, 59);
            }

            return Color.FromArgb(160, 160, 160);
        }

        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {            
            return Glyph.Empty;
        }

        public int GetImageToTextSpace(Label control)
        {
            return 3;
        }
    }
}
