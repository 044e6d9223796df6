/*
 * Base for text-box paint managers that adds no members of its own beyond the inherited
 * labeled-input painting.
 */
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    public abstract class TextBoxPaintManagerBase : InputControlWithLabelPaintManager, ITextBoxPaintManager
    {
    }
}
