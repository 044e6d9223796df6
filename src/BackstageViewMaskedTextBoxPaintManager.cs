/*
 * Paints masked text boxes exactly as the Backstage 2013 text box.
 */
using Elegant.Ui.Common;

namespace Elegant.Ui
{
    public class BackstageViewMaskedTextBoxPaintManager
        : BackstageViewTextBox2013PaintManager, IMaskedTextBoxPaintManager
    {
    }
}
