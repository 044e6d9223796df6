/*
 * Supplies the Backstage 2013 look of a NumericUpDown: colors, border and editor spacing, and
 * textures for the border and the spin buttons, each chosen from the current state of the control
 * or button. The base class calls these overrides while painting. Border and button textures are
 * wrapped in TextureGlyph objects on first use and kept in one dictionary keyed by bitmap. Each
 * bitmap is therefore wrapped only once per manager instance, and later calls reuse that glyph.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public class BackstageViewNumericUpDown2013PaintManager
        : NumericUpDownPaintManagerBase
    {
        /// <summary>
        /// Shared by GetBorderGlyph and GetUpDownButtonGlyph; both wrap bitmaps with padding 3, so
        /// a bitmap maps to the same glyph whichever method asked first.
        /// </summary>
        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();

        /// <summary>
        /// The disabled states, PressedInside and MouseOverDownInsideUp get a 250,250,250 fill;
        /// every other state gets pure white.
        /// </summary>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            NumericUpDownState state = (NumericUpDownState)control.State;

            switch (state)
            {
                case NumericUpDownState.Disabled:
                case NumericUpDownState.MouseOverDownInsideUp:
                    return Color.FromArgb(250, 250, 250);

                case NumericUpDownState.DisabledMouseOver:
                case NumericUpDownState.DisabledMouseOverUp:
                case NumericUpDownState.DisabledMouseOverDown:
                case NumericUpDownState.PressedInside:
                    return Color.FromArgb(250, 250, 250);

                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Casts to NumericUpDown, so any other control type throws InvalidCastException. Disabled
        /// gives the lightest text (160), MouseOverDownInsideUp and the disabled hover states a
        /// middle grey (141), and all other states the dark default (59).
        /// </summary>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            NumericUpDown upDownControl = (NumericUpDown)control;
            NumericUpDownState state = (NumericUpDownState)upDownControl.State;

            switch (state)
            {
                case NumericUpDownState.Disabled:
                    return Color.FromArgb(160, 160, 160);

                case NumericUpDownState.MouseOverDownInsideUp:
                case NumericUpDownState.DisabledMouseOver:
                case NumericUpDownState.DisabledMouseOverUp:
                case NumericUpDownState.DisabledMouseOverDown:
                    return Color.FromArgb(141, 141, 141);

                default:
                    return Color.FromArgb(59, 59, 59);
            }
        }

        public override Padding GetBorderThickness(InputControlWithLabel control)
        {
            return new Padding(3, 1, 1, 1);
        }

        /// <summary>
        /// Maps the state to one of three text-box backgrounds. The three MouseOver states get the
        /// hovered bitmap, and Disabled, MouseOverDownInsideUp and the disabled hover states get
        /// the disabled bitmap. Any other state, such as an enabled control with the mouse away,
        /// gets the normal bitmap.
        /// </summary>
        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            Bitmap backgroundImage;
            switch ((NumericUpDownState)control.State)
            {
                case NumericUpDownState.MouseOver:
                case NumericUpDownState.MouseOverUp:
                case NumericUpDownState.MouseOverDown:
                    backgroundImage = Resources.BVTextBoxHoveredBackground;
                    break;

                case NumericUpDownState.MouseOverDownInsideUp:
                    backgroundImage = Resources.BVTextBoxDisabledBackground;
                    break;

                case NumericUpDownState.DisabledMouseOver:
                case NumericUpDownState.DisabledMouseOverUp:
                case NumericUpDownState.DisabledMouseOverDown:
                    backgroundImage = Resources.BVTextBoxDisabledBackground;
                    break;

                case NumericUpDownState.Disabled:
                    backgroundImage = Resources.BVTextBoxDisabledBackground;
                    break;

                default:
                    backgroundImage = Resources.BVTextBoxNormalBackground;
                    break;
            }

            Glyph glyph;
            // The first request for a bitmap builds and stores its glyph; later requests for the
            // same bitmap get the stored one.
            if (false == _glyphs.TryGetValue(backgroundImage, out glyph))
            {
                glyph = new TextureGlyph(backgroundImage, new Padding(3));
                _glyphs[backgroundImage] = glyph; 
            }

            return glyph;
        }

        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            return new Padding(0, 3, 2, 3);
        }

        /// <summary>
        /// Picks the texture from the button state only; in each branch the alignment and
        /// IsUpButton lead to the same bitmap. MouseOver gives the hovered button, Pressed the
        /// pressing button, and the three pressed-while-captured variants the editor-hovered image.
        /// </summary>
        protected override Glyph GetUpDownButtonGlyph(NumericUpDownButton button)
        {
            Bitmap buttonImage;
            switch ((NumericUpDownButtonState)button.State)
            {
                case NumericUpDownButtonState.MouseOver:
                    if (button.NumericUpDown.UpDownAlign == LeftRightAlignment.Right)
                    {
                        buttonImage = button.IsUpButton ? Resources.ButtonHovered : Resources.ButtonHovered;
                    }   
                    else
                    {
                        buttonImage = button.IsUpButton ? Resources.ButtonHovered : Resources.ButtonHovered;
                    }
                    break;

                case NumericUpDownButtonState.Pressed:
                    if (button.NumericUpDown.UpDownAlign == LeftRightAlignment.Right)
                    {
                        buttonImage = button.IsUpButton ? Resources.ButtonPressing : Resources.ButtonPressing;
                    }
                    else
                    {
                        buttonImage = button.IsUpButton ? Resources.ButtonPressing : Resources.ButtonPressing;
                    }
                    break;

                case NumericUpDownButtonState.PressedWhenMouseIsOverOpposite:
                case NumericUpDownButtonState.PressedWhenMouseIsOver:
                case NumericUpDownButtonState.PressedWhenCaptured:
                    if (button.NumericUpDown.UpDownAlign == LeftRightAlignment.Right)
                    {
                        buttonImage = button.IsUpButton ? Resources.NumericUpDownButtonEditorHovered : Resources.NumericUpDownButtonEditorHovered;
                    } 
                    else
                    {
                        buttonImage = button.IsUpButton ? Resources.NumericUpDownButtonEditorHovered : Resources.NumericUpDownButtonEditorHovered;
                    }
                    break;

                // Any other state, such as an idle button, returns Glyph.Empty before the cache is
                // touched, so no texture is drawn and nothing is stored.
                default:
                    return Glyph.Empty;
            }


            Glyph glyph;
            if (false == _glyphs.TryGetValue(buttonImage, out glyph))
            {
                glyph = new TextureGlyph(buttonImage, new Padding(3));
                _glyphs[buttonImage] = glyph;
            }

            return glyph;
        }

        public override bool IsUpDownButtonsIntersectWithBorder(NumericUpDown numericUpDown)
        {
            return true;
        }

        /// <summary>
        /// The up button gets the up arrow and the down button the drop-down arrow, each in its
        /// enabled or disabled form according to button.Enabled.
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
