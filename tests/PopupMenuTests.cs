/*
 * Checks the popup-menu paint managers of the theme that the ThemeTest constructor loads, for text
 * boxes, masked text boxes, combo boxes, numeric up-downs, date-time pickers and split buttons.
 * Each test sets a control's State, reads metrics and colours from the manager and paints parts
 * onto bitmaps that Paint first fills with Blank. Sampled pixels are compared with Art, because
 * each placeholder image is one plain colour, so a pixel shows which image was used. Border glyphs
 * are compared through ColorOf, which samples the centre of a 48x48 render.
 * AssertDrawsSelectionAndImageBox holds the selection and image-box check that the fact test for
 * each control runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Xunit;
using ComboBox = Elegant.Ui.ComboBox;
using ComboBoxState = Elegant.Ui.ComboBoxState;
using Control = Elegant.Ui.Control;
using DateTimePicker = Elegant.Ui.DateTimePicker;
using NumericUpDown = Elegant.Ui.NumericUpDown;
using TextBoxState = Elegant.Ui.TextBoxState;

namespace Office2013RedDarkGrey.Tests
{
    public class PopupMenuTests : ThemeTest
    {
        /// <summary>
        /// These are the two colours the border glyph renders. The theories pass only the red
        /// component, 247 or 171, and compare it with 247 to choose between them.
        /// </summary>
        private static readonly Color Focused = Color.FromArgb(247, 168, 171);
        private static readonly Color Unfocused = Color.FromArgb(171, 171, 171);

        [Fact]
        public void PopupMenuTextBoxesColourTheirBorderWhenFocused()
        {
            // Both managers go through the same assertions, so the masked text box manager must
            // agree with the plain one on every metric and colour checked here.
            foreach (IPopupMenuTextBoxPaintManager paintManager in new IPopupMenuTextBoxPaintManager[] { Factory.PopupMenuTextBoxPaintManager, Factory.PopupMenuMaskedTextBoxPaintManager })
            {
                InputControlWithLabel textBox = new InputControlWithLabel { State = (int)TextBoxState.Focused };

                // The widths and margins are expected as fixed values, and padding and editor
                // space are read with the control in the Focused state.
                Assert.Equal(25, paintManager.DefaultImageBoxWidth);
                Assert.Equal(9, paintManager.ImageBoxRightMargin);
                Assert.Equal(new Padding(2, 2, 7, 1), paintManager.ImageMargin);
                Assert.Equal(new Padding(9, 1, 3, 1), paintManager.GetPadding(textBox));
                Assert.Equal(new Padding(1, 2, 1, 2), paintManager.GetEditorAreaSpace(textBox));
                // The border is a Glyph rather than a Color, so it is rendered and sampled through
                // ColorOf before it is compared.
                AssertColor(Focused, ColorOf(paintManager.GetBorderGlyph(textBox)));
                AssertColor(Color.White, paintManager.GetEditorAreaBackColor(textBox));
                AssertColor(Grey59, paintManager.GetTextColor(textBox));
                AssertDrawsSelectionAndImageBox(paintManager.DrawSelection, paintManager.DrawImageBox);
            }
        }

        /// <summary>
        /// The border argument is a red component that selects Focused or Unfocused. The editor and
        /// text arguments are grey levels that become equal RGB, so ReadOnly expects the Unfocused
        /// border, a Color(250,250,250) editor and Color(141,141,141) text.
        /// </summary>
        [Theory]
        [InlineData(TextBoxState.Normal, 171, 255, 59)]
        [InlineData(TextBoxState.Focused, 247, 255, 59)]
        [InlineData(TextBoxState.ReadOnly, 171, 250, 141)]
        [InlineData(TextBoxState.ReadOnlyFocused, 247, 255, 141)]
        [InlineData(TextBoxState.Disabled, 171, 250, 160)]
        public void PopupMenuTextBoxColoursFollowTheTextBoxState(TextBoxState state, int border, int editor, int text)
        {
            IPopupMenuTextBoxPaintManager paintManager = Factory.PopupMenuTextBoxPaintManager;
            InputControlWithLabel textBox = new InputControlWithLabel { State = (int)state };

            // Assert.Same requires the identical glyph object, not just the same colour. For
            // example, ReadOnlyFocused must reuse the glyph instance given for Focused, and
            // Disabled must reuse the one given for Normal.
            Assert.Same(paintManager.GetBorderGlyph(new InputControlWithLabel { State = (int)(border == 247 ? TextBoxState.Focused : TextBoxState.Normal) }), paintManager.GetBorderGlyph(textBox));
            AssertColor(border == 247 ? Focused : Unfocused, ColorOf(paintManager.GetBorderGlyph(textBox)));
            AssertColor(Color.FromArgb(editor, editor, editor), paintManager.GetEditorAreaBackColor(textBox));
            AssertColor(Color.FromArgb(text, text, text), paintManager.GetTextColor(textBox));
        }

        [Fact]
        public void PopupMenuComboBoxPaintsItsDropDownButtonAndMenuParts()
        {
            IPopupMenuComboBoxPaintManager paintManager = Factory.PopupMenuComboBoxPaintManager;
            ComboBox comboBox = new ComboBox { State = (int)ComboBoxState.Selected };
            // Adding the drop-down to the combo box makes the combo box its parent. The theory
            // below shows that a drop-down with no parent paints nothing at (1,1).
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            comboBox.Controls.Add(dropDown);

            Assert.Equal(25, paintManager.DefaultImageBoxWidth);
            Assert.Equal(new Padding(9, 1, 3, 1), paintManager.GetPadding(comboBox));
            AssertColor(Focused, ColorOf(paintManager.GetBorderGlyph(comboBox)));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(comboBox));
            AssertColor(Grey59, paintManager.GetTextColor(comboBox));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                // (1,1) lies in the button background, and (8,10) is near the centre of the 17x20
                // drop-down, where the arrow is drawn.
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 10));
            }

            AssertDrawsSelectionAndImageBox(paintManager.DrawSelection, paintManager.DrawImageBox);
            // The same combo box is switched to Disabled after painting, so the border, editor and
            // text colours must follow the new State without a new control.
            comboBox.State = (int)ComboBoxState.Disabled;
            AssertColor(Unfocused, ColorOf(paintManager.GetBorderGlyph(comboBox)));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(comboBox));
            AssertColor(Grey160, paintManager.GetTextColor(comboBox));
        }

        [Theory]
        [InlineData(ComboBoxState.Selected, "ButtonPressing")]
        [InlineData(ComboBoxState.Hovered, "ButtonHovered")]
        [InlineData(ComboBoxState.Normal, "ButtonNormal")]
        public void PopupMenuComboBoxDropDownButtonFollowsTheComboBoxState(ComboBoxState state, string texture)
        {
            ComboBox comboBox = new ComboBox { State = (int)state };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            comboBox.Controls.Add(dropDown);

            using (Bitmap bitmap = Paint(dropDown, e => Factory.PopupMenuComboBoxPaintManager.PaintDropDownButton(dropDown, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
            }

            // This drop-down has no combo box parent. Blank at (1,1) means the manager draws no
            // background for it.
            DropDown alone = Sized(new DropDown(), 17, 20);
            using (Bitmap bitmap = Paint(alone, e => Factory.PopupMenuComboBoxPaintManager.PaintDropDownButton(alone, e)))
            {
                // Blank is the fill colour set by Paint, so this asserts that nothing was painted
                // over that pixel.
                Assert.Equal(Blank, bitmap.GetPixel(1, 1));
            }
        }

        [Fact]
        public void PopupMenuNumericUpDownPaintsItsButtonsAndMenuParts()
        {
            IPopupMenuNumericUpDownPaintManager paintManager = Factory.PopupMenuNumericUpDownPaintManager;
            // HoveredStartCondition is expected to get the Focused border colour, even though the
            // control is not in a focused state.
            NumericUpDown numericUpDown = new NumericUpDown { State = (int)NumericUpDownState.HoveredStartCondition };
            // At 17x11, pixel (8,5) is the centre of the button. IsUpButton makes the up arrow
            // appear there instead of the drop-down arrow seen in the theory below.
            NumericUpDownButton up = Sized(new NumericUpDownButton(numericUpDown) { IsUpButton = true, State = (int)NumericUpDownButtonState.MouseOver }, 17, 11);

            Assert.Equal(new Padding(9, 1, 3, 1), paintManager.GetPadding(numericUpDown));
            AssertColor(Focused, ColorOf(paintManager.GetBorderGlyph(numericUpDown)));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(numericUpDown));
            AssertColor(Grey59, paintManager.GetTextColor(numericUpDown));
            using (Bitmap bitmap = Paint(up, e => paintManager.PaintUpDownButton(up, e)))
            {
                Assert.Equal(Art("ButtonHovered"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("UpArrowNormal"), bitmap.GetPixel(8, 5));
            }

            AssertDrawsSelectionAndImageBox(paintManager.DrawSelection, paintManager.DrawImageBox);
            numericUpDown.State = (int)NumericUpDownState.Disabled;
            AssertColor(Unfocused, ColorOf(paintManager.GetBorderGlyph(numericUpDown)));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(numericUpDown));
            AssertColor(Grey160, paintManager.GetTextColor(numericUpDown));
        }

        /// <summary>
        /// A 247 border selects the Focused colour and the Focused state's glyph. Both focused
        /// states must map to that glyph, and Normal must map to the unfocused one.
        /// </summary>
        [Theory]
        [InlineData(NumericUpDownState.Focused, 247)]
        [InlineData(NumericUpDownState.FocusedStartCondition, 247)]
        [InlineData(NumericUpDownState.Normal, 171)]
        public void PopupMenuNumericUpDownBorderIsColouredWhenFocusedOrHovered(NumericUpDownState state, int border)
        {
            IPopupMenuNumericUpDownPaintManager paintManager = Factory.PopupMenuNumericUpDownPaintManager;
            NumericUpDown numericUpDown = new NumericUpDown { State = (int)state };

            AssertColor(border == 247 ? Focused : Unfocused, ColorOf(paintManager.GetBorderGlyph(numericUpDown)));
            // Checking the instance as well as the colour shows that the start-condition state
            // shares the Focused glyph object.
            Assert.Same(paintManager.GetBorderGlyph(new NumericUpDown { State = (int)(border == 247 ? NumericUpDownState.Focused : NumericUpDownState.Normal) }), paintManager.GetBorderGlyph(numericUpDown));
        }

        [Theory]
        [InlineData(NumericUpDownButtonState.MouseOver, "ButtonHovered")]
        [InlineData(NumericUpDownButtonState.Pressed, "ButtonPressing")]
        [InlineData(NumericUpDownButtonState.Normal, "ButtonNormal")]
        public void PopupMenuNumericUpDownButtonFollowsItsState(NumericUpDownButtonState state, string texture)
        {
            // IsUpButton is not set here, and the centre pixel is expected to show
            // DropDownArrowNormal, not the up arrow.
            NumericUpDownButton button = Sized(new NumericUpDownButton(new NumericUpDown()) { State = (int)state }, 17, 11);

            using (Bitmap bitmap = Paint(button, e => Factory.PopupMenuNumericUpDownPaintManager.PaintUpDownButton(button, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 5));
            }
        }

        [Fact]
        public void PopupMenuNumericUpDownDisabledButtonHasNoPadding()
        {
            NumericUpDown numericUpDown = new NumericUpDown();
            // Both buttons are 2 pixels wide but are painted onto the 6x14 bitmap of the larger
            // control, so column 2 lies just outside their bounds.
            NumericUpDownButton disabled = Sized(new NumericUpDownButton(numericUpDown) { State = (int)NumericUpDownButtonState.Disabled, Enabled = false }, 2, 12);
            NumericUpDownButton normal = Sized(new NumericUpDownButton(numericUpDown), 2, 12);
            Control larger = Sized(new Control(), 6, 14);

            using (Bitmap bitmap = Paint(larger, e => Factory.PopupMenuNumericUpDownPaintManager.PaintUpDownButton(disabled, e)))
            {
                Assert.Equal(Art("ButtonDisabled"), bitmap.GetPixel(1, 1));
                // The disabled button leaves column 2 Blank, while the normal button below paints
                // ButtonNormal there. Only the enabled button is drawn past its own width.
                Assert.Equal(Blank, bitmap.GetPixel(2, 2));
            }

            using (Bitmap bitmap = Paint(larger, e => Factory.PopupMenuNumericUpDownPaintManager.PaintUpDownButton(normal, e)))
            {
                Assert.Equal(Art("ButtonNormal"), bitmap.GetPixel(2, 2));
            }
        }

        [Fact]
        public void PopupMenuDateTimePickerPaintsItsButtonsAndMenuParts()
        {
            IPopupMenuDateTimePickerPaintManager paintManager = Factory.PopupMenuDateTimePickerPaintManager;
            // SelectedFocused is expected to give the Focused border and white editor. Its
            // drop-down, however, paints ButtonNormal, unlike a Selected combo box, which paints
            // ButtonPressing.
            DateTimePicker picker = new DateTimePicker { State = (int)DateTimePickerState.SelectedFocused };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            picker.Controls.Add(dropDown);
            DateTimePickerUpDownButton down = Sized(new DateTimePickerUpDownButton { State = (int)DateTimePickerUpDownButtonState.Pressed }, 17, 11);

            Assert.True(paintManager.IsUpDownButtonsIntersectWithBorder(picker));
            Assert.Equal(new Padding(9, 1, 3, 1), paintManager.GetPadding(picker));
            AssertColor(Focused, ColorOf(paintManager.GetBorderGlyph(picker)));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(picker));
            // The focused picker is checked through GetFieldTextColor, while the disabled picker
            // below is checked through GetTextColor.
            AssertColor(Grey59, paintManager.GetFieldTextColor(picker));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                Assert.Equal(Art("ButtonNormal"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 10));
            }

            using (Bitmap bitmap = Paint(down, e => paintManager.PaintUpDownButton(down, e)))
            {
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 5));
            }

            // PartGlyph reaches the manager's non-public getters by reflection, so renaming either
            // getter makes this fail at run time. The drop-down and up-down button must not share
            // a glyph object.
            Assert.NotSame(PartGlyph(paintManager, "GetDropDownButtonGlyph", dropDown), PartGlyph(paintManager, "GetUpDownButtonGlyph", new DateTimePickerUpDownButton()));
            AssertDrawsSelectionAndImageBox(paintManager.DrawSelection, paintManager.DrawImageBox);
            picker.State = (int)DateTimePickerState.Disabled;
            AssertColor(Unfocused, ColorOf(paintManager.GetBorderGlyph(picker)));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(picker));
            AssertColor(Grey160, paintManager.GetTextColor(picker));
        }

        /// <summary>
        /// Only Focused gives the Focused border. The drop-down states change just the button
        /// texture and keep the Unfocused border.
        /// </summary>
        [Theory]
        [InlineData(DateTimePickerState.DropDownPressed, 171, "ButtonPressing")]
        [InlineData(DateTimePickerState.DropDownHovered, 171, "ButtonHovered")]
        [InlineData(DateTimePickerState.Focused, 247, "ButtonNormal")]
        [InlineData(DateTimePickerState.Hovered, 171, "ButtonNormal")]
        public void PopupMenuDateTimePickerBorderAndDropDownFollowItsState(DateTimePickerState state, int border, string button)
        {
            IPopupMenuDateTimePickerPaintManager paintManager = Factory.PopupMenuDateTimePickerPaintManager;
            DateTimePicker picker = new DateTimePicker { State = (int)state };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            picker.Controls.Add(dropDown);

            AssertColor(border == 247 ? Focused : Unfocused, ColorOf(paintManager.GetBorderGlyph(picker)));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                Assert.Equal(Art(button), bitmap.GetPixel(1, 1));
            }
        }

        /// <summary>
        /// Hovered is a different state from MouseOver: a down button in Hovered still paints
        /// ButtonNormal, with the drop-down arrow at its centre.
        /// </summary>
        [Theory]
        [InlineData(DateTimePickerUpDownButtonState.MouseOver, true, "ButtonHovered", "UpArrowNormal")]
        [InlineData(DateTimePickerUpDownButtonState.Hovered, false, "ButtonNormal", "DropDownArrowNormal")]
        public void PopupMenuDateTimePickerUpDownButtonFollowsItsState(DateTimePickerUpDownButtonState state, bool isUpButton, string texture, string arrow)
        {
            DateTimePickerUpDownButton button = Sized(new DateTimePickerUpDownButton { State = (int)state, IsUpButton = isUpButton }, 17, 11);

            using (Bitmap bitmap = Paint(button, e => Factory.PopupMenuDateTimePickerPaintManager.PaintUpDownButton(button, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
                Assert.Equal(Art(arrow), bitmap.GetPixel(8, 5));
            }

            // Only Enabled changes here and State is left as it was, so the disabled arrow image
            // depends on Enabled and IsUpButton.
            button.Enabled = false;
            using (Bitmap bitmap = Paint(button, e => Factory.PopupMenuDateTimePickerPaintManager.PaintUpDownButton(button, e)))
            {
                Assert.Equal(Art(isUpButton ? "UpArrowDisabled" : "DropDownArrowDisabled"), bitmap.GetPixel(8, 5));
            }
        }

        [Fact]
        public void PopupMenuSplitButtonPaintsNoBackgroundAndItsArrowCentred()
        {
            IPopupMenuSplitButtonPaintManager paintManager = Factory.PopupMenuSplitButtonPaintManager;
            // The split button starts with its popup open. The theories below show that its parts
            // are painted only while the popup is open or the button has focus.
            SplitButton splitButton = new SplitButton { IsPopupOpen = true };
            // The child drop-down comes from the split button and is resized to 22x24, the width
            // that GetDropDownWidth is expected to report.
            SplitButtonChildDropDown dropDown = Sized(splitButton.DropDown, 22, 24);
            dropDown.State = (int)SplitButtonChildDropDownState.Pressed;

            // Glyph.Empty is compared by instance, so the manager must return that shared object
            // for the background, not an equivalent empty glyph.
            Assert.Same(Glyph.Empty, paintManager.GetBackgroundGlyph(splitButton));
            Assert.Equal(new Padding(9, 3, 2, 4), paintManager.GetButtonPadding(splitButton));
            Assert.Equal(new Padding(8, 4, 10, 5), paintManager.GetDropDownPadding(splitButton));
            Assert.Equal(22, paintManager.GetDropDownWidth(splitButton));
            AssertColor(Grey59, paintManager.GetDescriptionTextColor(splitButton));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
            {
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                // The arrow must cover (9,8) and (12,14), while the pressed texture shows one
                // column to the right at x 13 and one row below at y 15. This bounds the arrow
                // inside the 22x24 part.
                Assert.Equal(Art("PopupMenuDropDownArrow"), bitmap.GetPixel(9, 8));
                Assert.Equal(Art("PopupMenuDropDownArrow"), bitmap.GetPixel(12, 14));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(13, 8));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(9, 15));
            }

            SplitButtonChildButton button = new SplitButtonChildButton(splitButton) { State = (int)SplitButtonChildButtonState.Pressed };
            // The button and drop-down background getters are read by reflection, and they must
            // give distinct glyph objects even though both parts are pressed.
            Assert.NotSame(PartGlyph(paintManager, "GetButtonBackgroundGlyph", button), PartGlyph(paintManager, "GetDropDownBackgroundGlyph", dropDown));
            AssertDrawsSelectionAndImageBox(paintManager.DrawSelection, paintManager.DrawImageBox);
            // Disabling the split button, with the drop-down state left as Pressed, must switch
            // the description text to Grey160 and the arrow to its disabled image.
            splitButton.Enabled = false;
            AssertColor(Grey160, paintManager.GetDescriptionTextColor(splitButton));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
            {
                Assert.Equal(Art("PopupMenuDropDownArrowDisabled"), bitmap.GetPixel(10, 11));
            }
        }

        /// <summary>
        /// A null texture makes Art return Blank, so Checked_Hovered must paint nothing at the
        /// centre even while open or focused.
        /// </summary>
        [Theory]
        [InlineData(SplitButtonChildButtonState.Hovered, "ButtonHovered")]
        [InlineData(SplitButtonChildButtonState.Pressed, "ButtonPressing")]
        [InlineData(SplitButtonChildButtonState.Checked_Hovered, null)]
        public void PopupMenuSplitButtonChildButtonIsPaintedOnlyWhileFocusedOrOpen(SplitButtonChildButtonState state, string texture)
        {
            IPopupMenuSplitButtonPaintManager paintManager = Factory.PopupMenuSplitButtonPaintManager;
            SplitButton splitButton = new SplitButton();
            SplitButtonChildButton button = Sized(new SplitButtonChildButton(splitButton) { State = (int)state }, 30, 24);
            // Paints the 30x24 button on each call and samples its centre (15,12). This lets the
            // same state be checked again after the split button's popup or focus changes.
            Func<Color> painted = () =>
            {
                using (Bitmap bitmap = Paint(button, e => paintManager.PaintButtonBackground(button, button.ClientRectangle, e)))
                {
                    return bitmap.GetPixel(15, 12);
                }
            };

            // The popup is closed and the split button has no focus, so nothing is painted
            // whatever the child state.
            Assert.Equal(Blank, painted());
            splitButton.IsPopupOpen = true;
            Assert.Equal(Art(texture), painted());
            splitButton.IsPopupOpen = false;
            // Focus shows the split button on a new form. The using block disposes that form once
            // the painted pixel has been checked.
            using (Focus(splitButton))
            {
                Assert.Equal(Art(texture), painted());
            }
        }

        [Theory]
        [InlineData(SplitButtonChildDropDownState.Pressed, "ButtonPressing")]
        [InlineData(SplitButtonChildDropDownState.Hovered, null)]
        public void PopupMenuSplitButtonDropDownIsPaintedOnlyWhileFocusedOrOpen(SplitButtonChildDropDownState state, string texture)
        {
            IPopupMenuSplitButtonPaintManager paintManager = Factory.PopupMenuSplitButtonPaintManager;
            SplitButton splitButton = new SplitButton();
            SplitButtonChildDropDown dropDown = Sized(splitButton.DropDown, 22, 24);
            dropDown.State = (int)state;
            Func<Color> painted = () =>
            {
                using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
                {
                    return bitmap.GetPixel(1, 1);
                }
            };

            Assert.Equal(Blank, painted());
            splitButton.IsPopupOpen = true;
            Assert.Equal(Art(texture), painted());
        }

        /// <summary>
        /// The selection is drawn over the whole control, the image box over the bounds it is given.
        /// </summary>
        private static void AssertDrawsSelectionAndImageBox(Action<Control, PaintEventArgs> drawSelection, Action<Control, PaintEventArgs, Rectangle> drawImageBox)
        {
            // A 120x22 control stands in for a menu item. The manager is only given its size and a
            // PaintEventArgs.
            Control item = Sized(new Control(), 120, 22);

            using (Bitmap bitmap = Paint(item, e => drawSelection(item, e)))
            {
                Assert.Equal(Art("PopupMenuItemSelection"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("PopupMenuItemSelection"), bitmap.GetPixel(118, 20));
                // The rectangle spans x 1 to 118 and y 1 to 20. It leaves out the 1-pixel outer
                // ring, so only the inside of the selection must be fully covered.
                Assert.True(Covered(bitmap, new Rectangle(1, 1, 118, 20)), "every stretched part is painted");
            }

            // The image box is given 25x20 bounds at the origin, matching DefaultImageBoxWidth.
            // (23,18) lies inside these bounds and (26,10) lies just to the right of them.
            using (Bitmap bitmap = Paint(item, e => drawImageBox(item, e, new Rectangle(0, 0, 25, 20))))
            {
                Assert.Equal(Art("PopupMenuImageBoxBackground"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("PopupMenuImageBoxBackground"), bitmap.GetPixel(23, 18));
                // A Blank pixel past the given width shows that DrawImageBox stays inside the
                // rectangle it is passed, rather than filling the whole item.
                Assert.Equal(Blank, bitmap.GetPixel(26, 10));
            }
        }
    }
}
