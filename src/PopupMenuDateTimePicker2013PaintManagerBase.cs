/*
 * Shared base for 2013-style DateTimePicker painters shown inside popup menus. It fixes the menu
 * layout values and draws the selection highlight and the image box with textures built on first
 * use. It also picks the drop-down and spin button textures from the control's state. Drop-down
 * and spin glyphs are cached per bitmap in two separate dictionaries, and derived classes supply
 * only the image box padding.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public abstract class PopupMenuDateTimePicker2013PaintManagerBase
        : DateTimePickerPaintManagerBase,
          IPopupMenuDateTimePickerPaintManager
    {
        /// <summary>
        /// Both glyphs are created on first draw and reused for every later call on this instance.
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

        public override Padding GetPadding(System.Windows.Forms.Control control)
        {
            return new Padding(9, 1, 3, 1);
        }

        /// <summary>
        /// Stretches the selection texture, wrapped with padding 3, over the control's whole client
        /// area.
        /// </summary>
        public void DrawSelection(Control control, PaintEventArgs e)
        {
            if (_selectionGlyph == null)
            {
                _selectionGlyph = new TextureGlyph(Resources.PopupMenuItemSelection, new Padding(3));
            }

            _selectionGlyph.Render(control, e.Graphics, control.ClientRectangle);
        }

        /// <summary>
        /// ImageBoxGlyphLayoutPadding is read only when the glyph is first built; a different value
        /// returned later has no effect on this instance.
        /// </summary>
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

        /// <summary>
        /// Only a drop-down whose parent is a DateTimePicker gets a texture; any other parent gets
        /// Glyph.Empty. DropDownPressed maps to the pressing button, DropDownHovered to the hovered
        /// one, and every other state to the normal button.
        /// </summary>
        protected override Glyph GetDropDownButtonGlyph(DropDown dropDown)
        {
            DateTimePicker dateTimePicker = dropDown.Parent as DateTimePicker;
            if (dateTimePicker == null)
            {
                return Glyph.Empty;
            }

            Bitmap buttonImage;
            switch ((DateTimePickerState)dateTimePicker.State)
            {
                case DateTimePickerState.DropDownPressed:
                    buttonImage = Resources.ButtonPressing;
                    break;

                case DateTimePickerState.DropDownHovered:
                    buttonImage = Resources.ButtonHovered;
                    break;

                default:
                    buttonImage = Resources.ButtonNormal;
                    break;
            }

            Glyph glyph;
            if (!_glyphs.TryGetValue(buttonImage, out glyph))
            {
                // Drop-down glyphs use padding 2,3,3,3, while spin buttons wrap the same bitmaps
                // with 3 on every side. Keeping the two kinds in separate caches keyed by the same
                // bitmaps keeps the two paddings apart.
                glyph = new TextureGlyph(buttonImage, new Padding(2, 3, 3, 3));
                _glyphs[buttonImage] = glyph;
            }

            return glyph;
        }

        protected override Image GetDropDownArrow(DropDown dropDown)
        {
            return dropDown.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
        }

        /// <summary>
        /// The up and down buttons get the same bitmap for a given state, and an idle state still
        /// gets the normal button texture.
        /// </summary>
        protected override Glyph GetUpDownButtonGlyph(DateTimePickerUpDownButton button)
        {
            Bitmap buttonImage;
            switch ((DateTimePickerUpDownButtonState)button.State)
            {
                case DateTimePickerUpDownButtonState.MouseOver:
                    buttonImage = button.IsUpButton ? Resources.ButtonHovered : Resources.ButtonHovered;
                    break;

                case DateTimePickerUpDownButtonState.Pressed:
                    buttonImage = button.IsUpButton ? Resources.ButtonPressing : Resources.ButtonPressing;
                    break;

                default:
                    buttonImage = button.IsUpButton ? Resources.ButtonNormal : Resources.ButtonNormal;
                    break;
            }

            Glyph glyph;
            if (!_upDownButtonGlyphs.TryGetValue(buttonImage, out glyph))
            {
                glyph = new TextureGlyph(buttonImage, new Padding(3));
                _upDownButtonGlyphs[buttonImage] = glyph;
            }

            return glyph;
        }

        protected override Image GetUpDownButtonArrow(DateTimePickerUpDownButton button)
        {
            if (button.IsUpButton)
            {
                return button.Enabled ? Resources.UpArrowNormal : Resources.UpArrowDisabled;
            }

            return button.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
        }

        public override bool IsUpDownButtonsIntersectWithBorder(DateTimePicker dateTimePicker)
        {
            return true;
        }

        /// <summary>
        /// Field initializers run at construction wherever they are declared, so both caches exist
        /// before any paint call.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
        private readonly Dictionary<Bitmap, Glyph> _upDownButtonGlyphs = new Dictionary<Bitmap, Glyph>();
    }
}
