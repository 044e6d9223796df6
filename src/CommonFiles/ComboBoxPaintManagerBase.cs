using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Defines a set of methods for painting <see cref="ComboBox"/>es.
    /// </summary>
    public abstract class ComboBoxPaintManagerBase : InputControlWithLabelPaintManager, IComboBoxPaintManager, ITextEditorBasedControlPaintManager
    {
        #region DropDownButtonGlyph

        /// <summary>
        /// Returns a glyph for the specified dropdown button's state.
        /// </summary>
        /// <param name="dropDown">
        /// The parent dropdown.
        /// </param>
        /// <returns>
        /// A glyph for the specified dropdown button's state.
        /// </returns>
        protected abstract Glyph GetDropDownButtonGlyph(DropDown dropDown);

        #endregion

        #region DropDownArrow

        /// <summary>
        /// Returns an arrow image for the specified dropdown's state. The image
        /// is retruned centered over the dropdown bounds.
        /// </summary>
        /// <param name="dropDown">
        /// The parent dropdown.
        /// </param>
        /// <returns>
        /// The arrow image for the specified dropdown's state, centered over the dropdown bounds.
        /// </returns>
        protected abstract Image GetDropDownArrow(DropDown dropDown);

        #endregion

        #region DropDownButtonWidth

        /// <summary>
        /// Returns the width of the dropdown button.
        /// </summary>
        /// <param name="comboBox">
        /// The parent combo box.
        /// </param>
        /// <returns>
        /// The width of the dropdown button.
        /// </returns>
        public virtual int GetDropDownButtonWidth(ComboBox comboBox)
        {
            // The width starts from the system vertical scroll bar width, so the dropdown button
            // lines up with a native scroll bar.
            int width = SystemInformation.VerticalScrollBarWidth;

            // In case of the DPI aware = true, system métric '17' (ScrollBar width)
            // has a larger size irrespective of the DPI, so we should correct this unexpected behaviour.
            if (Control.ScaleFactor.Width > 1 && SystemInfo.IsWindowsXPOrHigher)
            {
                // The width is divided back by the scale factor. For example, 34 at factor 2.0
                // gives 17, and 26 at factor 1.5 gives 17.33, which rounds to 17. Math.Round
                // defaults to rounding halves to even, so 12.5 becomes 12.
                width = (int)Math.Round(width / Control.ScaleFactor.Width);
            }

            // When the factor is 1 or less, or the system check fails, the raw system width is
            // returned unchanged.
            return width;
        }

        #endregion

        #region DropDownArrowSize

        /// <summary>
        /// Returns the exact size of the dropdown arrow.
        /// </summary>
        /// <param name="dropDown">
        /// The parent dropdown.
        /// </param>
        /// <returns>
        /// The exact size of the dropdown arrow.
        /// </returns>
        public virtual Size GetDropDownArrowSize(DropDown dropDown)
        {
            // The base arrow is 5 by 4 pixels, passed to ContentScale as a vector part.
            return ContentScale.ScalePartSize(new Size(5, 4), PartType.Vector);
        }

        #endregion

        #region PaintDropDownButton

        /// <summary>
        /// Implements paint functionality for a dropdown button.
        /// </summary>
        /// <param name="dropDown">
        /// The parent combo box.
        /// </param>
        /// <param name="e">
        /// Paint event data.
        /// </param>
        public virtual void PaintDropDownButton(DropDown dropDown, PaintEventArgs e)
        {
            // A null glyph skips only the background; the arrow is still drawn.
            Glyph backgroundGlyph = GetDropDownButtonGlyph(dropDown);
            if (backgroundGlyph != null)
            {
                // The background fills ClientRectangle, while the arrow below is centered in
                // DisplayRectangle.
                backgroundGlyph.Render(dropDown, e.Graphics, dropDown.ClientRectangle);
            }

            Rectangle bounds = dropDown.DisplayRectangle;

            // Draw arrow
            Image arrowImage = GetDropDownArrow(dropDown);
            Size arrowSize = GetDropDownArrowSize(dropDown);
            if (arrowImage != null)
            {
                // Integer division truncates toward zero. For example, bounds 17 wide with an
                // arrow 5 wide give a left offset of 6. If the arrow is larger than the bounds,
                // the offset goes negative and the arrow overhangs.
                Rectangle arrowRectangle = new Rectangle(
                        bounds.Left + (bounds.Width - arrowSize.Width) / 2,
                        bounds.Top + (bounds.Height - arrowSize.Height) / 2,
                        arrowSize.Width,
                        arrowSize.Height);

                // DrawImage stretches the image to arrowRectangle, so the size comes from
                // GetDropDownArrowSize and not from the image itself.
                e.Graphics.DrawImage(arrowImage, arrowRectangle);
            }
        }

        #endregion

        #region PaintDropDownPopupItem

        #region PopupItemGlyph

        /// <summary>
        /// Returns a glyph for the specified <see cref="ComboBoxDropDownListItem"/>'s skin.
        /// </summary>
        /// <param name="item">
        /// The parent <see cref="ComboBoxDropDownListItem"/>.
        /// </param>
        /// <returns>
        /// A glyph for the specified <see cref="ComboBoxDropDownListItem"/>'s skin.
        /// </returns>
        public virtual Glyph GetDropDownPopupItemSelectionGlyph(ComboBoxDropDownListItem item)
        {
            // When the skin is null or of another type, Glyph.Empty is returned instead of null.
            ComboBoxDropDownListItemSkin skin = item.Skin as ComboBoxDropDownListItemSkin;

            if (skin == null)
            {
                return Glyph.Empty;
            }

            return skin.SelectionGlyph;
        }

        #endregion

        #endregion

        #region PaintDropDownPopupColumnsHeader

        #region ColumnsHeaderGlyph

        /// <summary>
        /// Returns a glyph for the columns header's skin.
        /// </summary>
        /// <param name="item">
        /// The parent <see cref="ComboBoxDropDownColumnsHeader"/>.
        /// </param>
        /// <returns>
        /// A glyph for the specified <see cref="ComboBoxDropDownColumnsHeader"/>'s skin.
        /// </returns>
        public virtual Glyph GetDropDownPopupColumnsHeaderGlyph(ComboBoxDropDownColumnsHeader item)
        {
            // Same rule as for items: a missing or foreign skin yields Glyph.Empty.
            ComboBoxDropDownListItemSkin skin = (item.Skin as ComboBoxDropDownListItemSkin);

            if (skin == null)
            {
                return Glyph.Empty;
            }

            return skin.ColumnsHeaderGlyph;
        }

        #endregion

        #endregion
    }
}
