namespace Elegant.Ui
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui.CommonFiles;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Base Office 2013 RED paint manager for <see cref="PopupMenuComboBox{T}"/> control.
    /// </summary>
    public abstract class PopupMenuComboBox2013PaintManagerBase : ComboBoxPaintManagerBase, IPopupMenuComboBoxPaintManager
    {
        /// <summary>
        /// Dictionary of this paint manager's glyphs, by the bitmap each is made from.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        /// <summary>
        /// Glyph used to draw item's selection.
        /// </summary>
        private TextureGlyph _selectionGlyph;

        /// <summary>
        /// Glyph used to draw image box.
        /// </summary>
        private TextureGlyph _imageBoxGlyph;

        /// <summary>
        /// Gets the layout padding of the image box glyph.
        /// </summary>
        protected abstract Padding ImageBoxGlyphLayoutPadding { get; }

        /// <summary>
        /// Gets the editor area space.
        /// </summary>
        /// <param name="control">The control to get editor area space for.</param>
        /// <returns>The editor area space.</returns>
        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            // The same editor spacing is used whatever the control.
            return new Padding(1, 2, 1, 2);
        }

        /// <summary>
        /// Gets the default image box width.
        /// </summary>
        public int DefaultImageBoxWidth
        {
            get
            {
                return 25;
            }
        }

        /// <summary>
        /// Gets the image margin.
        /// </summary>
        public Padding ImageMargin
        {
            get
            {
                return new Padding(2, 2, 7, 1);
            }
        }

        /// <summary>
        /// Gets the image box right margin.
        /// </summary>
        public int ImageBoxRightMargin
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Returns the controls padding.
        /// </summary>
        /// <param name="control">
        /// The control to get padding for.
        /// </param>
        /// <returns>
        /// The controls padding.
        /// </returns>
        public override Padding GetPadding(System.Windows.Forms.Control control)
        {
            return new Padding(9, 1, 3, 1);
        }

        /// <summary>
        /// Draws item's selection.
        /// </summary>
        /// <param name="control">
        /// Control to draw selection for.
        /// </param>
        /// <param name="e">
        /// Paint event data.
        /// </param>
        public void DrawSelection(Control control, PaintEventArgs e)
        {
            if (_selectionGlyph == null)
            {
                // Created on first use and then shared by every control this manager paints.
                _selectionGlyph = new TextureGlyph(Resources.PopupMenuItemSelection, new Padding(3));
            }

            _selectionGlyph.Render(control, e.Graphics, control.ClientRectangle);
        }

        /// <summary>
        /// Draws the image box.
        /// </summary>
        /// <param name="control">The control to draw image box for.</param>
        /// <param name="e">The paint event data.</param>
        /// <param name="bounds">The image box bounds.</param>
        public void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds)
        {
            if (_imageBoxGlyph == null)
            {
                // ImageBoxGlyphLayoutPadding is read only when the glyph is first created. Later
                // changes to the property do not reach the cached glyph.
                _imageBoxGlyph = new TextureGlyph(Resources.PopupMenuImageBoxBackground, ImageBoxGlyphLayoutPadding);
            }

            _imageBoxGlyph.Render(control, e.Graphics, bounds);
        }

        /// <summary>
        /// Returns glyph to paint in the background of the <paramref name="dropDown"/>.
        /// </summary>
        /// <param name="dropDown">
        /// The drop down to get glyph for.
        /// </param>
        /// <returns>
        /// Glyph to paint in the background of the <paramref name="dropDown"/>.
        /// </returns>
        protected override Glyph GetDropDownButtonGlyph(DropDown dropDown)
        {
            var comboBox = dropDown.Parent as ComboBox;
            // Only a drop-down whose parent is a ComboBox gets a button glyph.
            if (comboBox == null)
                return Glyph.Empty;

            Bitmap image;
            // State is a plain int and is read here as a ComboBoxState.
            switch ((ComboBoxState)comboBox.State)
            {
                case ComboBoxState.Pressed:
                    image = Resources.ButtonPressing;
                    break;
                // Hovered and pressed together uses the hovered bitmap. Only Pressed uses the
                // pressing bitmap.
                case ComboBoxState.HoveredAndPressed:
                    image = Resources.ButtonHovered;
                    break;
                // Every other state, including hover alone, uses the normal bitmap.
                default:
                    image = Resources.ButtonNormal;
                    break;
            }

            Glyph glyph;
            // Bitmap keeps reference equality, so a cached glyph is reused only when the same
            // Bitmap instance comes back.
            if (!_glyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(2, 3, 3, 3));
                _glyphs[image] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Returns drop-down arrow to paint.
        /// </summary>
        /// <param name="dropDown">
        /// The drop down to dow arrow for.
        /// </param>
        /// <returns>
        /// Drop-down arrow to paint.
        /// </returns>
        protected override Image GetDropDownArrow(DropDown dropDown)
        {
            // The arrow depends only on whether the drop-down is enabled.
            return dropDown.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
        }
    }
}
