namespace Elegant.Ui
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui.CommonFiles;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Office 2013 RED paint manager for <see cref="BackstageViewComboBox"/> control.
    /// </summary>
    public class BackstageViewComboBox2013PaintManager : ComboBoxPaintManagerBase
    {
        /// <summary>
        /// Dictionary of this paint manager's glyphs, by the bitmap each is made from.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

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
            // Only Disabled gets the off-white 250,250,250 fill. Every other state, including
            // hovered and pressed, is pure white.
            var state = (ComboBoxState)control.State;

            return state == ComboBoxState.Disabled ? Color.FromArgb(250, 250, 250) : Color.White;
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
            // This follows Control.Enabled, not State. Enabled text is 59,59,59 and disabled text
            // is 160,160,160, the same pair used by the date-time picker and split button
            // managers.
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
            var state = (ComboBoxState)control.State;

            Bitmap image;
            // Hover, focus and press all share one hovered border. The border bitmaps are the
            // BVTextBox images.
            switch (state)
            {
                case ComboBoxState.Hovered:
                case ComboBoxState.Focused:
                case ComboBoxState.FocusedAndHovered:
                case ComboBoxState.Pressed:
                case ComboBoxState.HoveredAndPressed:
                    image = Resources.BVTextBoxHoveredBackground;
                    break;
                case ComboBoxState.Disabled:
                    image = Resources.BVTextBoxDisabledBackground;
                    break;
                default:
                    image = Resources.BVTextBoxNormalBackground;
                    break;
            }

            Glyph glyph;
            // The padding of 3 on every side equals what GetBorderThickness returns.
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
            return new Padding(3);
        }

        /// <summary>
        /// Gets the editor area space.
        /// </summary>
        /// <param name="control">The control to get editor area space for.</param>
        /// <returns>The editor area space.</returns>
        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            // Leaves one pixel above and below the editor and none at the sides.
            return new Padding(0, 1, 0, 1);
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
            // Only a drop-down whose Parent is a ComboBox gets a background. Any other parent, or
            // none, gives Glyph.Empty.
            var comboBox = dropDown.Parent as ComboBox;
            if (comboBox == null)
                return Glyph.Empty;

            Bitmap image;
            // This follows the combo box's state, not the drop-down's own. Only Hovered, Pressed
            // and HoveredAndPressed get an image, and HoveredAndPressed uses the hovered one.
            switch ((ComboBoxState)comboBox.State)
            {
                case ComboBoxState.Hovered:
                    image = Resources.ButtonHovered;
                    break;
                case ComboBoxState.Pressed:
                    image = Resources.ButtonPressing;
                    break;
                case ComboBoxState.HoveredAndPressed:
                    image = Resources.ButtonHovered;
                    break;
                default:
                    return Glyph.Empty;
            }

            Glyph glyph;
            // This shares _glyphs with GetBorderGlyph. The two ask for different bitmaps, so each
            // entry keeps its own padding: 1 here and 3 for the border.
            if (!_glyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(1));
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
    }
}
