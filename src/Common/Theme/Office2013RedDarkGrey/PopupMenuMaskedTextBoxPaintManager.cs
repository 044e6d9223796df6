/*
 * Masked text boxes in popup menus reuse the text box painting unchanged.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    public class PopupMenuMaskedTextBoxPaintManager : PopupMenuTextBoxPaintManager,
        IPopupMenuMaskedTextBoxPaintManager {

    }
}
