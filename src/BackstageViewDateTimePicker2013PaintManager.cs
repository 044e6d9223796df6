namespace Elegant.Ui
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui.CommonFiles;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Office 2013 RED paint manager for <see cref="BackstageViewDateTimePicker"/> control.
    /// </summary>
    public class BackstageViewDateTimePicker2013PaintManager : DateTimePickerPaintManagerBase
    {
        /// <summary>
        /// Dictionary of this paint manager's glyphs, by the bitmap each is made from.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        /// <summary>
        /// Glyphs of the up-down buttons, laid out with their own padding.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _upDownButtonGlyphs = new Dictionary<Bitmap, Glyph>();

        /// <summary>
        /// Gets the editor area (where user input goes) back color.
        /// </summary>
        /// <param name="control">
        /// The control to get editor area back color for.
        /// </param>
        /// <returns>
        /// The editor area back color.
        /// </returns>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            // Only Disabled gets the off-white 250,250,250 fill; all other states are white.
            var state = (DateTimePickerState)control.State;

            return state == DateTimePickerState.Disabled ? Color.FromArgb(250, 250, 250) : Color.White;
        }

        /// <summary>
        /// Returns the actual text color of the control (not including hyperlink text color).
        /// </summary>
        /// <param name="control">
        /// The control to get text color for.
        /// </param>
        /// <returns>
        /// The actual text color.
        /// </returns>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            // This follows Control.Enabled: 59,59,59 when enabled and 160,160,160 when disabled.
            if (control.Enabled)
            {
                return Color.FromArgb(59, 59, 59);
            }
            else
            {
                return Color.FromArgb(160, 160, 160);
            }
        }

        /// <summary>
        /// Gets the control's border glyph.
        /// </summary>
        /// <param name="control">
        /// The control to get border glyph for.
        /// </param>
        /// <returns>
        /// The control's border glyph.
        /// </returns>
        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            var state = (DateTimePickerState)control.State;

            Bitmap image;
            // ErrorChecked is grouped with the hover and focus states and draws the hovered
            // border.
            switch (state)
            {
                case DateTimePickerState.Hovered:
                case DateTimePickerState.Focused:
                case DateTimePickerState.DropDownPressed:
                case DateTimePickerState.HoveredAndDropDown:
                case DateTimePickerState.FocusedAndHoveredAndDropDown:
                case DateTimePickerState.HoveredAndFocused:
                case DateTimePickerState.ErrorChecked:
                    image = Resources.BVTextBoxHoveredBackground;
                    break;
                case DateTimePickerState.Disabled:
                    image = Resources.BVTextBoxDisabledBackground;
                    break;
                default:
                    image = Resources.BVTextBoxNormalBackground;
                    break;
            }

            Glyph glyph;
            if (!_glyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(3));
                _glyphs[image] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Gets the border thickness of the control.
        /// </summary>
        /// <param name="control">The control to get border thickness for.</param>
        /// <returns>The border thickness.</returns>
        public override Padding GetBorderThickness(InputControlWithLabel control)
        {
            // The left border is 3 pixels and the other sides are 1. The border glyph itself is
            // padded 3 on every side.
            return new Padding(3, 1, 1, 1);
        }

        /// <summary>
        /// Gets the editor area space.
        /// </summary>
        /// <param name="control">The control to get editor area space for.</param>
        /// <returns>The editor area space.</returns>
        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            // Leaves 3 pixels above and below the editor and 2 on the right.
            return new Padding(0, 3, 2, 3);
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
            // Only a drop-down parented by a DateTimePicker gets a background; otherwise this
            // returns Glyph.Empty.
            var dateTimePicker = dropDown.Parent as DateTimePicker;
            if (dateTimePicker == null)
                return Glyph.Empty;

            Bitmap image;
            // Hover or focus without the drop-down shows the normal button image. Drop-down states
            // with hover show the hovered image, and DropDownPressed shows pressing. Unlisted
            // states return Glyph.Empty.
            switch ((DateTimePickerState)dateTimePicker.State)
            {
                case DateTimePickerState.Hovered:
                case DateTimePickerState.Focused:
                case DateTimePickerState.HoveredAndFocused:
                case DateTimePickerState.ErrorChecked:
                    image = Resources.ButtonNormal;
                    break;
                case DateTimePickerState.DropDownPressed:
                    image = Resources.ButtonPressing;
                    break;
                case DateTimePickerState.HoveredAndDropDown:
                case DateTimePickerState.FocusedAndHoveredAndDropDown:
                    image = Resources.ButtonHovered;
                    break;
                default:
                    return Glyph.Empty;
            }

            Glyph glyph;
            // The padding is 2 on the left and 3 elsewhere. These bitmaps differ from the
            // border's, so they do not collide in _glyphs.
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
            return dropDown.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
        }

        /// <summary>
        /// Returns the up-down button's glyph.
        /// </summary>
        /// <param name="button">
        /// The button to get glyph for.
        /// </param>
        /// <returns>
        /// The up-down button's glyph.
        /// </returns>
        protected override Glyph GetUpDownButtonGlyph(DateTimePickerUpDownButton button)
        {
            // In each state, the up and down buttons get the same bitmap. Direction comes only
            // from GetUpDownButtonArrow.
            Bitmap image;
            switch ((DateTimePickerUpDownButtonState)button.State)
            {
                case DateTimePickerUpDownButtonState.Hovered:
                    image = button.IsUpButton ? Resources.ButtonHovered : Resources.ButtonHovered;
                    break;
                case DateTimePickerUpDownButtonState.Pressed:
                    image = button.IsUpButton ? Resources.ButtonPressing : Resources.ButtonPressing;
                    break;
                // Disabled shares the normal image with the focused states. Any state not listed
                // returns Glyph.Empty.
                case DateTimePickerUpDownButtonState.Focused:
                case DateTimePickerUpDownButtonState.Disabled:
                case DateTimePickerUpDownButtonState.HoveredAndFocused:
                case DateTimePickerUpDownButtonState.FocusedAndHovered:
                    image = button.IsUpButton ? Resources.ButtonNormal : Resources.ButtonNormal;
                    break;
                default:
                    return Glyph.Empty;
            }

            Glyph glyph;
            // This cache is kept apart from _glyphs because GetDropDownButtonGlyph uses the same
            // ButtonHovered, ButtonPressing and ButtonNormal bitmaps with padding 2,3,3,3. A
            // shared cache would hand back whichever padding was stored first.
            if (!_upDownButtonGlyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(3));
                _upDownButtonGlyphs[image] = glyph;
            }

            return glyph;
        }

        /// <summary>
        /// Returns the up-down button's glyph arrow.
        /// </summary>
        /// <param name="button">
        /// The button to get glyph arrow for.
        /// </param>
        /// <returns>
        /// The up-down button's glyph arrow.
        /// </returns>
        protected override Image GetUpDownButtonArrow(DateTimePickerUpDownButton button)
        {
            if (button.IsUpButton)
            {
                return button.Enabled ? Resources.UpArrowNormal : Resources.UpArrowDisabled;
            }
            else
            {
                // The down button reuses the drop-down arrow bitmaps.
                return button.Enabled ? Resources.DropDownArrowNormal : Resources.DropDownArrowDisabled;
            }
        }

        /// <summary>
        /// Returns a value indicating whether up-down buttons intersect with the border.
        /// </summary>
        /// <param name="dateTimePicker">
        /// The control to check.
        /// </param>
        /// <returns>
        /// true if up-down buttons intersect with the border; false otherwise.
        /// </returns>
        public override bool IsUpDownButtonsIntersectWithBorder(DateTimePicker dateTimePicker)
        {
            // For this theme the answer is always true, whatever the control.
            return true;
        }
    }
}
