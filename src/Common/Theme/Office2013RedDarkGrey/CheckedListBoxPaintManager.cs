/*
 * Paints the check box of each item in a checked list box by looking up a skin glyph named after
 * the check state and hover flag. It also reports the check box size from the small check box skin
 * and a fixed gap before the text.
 */
namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey {
    using System.Drawing;
    using System.Windows.Forms;

    public class CheckedListBoxPaintManager : ListBoxPaintManager, ICheckedListBoxPaintManager {
        /// <summary>
        /// Checked and Indeterminate each pick a hovered or plain key. Every other state, meaning
        /// Unchecked, starts from the normal key and switches to the hovered one when isHovered is
        /// set.
        /// </summary>
        public void PaintItemCheckBox(Elegant.Ui.CheckedListBox listBox, CheckedListBoxItemControl itemControl, object item, int itemIndex, bool isSelected, bool isHovered, CheckState checkState, Graphics g, Rectangle rect) {
            string checkBoxGlyphKey;
            if (checkState == CheckState.Checked) {
                if (isHovered) {
                    checkBoxGlyphKey = "CheckBox.SmallImage.CheckedHovered.Check";
                }
                else {
                    checkBoxGlyphKey = "CheckBox.SmallImage.Checked.Check";
                }
            }
            else if (checkState == CheckState.Indeterminate) {
                if (isHovered) {
                    checkBoxGlyphKey = "CheckBox.SmallImage.IndeterminatedHovered.Check";
                }
                else {
                    checkBoxGlyphKey = "CheckBox.SmallImage.Indeterminated.Check";
                }
            }
            else {
                checkBoxGlyphKey = "CheckBox.SmallImage.Normal.Check";
                if (isHovered) {
                    checkBoxGlyphKey = "CheckBox.SmallImage.Hovered.Check";
                }
            }
            // The glyph is drawn into rect on g, with itemControl passed to Render.
            SkinManager.GetGlyph(checkBoxGlyphKey).Render(itemControl, g, rect);
        }

        public Size GetItemCheckBoxSize(Elegant.Ui.CheckedListBox listBox) {
            // The cast requires the "CheckBox.SmallImage" skin to be a CheckBoxSkin.
            return ((CheckBoxSkin) SkinManager.GetSkin("CheckBox.SmallImage")).CheckSize;
        }

        /// <summary>
        /// The gap is fixed at 2 pixels.
        /// </summary>
        public int DistanceBetweenCheckBoxAndText {
            get { return 2; }
        }
    }
}
