/*
 * Shared base for 2013-style NumericUpDown painters inside popup menus. It sets fixed layout
 * values and draws the selection and image box textures, built on first use. Spin button textures
 * follow the button state and are cached per bitmap. Derived classes supply only the image box
 * padding.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public abstract class PopupMenuNumericUpDown2013PaintManagerBase 
        : NumericUpDownPaintManagerBase, IPopupMenuNumericUpDownPaintManager
    {
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
        /// <summary>
        /// Created on the first DrawSelection or DrawImageBox call and reused; the image box glyph
        /// keeps whatever ImageBoxGlyphLayoutPadding returned at that moment.
        /// </summary>
        private TextureGlyph _selectionGlyph;
        private TextureGlyph _imageBoxGlyph;

        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            return new Padding(1, 2, 1, 2);
        }

        public int DefaultImageBoxWidth
        {
            get { return 25; }
        }

        public Padding ImageMargin
        {
            get { return new Padding(2, 2, 7, 1); }
        }

        public int ImageBoxRightMargin
        {
            get { return 9; }
        }

        public void DrawSelection(Control control, PaintEventArgs e)
        {
            if (_selectionGlyph == null)
            {
                _selectionGlyph = new TextureGlyph(Resources.PopupMenuItemSelection, new Padding(3));
            }

            _selectionGlyph.Render(control, e.Graphics, control.ClientRectangle);
        }

        public void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds)
        {
            if (_imageBoxGlyph == null)
            {
                _imageBoxGlyph = new TextureGlyph(
                    Resources.PopupMenuImageBoxBackground, 
                    ImageBoxGlyphLayoutPadding);
            }

            _imageBoxGlyph.Render(control, e.Graphics, bounds);
        }

        protected abstract Padding ImageBoxGlyphLayoutPadding { get; }

        public override Padding GetPadding(System.Windows.Forms.Control control)
        {
            return new Padding(9, 1, 3, 1);
        }

        /// <summary>
        /// Padding defaults to 3 and is cleared only for the disabled texture. Each bitmap belongs
        /// to a single state branch, so a cached glyph always carries the padding its branch
        /// chooses. Up and down buttons share the bitmap for each state, and idle buttons get the
        /// normal texture rather than an empty glyph.
        /// </summary>
        protected override Glyph GetUpDownButtonGlyph(NumericUpDownButton button)
        {
            Bitmap buttonImage;

            Padding padding = new Padding(3);

            switch ((NumericUpDownButtonState)button.State)
            {
                case NumericUpDownButtonState.Disabled:
                    buttonImage = Resources.ButtonDisabled;
                    padding = Padding.Empty;
                    break;

                case NumericUpDownButtonState.MouseOver:
                    buttonImage = button.IsUpButton ? Resources.ButtonHovered : Resources.ButtonHovered;
                    break;

                case NumericUpDownButtonState.Pressed:
                    buttonImage = button.IsUpButton ? Resources.ButtonPressing : Resources.ButtonPressing;
                    break;

                default:
                    buttonImage = button.IsUpButton ? Resources.ButtonNormal : Resources.ButtonNormal;
                    break;
            }


            Glyph glyph;
            // Each bitmap is built and stored once; the padding chosen above is used only on that
            // first build.
            if (false == _glyphs.TryGetValue(buttonImage, out glyph))
            {
                glyph = new TextureGlyph(buttonImage, padding);
                _glyphs[buttonImage] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// The up button shows the up arrow and the down button the drop-down arrow, in their
        /// disabled versions when the button is not enabled.
        /// </summary>
        protected override Image GetUpDownButtonArrow(NumericUpDownButton button)
        {
            if (button.IsUpButton)
            {
                return button.Enabled ? Resources.UpArrowNormal : Resources.UpArrowDisabled;
            }

            return button.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
        }
    }
}
