/*
 * Checks what the Backstage theme's paint managers and static methods return for Elegant.Ui
 * controls in given states and flat styles: texture glyphs, colours, paddings, sizes and fonts.
 * Each case builds a control, sets its State from one of the state enums cast to int, and queries
 * Backstage directly. Painting cases draw a control into the bitmap that Paint returns and compare
 * chosen pixels with the Art colour of a named texture, which pins both the texture and where it
 * lands. Repeated Assert.Same checks require that states showing one texture hand back one shared
 * glyph object, even across separate control instances.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Elegant.Ui;
using Xunit;
using Button = Elegant.Ui.Button;
using ButtonState = Elegant.Ui.ButtonState;
using CheckBoxState = Elegant.Ui.CheckBoxState;
using ComboBox = Elegant.Ui.ComboBox;
using ComboBoxState = Elegant.Ui.ComboBoxState;
using Control = Elegant.Ui.Control;
using DateTimePicker = Elegant.Ui.DateTimePicker;
using NumericUpDown = Elegant.Ui.NumericUpDown;
using Panel = Elegant.Ui.Panel;
using RadioButtonState = Elegant.Ui.RadioButtonState;
using TextBoxState = Elegant.Ui.TextBoxState;
using TickStyle = Elegant.Ui.TickStyle;

namespace Office2013RedDarkGrey.Tests
{
    /// <summary>
    /// Sized, Paint, Art, AssertTexture, AssertColor, ByState, Focus, PartGlyph and the Grey and
    /// Blank colours are used unqualified, so they come from ThemeTest or its bases.
    /// </summary>
    public class BackstageViewTests : ThemeTest
    {
        [Fact]
        public void BackstageViewLaysOutAndPaintsItsAreas()
        {
            // The 60 by 40 size puts pixel (58, 38), read after PaintBackground, two pixels inside
            // the bottom-right corner, so the background is expected to reach the view's far edge.
            BackstageView view = Sized(new BackstageView(), 60, 40);
            BackstageViewButton button = new BackstageViewButton();
            BackstageViewPage page = new BackstageViewPage();
            Control tab = new ToggleButton();

            Assert.Equal(Padding.Empty, Backstage.GetPadding(view));
            Assert.Equal(new Padding(0, 7, 0, 22), Backstage.GetBackstageViewNavigationBarPadding(view, new Control()));
            Assert.Equal(new Padding(22, 12, 10, 12), Backstage.GetBackstageViewButtonPadding(view, button));
            // Tabs, here a ToggleButton, are expected to get the same padding as buttons, so a
            // change to one side needs the matching change to the other.
            Assert.Equal(new Padding(22, 12, 10, 12), Backstage.GetBackstageViewTabPadding(view, tab));
            Assert.Equal(Padding.Empty, Backstage.GetBackstageViewButtonMargin(view, button));
            Assert.Equal(new Padding(0, 1, 2, 1), Backstage.GetBackstageViewPagePadding(view, page));
            Assert.Equal(Padding.Empty, Backstage.GetBackstageViewPageContainerPadding(view));
            Assert.Equal(5, Backstage.GetBackstageViewButtonImageToTextSpace(view, button));
            Assert.Equal(new Size(0, 1), Backstage.GetBackstageViewSeparatorSize(view, new BackstageViewSeparator()));
            AssertTexture("BVPageBackground", Backstage.GetBackstageViewPageBackground(view, page));
            AssertTexture("BVNavigationBarBackground", Backstage.GetBackstageViewNavigationBarBackground(view, new Control()));
            AssertTexture("BVNavBarSeparator", Backstage.GetBackstageViewSeparatorBackgroundGlyph(view, new BackstageViewSeparator()));
            AssertColor(Color.White, Backstage.GetBackstageViewButtonTextColor(view, button));
            AssertColor(Color.White, Backstage.GetBackstageViewTabTextColor(view, tab));
            // The chained assignment disables the button and the tab in one step; both then expect
            // the same grey (167, 167, 167).
            button.Enabled = tab.Enabled = false;
            AssertColor(Color.FromArgb(167, 167, 167), Backstage.GetBackstageViewButtonTextColor(view, button));
            AssertColor(Color.FromArgb(167, 167, 167), Backstage.GetBackstageViewTabTextColor(view, tab));
            // A disabled plain Control gets the same grey as a disabled ToggleButton, so the tab
            // text colour is expected to follow Enabled rather than the control's type.
            AssertColor(Color.FromArgb(167, 167, 167), Backstage.GetBackstageViewTabTextColor(view, new Control { Enabled = false }));
            using (Bitmap bitmap = Paint(view, e => Backstage.PaintBackground(view, e)))
            {
                Assert.Equal(Art("BVBackground"), bitmap.GetPixel(58, 38));
            }
        }

        [Fact]
        public void BackstageViewPanelBackgroundFollowsThePanelStyle()
        {
            BackstageView view = new BackstageView();
            BackstageViewPanel panel = new BackstageViewPanel();

            // A panel with no style set is expected to use different textures for the left and
            // right sides.
            AssertTexture("BVLeftPaneBackground", Backstage.GetBackstageViewLeftPanelBackground(view, panel));
            AssertTexture("BVRightPaneBackground", Backstage.GetBackstageViewRightPanelBackground(view, panel));
            view.SetPanelStyle(panel, BackstageViewPanelStyle.SemiTransparent);
            AssertTexture("BVSemiTransparentPanelBackground", Backstage.GetBackstageViewLeftPanelBackground(view, panel));
            // Once the style is SemiTransparent the side no longer matters: both getters must
            // return the very same glyph object, not just equal textures.
            Assert.Same(Backstage.GetBackstageViewLeftPanelBackground(view, panel), Backstage.GetBackstageViewRightPanelBackground(view, panel));
        }

        [Fact]
        public void BackstageViewButtonBackgroundFollowsHoverFocusAndEnabled()
        {
            BackstageView view = new BackstageView();
            BackstageViewButton button = new BackstageViewButton();

            // An idle button is expected to get the shared Glyph.Empty instance, not null, which
            // is why Assert.Same is used.
            Assert.Same(Glyph.Empty, Backstage.GetBackstageViewButtonBackgroundGlyph(view, button));
            button.Hovered = true;
            Glyph hovered = Backstage.GetBackstageViewButtonBackgroundGlyph(view, button);
            AssertTexture("BVNavBarButtonHovered", hovered);
            // Disabling while still hovered is expected to switch to a texture of its own rather
            // than to an empty glyph.
            button.Enabled = false;
            AssertTexture("BVNavBarButtonDisabledHovered", Backstage.GetBackstageViewButtonBackgroundGlyph(view, button));
            button.Enabled = true;
            button.Hovered = false;
            // Focus is taken in a using block, so it lasts only for the assertion inside; a
            // focused but unhovered button must get the same glyph object as the hovered one.
            using (Focus(button))
            {
                Assert.Same(hovered, Backstage.GetBackstageViewButtonBackgroundGlyph(view, button));
            }
        }

        /// <summary>
        /// The rows show hover winning over pressed: pressed and hovered together expect
        /// BVTabHovered, and only a pressed tab that is not hovered expects BVTabPressed.
        /// </summary>
        [Theory]
        [InlineData(true, true, "BVTabHovered")]
        [InlineData(true, false, "BVTabPressed")]
        [InlineData(false, true, "BVTabHovered")]
        [InlineData(false, false, null)]
        public void BackstageViewTabBackgroundFollowsPressedAndHovered(bool pressed, bool hovered, string texture)
        {
            BackstageView view = new BackstageView();
            ToggleButton tab = new ToggleButton { Pressed = pressed, Hovered = hovered };

            AssertTexture(texture, Backstage.GetBackstageViewTabBackgroundGlyph(view, tab));
            // Two fresh tabs, one hovered and one hovered and pressed, must yield one glyph
            // object, so tab glyphs are shared rather than made per call.
            Assert.Same(Backstage.GetBackstageViewTabBackgroundGlyph(view, new ToggleButton { Hovered = true }),
                Backstage.GetBackstageViewTabBackgroundGlyph(view, new ToggleButton { Pressed = true, Hovered = true }));
        }

        [Fact]
        public void BackstageSliderPaintsWithTheHorizontalSliderTextures()
        {
            // Although the slider built below is vertical, its track, tick and thumb are expected
            // to use the horizontal slider textures.
            ISliderPaintManager paintManager = Backstage.SliderPaintManager;
            Slider slider = new Slider { Orientation = Orientation.Vertical, TickStyle = TickStyle.Both };
            // MousePressing is set, yet the thumb is expected to draw the hovered texture below.
            SliderThumb thumb = new SliderThumb(slider) { MousePressing = true };

            Assert.Equal(new Size(16, 16), paintManager.GetButtonSize(new SliderButton()));
            // The vertical thumb is 9 by 2 and becomes 2 by 9 once the slider turns horizontal, so
            // width and height swap with Orientation; the tick goes from 7 by 1 with
            // TickStyle.Both to 1 by 3 with TopLeft.
            Assert.Equal(new Size(9, 2), paintManager.GetThumbSize(thumb));
            Assert.Equal(new Size(7, 1), paintManager.GetTickSize(slider));
            Assert.Equal(2, paintManager.GetThumbOffset(thumb));
            AssertTexture("SliderHorizontalTrack", paintManager.GetTrackGlyph(new SliderTrack(slider)));
            AssertTexture("SliderHorizontalTick", paintManager.GetTickGlyph(slider));
            AssertTexture("SliderHorizontalThumbHovered", paintManager.GetThumbGlyph(thumb));
            AssertTexture("SliderPreviousButtonHovered", paintManager.GetButtonGlyph(new SliderButton { Direction = PreviousNextDirection.Previous, Hovered = true }));
            // This button has no Direction set and is expected to draw the next-button texture, so
            // Next is what an unset Direction gives.
            AssertTexture("SliderNextButtonDisabled", paintManager.GetButtonGlyph(new SliderButton { Enabled = false }));
            thumb.Enabled = false;
            // A disabled thumb expects a null texture name, while the disabled slider button above
            // expects SliderNextButtonDisabled.
            AssertTexture(null, paintManager.GetThumbGlyph(thumb));
            slider.Orientation = Orientation.Horizontal;
            slider.TickStyle = TickStyle.TopLeft;
            Assert.Equal(new Size(2, 9), paintManager.GetThumbSize(thumb));
            Assert.Equal(new Size(1, 3), paintManager.GetTickSize(slider));
        }

        [Fact]
        public void BackstageTextBoxesFollowTheTextBoxState()
        {
            // The plain and masked text box managers run through the same expectations in one
            // loop; they must still be separate objects, as the check after the loop requires.
            foreach (IInputControlWithLabelPaintManager paintManager in new IInputControlWithLabelPaintManager[] { Backstage.TextBoxPaintManager, Backstage.MaskedTextBoxPaintManager })
            {
                InputControlWithLabel textBox = new InputControlWithLabel();
                // The result is indexed in the order the states are listed, so borders[0] is
                // Normal and borders[6] is Disabled.
                Glyph[] borders = ByState(textBox, paintManager.GetBorderGlyph,
                    TextBoxState.Normal, TextBoxState.Hovered, TextBoxState.Focused, TextBoxState.Selected,
                    TextBoxState.ReadOnly, TextBoxState.ReadOnlyFocused, TextBoxState.Disabled);

                AssertTexture("BVTextBoxNormalBackground", borders[0]);
                AssertTexture("BVTextBoxHoveredBackground", borders[1]);
                // Hovered, Focused and Selected must share one glyph, and ReadOnly,
                // ReadOnlyFocused and Disabled must share the disabled one, so a read-only box is
                // drawn like a disabled one.
                Assert.Same(borders[1], borders[2]);
                Assert.Same(borders[1], borders[3]);
                AssertTexture("BVTextBoxDisabledBackground", borders[4]);
                Assert.Same(borders[4], borders[5]);
                Assert.Same(borders[4], borders[6]);
                Assert.Equal(new Padding(3), paintManager.GetBorderThickness(textBox));
                Assert.Equal(new Padding(0, 1, 0, 1), paintManager.GetEditorAreaSpace(textBox));
                // These colours are read from the same textBox after ByState has set states on it,
                // and the expected Grey160 on Grey250 differ from the Normal colours checked
                // further down.
                AssertColor(Grey160, paintManager.GetTextColor(textBox));
                AssertColor(Grey250, paintManager.GetEditorAreaBackColor(textBox));
                // ReadOnlySelected keeps the white editor area of an editable box but greys the
                // text to 141, between the Normal Grey59 and the Grey160 above.
                textBox.State = (int)TextBoxState.ReadOnlySelected;
                AssertColor(Color.FromArgb(141, 141, 141), paintManager.GetTextColor(textBox));
                AssertColor(Color.White, paintManager.GetEditorAreaBackColor(textBox));
                textBox.State = (int)TextBoxState.Normal;
                AssertColor(Grey59, paintManager.GetTextColor(textBox));
                AssertColor(Color.White, paintManager.GetEditorAreaBackColor(textBox));
            }

            Assert.NotSame(Backstage.TextBoxPaintManager, Backstage.MaskedTextBoxPaintManager);
        }

        [Fact]
        public void BackstageComboBoxPaintsItsBorderAndDropDownButtonByState()
        {
            IComboBoxPaintManager paintManager = Backstage.ComboBoxPaintManager;
            // Pressed is expected to give the hovered border texture, the same border the hovered
            // row of the next theory expects.
            ComboBox comboBox = new ComboBox { State = (int)ComboBoxState.Pressed };
            // The drop-down is 17 by 20 and the arrow 5 by 4; centred with integer halving, the
            // arrow's left edge is (17 - 5) / 2 = 6 and its top (20 - 4) / 2 = 8, so it covers x 6
            // to 10 and y 8 to 11, which is what the pixel checks below probe.
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            comboBox.Controls.Add(dropDown);

            // The button width is expected to match the system's vertical scroll bar width, so it
            // follows the machine's settings rather than a fixed number.
            Assert.Equal(SystemInformation.VerticalScrollBarWidth, paintManager.GetDropDownButtonWidth(comboBox));
            Assert.Equal(new Size(5, 4), paintManager.GetDropDownArrowSize(dropDown));
            AssertTexture("BVTextBoxHoveredBackground", paintManager.GetBorderGlyph(comboBox));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(comboBox));
            AssertColor(Grey59, paintManager.GetTextColor(comboBox));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                // (1, 1) lies outside the arrow and shows the button background; (6, 8) and (10,
                // 11) are the arrow's corners, while (11, 8) and (6, 12) sit one pixel past its
                // right and bottom edges and must show the background again.
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(6, 8));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(10, 11));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(11, 8));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(6, 12));
            }

            comboBox.State = (int)ComboBoxState.Disabled;
            comboBox.Enabled = false;
            AssertTexture("BVTextBoxDisabledBackground", paintManager.GetBorderGlyph(comboBox));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(comboBox));
            AssertColor(Grey160, paintManager.GetTextColor(comboBox));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                // The disabled drop-down is expected to paint no button background at (1, 1), only
                // the disabled arrow, whose pixel (8, 10) lies inside the x 6 to 10, y 8 to 11
                // arrow area.
                Assert.Equal(Blank, bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowDisabled"), bitmap.GetPixel(8, 10));
            }
        }

        [Theory]
        [InlineData(ComboBoxState.Normal, "BVTextBoxNormalBackground", null)]
        [InlineData(ComboBoxState.Hovered, "BVTextBoxHoveredBackground", "ButtonHovered")]
        [InlineData(ComboBoxState.HoveredAndPressed, "BVTextBoxHoveredBackground", "ButtonHovered")]
        [InlineData(ComboBoxState.Focused, "BVTextBoxHoveredBackground", null)]
        public void BackstageComboBoxBorderAndDropDownFollowItsState(ComboBoxState state, string border, string button)
        {
            IComboBoxPaintManager paintManager = Backstage.ComboBoxPaintManager;
            ComboBox comboBox = new ComboBox { State = (int)state };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            comboBox.Controls.Add(dropDown);

            AssertTexture(border, paintManager.GetBorderGlyph(comboBox));
            // Picks a reference state expected to share the border texture and requires the very
            // same glyph object; for example Focused expects the hovered texture, so its glyph
            // must be the one a Hovered combo box gets.
            ComboBoxState sameTexture = border == "BVTextBoxHoveredBackground" ? ComboBoxState.Hovered : ComboBoxState.Normal;
            Assert.Same(paintManager.GetBorderGlyph(new ComboBox { State = (int)sameTexture }), paintManager.GetBorderGlyph(comboBox));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                // (1, 1) is outside the centred arrow, so it shows only the button background;
                // Normal and Focused expect none there, even though Focused already draws the
                // hovered border.
                Assert.Equal(Art(button), bitmap.GetPixel(1, 1));
            }
        }

        [Fact]
        public void ComboBoxPopupGlyphsComeFromTheItemSkin()
        {
            IComboBoxPaintManager paintManager = Backstage.ComboBoxPaintManager;
            // Two glyphs of different colours are made so Assert.Same can tell which one a getter
            // returned.
            Glyph selection = new Glyph(Color.Red, string.Empty);
            Glyph header = new Glyph(Color.Blue, string.Empty);
            ComboBoxDropDownListItemSkin skin = new ComboBoxDropDownListItemSkin { SelectionGlyph = selection, ColumnsHeaderGlyph = header };

            Assert.Same(selection, paintManager.GetDropDownPopupItemSelectionGlyph(new ComboBoxDropDownListItem { Skin = skin }));
            Assert.Same(header, paintManager.GetDropDownPopupColumnsHeaderGlyph(new ComboBoxDropDownColumnsHeader { Skin = skin }));
            // An item with no skin, or a header whose skin is not a ComboBoxDropDownListItemSkin,
            // is expected to fall back to Glyph.Empty rather than throw or return null.
            Assert.Same(Glyph.Empty, paintManager.GetDropDownPopupItemSelectionGlyph(new ComboBoxDropDownListItem()));
            Assert.Same(Glyph.Empty, paintManager.GetDropDownPopupColumnsHeaderGlyph(new ComboBoxDropDownColumnsHeader { Skin = new CheckBoxSkin() }));
        }

        [Fact]
        public void BackstageNumericUpDownFollowsItsStateAndItsButtons()
        {
            INumericUpDownPaintManager paintManager = Backstage.NumericUpDownPaintManager;
            NumericUpDown numericUpDown = new NumericUpDown();

            // The border is expected to be 3 thick on the left and 1 elsewhere, unlike the even 3
            // of the text boxes, and the up-down buttons are expected to overlap the border.
            Assert.True(paintManager.IsUpDownButtonsIntersectWithBorder(numericUpDown));
            Assert.Equal(new Padding(3, 1, 1, 1), paintManager.GetBorderThickness(numericUpDown));
            // As with the text boxes, the array follows the listed order: MouseOver and
            // MouseOverDown share the hovered glyph, and borders[3] to borders[5] share the
            // disabled one.
            Glyph[] borders = ByState(numericUpDown, paintManager.GetBorderGlyph, NumericUpDownState.Normal, NumericUpDownState.MouseOver,
                NumericUpDownState.MouseOverDown, NumericUpDownState.MouseOverDownInsideUp, NumericUpDownState.DisabledMouseOverUp, NumericUpDownState.Disabled);
            AssertTexture("BVTextBoxNormalBackground", borders[0]);
            AssertTexture("BVTextBoxHoveredBackground", borders[1]);
            Assert.Same(borders[1], borders[2]);
            AssertTexture("BVTextBoxDisabledBackground", borders[3]);
            Assert.Same(borders[3], borders[4]);
            Assert.Same(borders[3], borders[5]);
            AssertColor(Grey160, paintManager.GetTextColor(numericUpDown));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(numericUpDown));
            // DisabledMouseOver greys the text to 141 while Hovered gives Grey59 on white; the
            // first colour check above runs after ByState has changed the state.
            numericUpDown.State = (int)NumericUpDownState.DisabledMouseOver;
            AssertColor(Color.FromArgb(141, 141, 141), paintManager.GetTextColor(numericUpDown));
            numericUpDown.State = (int)NumericUpDownState.Hovered;
            AssertColor(Grey59, paintManager.GetTextColor(numericUpDown));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(numericUpDown));

            // The expected ButtonPressing follows the button's own Pressed state while the parent
            // stays Hovered. For a 17 by 11 button and a 5 by 4 arrow the top is (11 - 4) / 2 = 3,
            // so (6, 3) is the arrow's top-left pixel and (6, 2), one row above, must still be
            // background.
            NumericUpDownButton up = Sized(new NumericUpDownButton(numericUpDown) { IsUpButton = true, State = (int)NumericUpDownButtonState.Pressed }, 17, 11);
            using (Bitmap bitmap = Paint(up, e => paintManager.PaintUpDownButton(up, e)))
            {
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("UpArrowNormal"), bitmap.GetPixel(6, 3));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(6, 2));
            }

            // A disabled button with IsUpButton unset is expected to draw no background and the
            // disabled drop-down arrow, with (8, 5) inside the x 6 to 10, y 3 to 6 arrow area.
            NumericUpDownButton down = Sized(new NumericUpDownButton(numericUpDown) { Enabled = false }, 17, 11);
            using (Bitmap bitmap = Paint(down, e => paintManager.PaintUpDownButton(down, e)))
            {
                Assert.Equal(Blank, bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowDisabled"), bitmap.GetPixel(8, 5));
            }
        }

        /// <summary>
        /// Up or down and left or right alignment vary between rows without changing the expected
        /// texture, so only the button state picks it; both pressed-while-over states expect
        /// NumericUpDownButtonEditorHovered.
        /// </summary>
        [Theory]
        [InlineData(NumericUpDownButtonState.MouseOver, true, LeftRightAlignment.Right, "ButtonHovered")]
        [InlineData(NumericUpDownButtonState.MouseOver, false, LeftRightAlignment.Left, "ButtonHovered")]
        [InlineData(NumericUpDownButtonState.Pressed, false, LeftRightAlignment.Right, "ButtonPressing")]
        [InlineData(NumericUpDownButtonState.Pressed, true, LeftRightAlignment.Left, "ButtonPressing")]
        [InlineData(NumericUpDownButtonState.PressedWhenMouseIsOver, true, LeftRightAlignment.Right, "NumericUpDownButtonEditorHovered")]
        [InlineData(NumericUpDownButtonState.PressedWhenMouseIsOverOpposite, false, LeftRightAlignment.Left, "NumericUpDownButtonEditorHovered")]
        [InlineData(NumericUpDownButtonState.Normal, true, LeftRightAlignment.Right, null)]
        public void BackstageNumericUpDownButtonFollowsItsState(NumericUpDownButtonState state, bool isUpButton, LeftRightAlignment align, string texture)
        {
            NumericUpDownButton button = Sized(new NumericUpDownButton(new NumericUpDown { UpDownAlign = align }) { State = (int)state, IsUpButton = isUpButton }, 17, 11);

            using (Bitmap bitmap = Paint(button, e => Backstage.NumericUpDownPaintManager.PaintUpDownButton(button, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
            }
        }

        [Fact]
        public void BackstageDateTimePickerPaintsItsBorderButtonsAndFields()
        {
            IDateTimePickerPaintManager paintManager = Backstage.DateTimePickerPaintManager;
            // HoveredAndDropDown is expected to give the hovered border and, on the drop-down, the
            // hovered button background.
            DateTimePicker picker = new DateTimePicker { State = (int)DateTimePickerState.HoveredAndDropDown };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            picker.Controls.Add(dropDown);

            Assert.True(paintManager.IsUpDownButtonsIntersectWithBorder(picker));
            Assert.Equal(SystemInformation.VerticalScrollBarWidth, paintManager.GetUpDownButtonWidth(picker));
            AssertTexture("BVTextBoxHoveredBackground", paintManager.GetBorderGlyph(picker));
            AssertColor(Color.White, paintManager.GetEditorAreaBackColor(picker));
            AssertColor(Grey59, paintManager.GetFieldTextColor(picker));
            AssertColor(Grey59, paintManager.GetSelectedFieldTextColor(picker));
            // Selected fields keep the Grey59 text and are marked only by the light blue (136,
            // 195, 255) background.
            AssertColor(Color.FromArgb(136, 195, 255), paintManager.GetSelectedFieldBackgroundColor(picker));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                Assert.Equal(Art("ButtonHovered"), bitmap.GetPixel(1, 1));
                // (8, 10) lies in the arrow's x 6 to 10, y 8 to 11 area on the 17 by 20 drop-down.
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 10));
            }

            // The up button is 17 by 11, so the arrow spans x 6 to 10 and y 3 to 6 and (8, 5)
            // falls inside it.
            DateTimePickerUpDownButton up = Sized(new DateTimePickerUpDownButton { IsUpButton = true, State = (int)DateTimePickerUpDownButtonState.Hovered }, 17, 11);
            using (Bitmap bitmap = Paint(up, e => paintManager.PaintUpDownButton(up, e)))
            {
                Assert.Equal(Art("ButtonHovered"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("UpArrowNormal"), bitmap.GetPixel(8, 5));
            }

            // The drop-down and up-down buttons both show ButtonHovered here, yet they must come
            // back as different glyph objects.
            Assert.NotSame(PartGlyph(paintManager, "GetDropDownButtonGlyph", dropDown), PartGlyph(paintManager, "GetUpDownButtonGlyph", up));
            picker.State = (int)DateTimePickerState.Disabled;
            picker.Enabled = false;
            AssertTexture("BVTextBoxDisabledBackground", paintManager.GetBorderGlyph(picker));
            AssertColor(Grey250, paintManager.GetEditorAreaBackColor(picker));
            AssertColor(Grey160, paintManager.GetFieldTextColor(picker));
        }

        /// <summary>
        /// The rows show the drop-down button following more than the state name: ErrorChecked is
        /// treated like Hovered, while DropDownHovered alone expects the normal border and no
        /// button background.
        /// </summary>
        [Theory]
        [InlineData(DateTimePickerState.Normal, "BVTextBoxNormalBackground", null)]
        [InlineData(DateTimePickerState.Hovered, "BVTextBoxHoveredBackground", "ButtonNormal")]
        [InlineData(DateTimePickerState.ErrorChecked, "BVTextBoxHoveredBackground", "ButtonNormal")]
        [InlineData(DateTimePickerState.DropDownPressed, "BVTextBoxHoveredBackground", "ButtonPressing")]
        [InlineData(DateTimePickerState.FocusedAndHoveredAndDropDown, "BVTextBoxHoveredBackground", "ButtonHovered")]
        [InlineData(DateTimePickerState.DropDownHovered, "BVTextBoxNormalBackground", null)]
        public void BackstageDateTimePickerBorderAndDropDownFollowItsState(DateTimePickerState state, string border, string button)
        {
            IDateTimePickerPaintManager paintManager = Backstage.DateTimePickerPaintManager;
            DateTimePicker picker = new DateTimePicker { State = (int)state };
            DropDown dropDown = Sized(new DropDown(), 17, 20);
            picker.Controls.Add(dropDown);

            AssertTexture(border, paintManager.GetBorderGlyph(picker));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownButton(dropDown, e)))
            {
                Assert.Equal(Art(button), bitmap.GetPixel(1, 1));
            }
        }

        /// <summary>
        /// Focused and Disabled both expect ButtonNormal and MouseOver expects no texture; the
        /// arrow pixel (8, 5) expects DropDownArrowNormal in every row, so the arrow is expected
        /// not to follow this button's state and, with IsUpButton unset, to be the down arrow.
        /// </summary>
        [Theory]
        [InlineData(DateTimePickerUpDownButtonState.Hovered, "ButtonHovered")]
        [InlineData(DateTimePickerUpDownButtonState.Pressed, "ButtonPressing")]
        [InlineData(DateTimePickerUpDownButtonState.Focused, "ButtonNormal")]
        [InlineData(DateTimePickerUpDownButtonState.Disabled, "ButtonNormal")]
        [InlineData(DateTimePickerUpDownButtonState.MouseOver, null)]
        public void BackstageDateTimePickerUpDownButtonFollowsItsState(DateTimePickerUpDownButtonState state, string texture)
        {
            DateTimePickerUpDownButton button = Sized(new DateTimePickerUpDownButton { State = (int)state }, 17, 11);

            using (Bitmap bitmap = Paint(button, e => Backstage.DateTimePickerPaintManager.PaintUpDownButton(button, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(8, 5));
            }
        }

        [Fact]
        public void BackstageButtonPaintsItsBackgroundByStateAndFlatStyle()
        {
            IButtonPaintManager paintManager = Backstage.ButtonPaintManager;
            // HoveredAndPressed is expected to paint ButtonPressing; (15, 10) is the centre of the
            // 30 by 20 button.
            Button button = Sized(new Button { State = (int)ButtonState.HoveredAndPressed }, 30, 20);

            // The padding is one pixel deeper at the bottom than on the other sides.
            Assert.Equal(new Padding(4, 4, 4, 5), paintManager.GetPadding(button));
            Assert.Equal(3, paintManager.GetImageToTextSpace(button));
            Assert.Equal(2, paintManager.GetDescriptionToTextSpace(button));
            AssertColor(Color.FromArgb(38, 38, 38), paintManager.GetTextColor(button));
            using (Bitmap bitmap = Paint(button, e => paintManager.PaintBackground(button, button.ClientRectangle, e)))
            {
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(15, 10));
            }

            button.Enabled = false;
            // Disabled text greys from (38, 38, 38) to (177, 177, 177).
            AssertColor(Color.FromArgb(177, 177, 177), paintManager.GetTextColor(button));
        }

        /// <summary>
        /// Flat and Popup drop the background when idle or disabled and switch to Flat-named
        /// textures when hovered or pressed, while Standard draws a texture for every state listed.
        /// </summary>
        [Theory]
        [InlineData(ButtonState.Normal, FlatStyle.Standard, "ButtonNormal")]
        [InlineData(ButtonState.FocusedAndHovered, FlatStyle.Standard, "ButtonHovered")]
        [InlineData(ButtonState.FocusedAndHoveredAndPressed, FlatStyle.Standard, "ButtonPressing")]
        [InlineData(ButtonState.Disabled, FlatStyle.Standard, "ButtonDisabled")]
        [InlineData(ButtonState.Normal, FlatStyle.Flat, null)]
        [InlineData(ButtonState.Disabled, FlatStyle.Flat, null)]
        [InlineData(ButtonState.FocusedAndHovered, FlatStyle.Flat, "ButtonFlatHovered")]
        [InlineData(ButtonState.FocusedAndPressed, FlatStyle.Popup, "ButtonFlatPressed")]
        public void BackstageButtonBackgroundFollowsStateAndFlatStyle(ButtonState state, FlatStyle flatStyle, string texture)
        {
            IButtonPaintManager paintManager = Backstage.ButtonPaintManager;
            Button button = new Button { State = (int)state, FlatStyle = flatStyle };

            AssertTexture(texture, paintManager.GetBackgroundGlyph(button));
            // A second button in the same state and style must return the same glyph object.
            Assert.Same(paintManager.GetBackgroundGlyph(button), paintManager.GetBackgroundGlyph(new Button { State = (int)state, FlatStyle = flatStyle }));
        }

        [Fact]
        public void BackstageDropDownHasAnArrowThatFillsItsBounds()
        {
            IDropDownPaintManager paintManager = Backstage.DropDownPaintManager;
            DropDown dropDown = new DropDown { State = (int)DropDownState.PressedOutside };

            // PressedOutside is expected to paint ButtonPressing like a press inside the
            // drop-down.
            Assert.Equal(new Size(5, 4), paintManager.GetArrowSize(dropDown));
            Assert.Equal(3, paintManager.GetTextToDropDownArrowSpace(dropDown));
            AssertTexture("ButtonPressing", paintManager.GetBackgroundGlyph(dropDown));
            // The arrow glyph is rendered into a 20 by 20 rectangle and both (1, 1) and (18, 18)
            // expect the arrow, so the glyph fills whatever rectangle it is given; the 5 by 4
            // centring seen in the combo box checks must come from the caller.
            Glyph arrow = paintManager.GetArrowGlyph(dropDown);
            using (Bitmap bitmap = Paint(Sized(new Control(), 20, 20), e => arrow.Render(dropDown, e.Graphics, new Rectangle(0, 0, 20, 20))))
            {
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(18, 18));
            }

            dropDown.Enabled = false;
            AssertTexture("DropDownArrowDisabled", paintManager.GetArrowGlyph(dropDown));
        }

        /// <summary>
        /// A state animating towards hover already expects ButtonHovered, and the Flat and Popup
        /// styles expect no background when Normal or Disabled.
        /// </summary>
        [Theory]
        [InlineData(DropDownState.AnimatingNormalToHover, FlatStyle.Flat, "ButtonHovered")]
        [InlineData(DropDownState.Hovered, FlatStyle.Standard, "ButtonHovered")]
        [InlineData(DropDownState.Pressed, FlatStyle.Flat, "ButtonPressing")]
        [InlineData(DropDownState.Disabled, FlatStyle.Standard, "ButtonDisabled")]
        [InlineData(DropDownState.Disabled, FlatStyle.Flat, null)]
        [InlineData(DropDownState.Normal, FlatStyle.Standard, "ButtonNormal")]
        [InlineData(DropDownState.Normal, FlatStyle.Popup, null)]
        public void BackstageDropDownBackgroundFollowsStateAndFlatStyle(DropDownState state, FlatStyle flatStyle, string texture)
        {
            AssertTexture(texture, Backstage.DropDownPaintManager.GetBackgroundGlyph(new DropDown { State = (int)state, FlatStyle = flatStyle }));
        }

        /// <summary>
        /// Pressed toggle states under Flat get their own ButtonFlat textures, while Hovered and
        /// Pressing expect the shared ButtonHovered and ButtonPressing in either style; Unchecking
        /// under Flat expects ButtonFlatPressing.
        /// </summary>
        [Theory]
        [InlineData(ToggleButtonState.Hovered, FlatStyle.Flat, "ButtonHovered")]
        [InlineData(ToggleButtonState.Pressing, FlatStyle.Standard, "ButtonPressing")]
        [InlineData(ToggleButtonState.Unchecking, FlatStyle.Flat, "ButtonFlatPressing")]
        [InlineData(ToggleButtonState.Pressed, FlatStyle.Standard, "ButtonPressed")]
        [InlineData(ToggleButtonState.Pressed, FlatStyle.Flat, "ButtonFlatPressed")]
        [InlineData(ToggleButtonState.PressedHoveredClickOnce, FlatStyle.Standard, "ButtonPressedHovered")]
        [InlineData(ToggleButtonState.PressedHovered, FlatStyle.Flat, "ButtonFlatPressedHovered")]
        [InlineData(ToggleButtonState.PressedDisabled, FlatStyle.Standard, "ButtonPressedDisabled")]
        [InlineData(ToggleButtonState.PressedDisabled, FlatStyle.Flat, "ButtonFlatPressedDisabled")]
        [InlineData(ToggleButtonState.Disabled, FlatStyle.Standard, "ButtonDisabled")]
        [InlineData(ToggleButtonState.Disabled, FlatStyle.Flat, null)]
        [InlineData(ToggleButtonState.Normal, FlatStyle.Standard, "ButtonNormal")]
        [InlineData(ToggleButtonState.Normal, FlatStyle.Flat, null)]
        public void BackstageToggleButtonBackgroundFollowsStateAndFlatStyle(ToggleButtonState state, FlatStyle flatStyle, string texture)
        {
            AssertTexture(texture, Backstage.ToggleButtonPaintManager.GetBackgroundGlyph(new ToggleButton { State = (int)state, FlatStyle = flatStyle }));
        }

        [Fact]
        public void BackstageSplitButtonPaintsItsPartsAndTheArrowCentred()
        {
            ISplitButtonPaintManager paintManager = Backstage.SplitButtonPaintManager;
            // Pressed_WithHoveredDropDown is expected to give the hovered text box border as the
            // split button's background.
            SplitButton splitButton = new SplitButton { State = (int)SplitButtonState.Pressed_WithHoveredDropDown };
            // The drop-down is 12 by 24, so a 5 by 4 arrow centred in it starts at x (12 - 5) / 2
            // = 3 and y (24 - 4) / 2 = 10 and covers x 3 to 7, y 10 to 13; (3, 10) and (7, 13) are
            // its corners and (8, 10) lies just right of it.
            SplitButtonChildDropDown dropDown = Sized(splitButton.DropDown, 12, 24);
            dropDown.State = (int)SplitButtonChildDropDownState.Checked_Hovered;
            // The description colour is set on the drop-down and expected back from the split
            // button's manager, so it is read from the drop-down.
            splitButton.DropDown.DescriptionTextColor = Color.Teal;

            Assert.Equal(new Padding(3, 3, 2, 5), paintManager.GetButtonPadding(splitButton));
            Assert.Equal(new Padding(3, 4, 4, 5), paintManager.GetDropDownPadding(splitButton));
            // The expected width 12 equals the width given to the drop-down above.
            Assert.Equal(12, paintManager.GetDropDownWidth(splitButton));
            Assert.Equal(3, paintManager.GetImageToTextSpace(splitButton));
            AssertColor(Grey59, paintManager.GetTextColor(splitButton));
            AssertColor(Color.Teal, paintManager.GetDescriptionTextColor(splitButton));
            AssertTexture("BVTextBoxHoveredBackground", paintManager.GetBackgroundGlyph(splitButton));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
            {
                // Checked_Hovered on the drop-down is expected to paint ButtonPressing at (1, 1).
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(1, 1));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(3, 10));
                Assert.Equal(Art("DropDownArrowNormal"), bitmap.GetPixel(7, 13));
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(8, 10));
            }

            SplitButtonChildButton button = Sized(new SplitButtonChildButton(splitButton) { State = (int)SplitButtonChildButtonState.Pressed }, 30, 24);
            using (Bitmap bitmap = Paint(button, e => paintManager.PaintButtonBackground(button, button.ClientRectangle, e)))
            {
                // (15, 12) is the centre of the 30 by 24 child button.
                Assert.Equal(Art("ButtonPressing"), bitmap.GetPixel(15, 12));
            }

            // Disabling only the parent split button is expected to grey its text and switch the
            // drop-down's arrow to DropDownArrowDisabled at (5, 12), inside the arrow area.
            splitButton.Enabled = false;
            AssertColor(Grey160, paintManager.GetTextColor(splitButton));
            using (Bitmap bitmap = Paint(dropDown, e => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
            {
                Assert.Equal(Art("DropDownArrowDisabled"), bitmap.GetPixel(5, 12));
            }
        }

        /// <summary>
        /// A hovered Flat split button expects the text box border texture, the same one the
        /// pressed split button above gets.
        /// </summary>
        [Theory]
        [InlineData(SplitButtonState.Hovered, FlatStyle.Flat, "BVTextBoxHoveredBackground")]
        [InlineData(SplitButtonState.Disabled, FlatStyle.Standard, "ButtonDisabled")]
        [InlineData(SplitButtonState.Disabled, FlatStyle.Flat, null)]
        [InlineData(SplitButtonState.Normal, FlatStyle.Standard, "ButtonNormal")]
        [InlineData(SplitButtonState.Normal, FlatStyle.Flat, null)]
        public void BackstageSplitButtonBackgroundFollowsStateAndFlatStyle(SplitButtonState state, FlatStyle flatStyle, string texture)
        {
            AssertTexture(texture, Backstage.SplitButtonPaintManager.GetBackgroundGlyph(new SplitButton { State = (int)state, FlatStyle = flatStyle }));
        }

        [Theory]
        [InlineData(SplitButtonChildButtonState.Hovered, FlatStyle.Standard, "ButtonHovered")]
        [InlineData(SplitButtonChildButtonState.Pressed, FlatStyle.Flat, "ButtonPressing")]
        [InlineData(SplitButtonChildButtonState.Disabled, FlatStyle.Standard, "BVSplitButtonChildButtonDisabled")]
        [InlineData(SplitButtonChildButtonState.Disabled, FlatStyle.Flat, null)]
        [InlineData(SplitButtonChildButtonState.Checked_Pressed, FlatStyle.Standard, null)]
        [InlineData(SplitButtonChildButtonState.Checked, FlatStyle.Standard, "BVSplitButtonChildButtonNormal")]
        [InlineData(SplitButtonChildButtonState.Normal, FlatStyle.Flat, null)]
        public void BackstageSplitButtonChildButtonFollowsItsState(SplitButtonChildButtonState state, FlatStyle flatStyle, string texture)
        {
            // FlatStyle is set on the parent split button only, so the child's expected texture
            // follows the parent's style; Checked_Pressed expects no texture while Checked expects
            // BVSplitButtonChildButtonNormal.
            SplitButtonChildButton button = Sized(new SplitButtonChildButton(new SplitButton { FlatStyle = flatStyle }) { State = (int)state }, 30, 24);

            using (Bitmap bitmap = Paint(button, e => Backstage.SplitButtonPaintManager.PaintButtonBackground(button, button.ClientRectangle, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(15, 12));
            }
        }

        [Theory]
        [InlineData(SplitButtonChildDropDownState.Hovered, "ButtonHovered")]
        [InlineData(SplitButtonChildDropDownState.Pressed, "ButtonPressing")]
        [InlineData(SplitButtonChildDropDownState.Normal, null)]
        public void BackstageSplitButtonDropDownFollowsItsState(SplitButtonChildDropDownState state, string texture)
        {
            // Normal expects no background at (1, 1), which lies outside the arrow area x 3 to 7,
            // y 10 to 13.
            SplitButtonChildDropDown dropDown = Sized(new SplitButton().DropDown, 12, 24);
            dropDown.State = (int)state;

            using (Bitmap bitmap = Paint(dropDown, e => Backstage.SplitButtonPaintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, e)))
            {
                Assert.Equal(Art(texture), bitmap.GetPixel(1, 1));
            }
        }

        [Fact]
        public void BackstageCheckBoxSizesAndPlacesItsCheckMark()
        {
            ICheckBoxPaintManager paintManager = Backstage.CheckBoxPaintManager;
            ToggleButtonBase checkBox = new ToggleButtonBase { State = (int)CheckBoxState.CheckedNormal };

            // The check mark is 13 by 13 with a 4-pixel margin, and GetBackgroundGlyph is expected
            // to return null, not Glyph.Empty as the label and panel managers do.
            Assert.Equal(new Size(13, 13), paintManager.GetCheckMarkSize(checkBox));
            Assert.Equal(new Padding(4), paintManager.GetCheckMarkToContentMargin(checkBox));
            Assert.Null(paintManager.GetBackgroundGlyph(checkBox));
            AssertColor(Color.FromArgb(38, 38, 38), paintManager.GetTextColor(checkBox));
            Glyph checkMark = paintManager.GetCheckMarkGlyph(checkBox);
            // Rendering the glyph into a 13 by 13 control and finding the texture at both (0, 0)
            // and (12, 12) shows it fills the whole check mark area.
            using (Bitmap bitmap = Paint(Sized(new Control(), 13, 13), e => checkMark.Render(checkBox, e.Graphics, new Rectangle(0, 0, 13, 13))))
            {
                Assert.Equal(Art("CheckBoxCheckedNormal"), bitmap.GetPixel(0, 0));
                Assert.Equal(Art("CheckBoxCheckedNormal"), bitmap.GetPixel(12, 12));
            }
        }

        /// <summary>
        /// Each pressed state expects the texture for the change it leads to: Pressed is Checking,
        /// CheckedPressed is Unchecking and IndeterminatePressed is Determinating.
        /// </summary>
        [Theory]
        [InlineData(CheckBoxState.Normal, "CheckBoxNormal")]
        [InlineData(CheckBoxState.Hovered, "CheckBoxHovered")]
        [InlineData(CheckBoxState.Disabled, "CheckBoxDisabled")]
        [InlineData(CheckBoxState.Pressed, "CheckBoxChecking")]
        [InlineData(CheckBoxState.CheckedNormal, "CheckBoxCheckedNormal")]
        [InlineData(CheckBoxState.CheckedHovered, "CheckBoxCheckedHovered")]
        [InlineData(CheckBoxState.CheckedDisabled, "CheckBoxCheckedDisabled")]
        [InlineData(CheckBoxState.CheckedPressed, "CheckBoxUnchecking")]
        [InlineData(CheckBoxState.IndeterminateNormal, "CheckBoxIndeterminated")]
        [InlineData(CheckBoxState.IndeterminateHovered, "CheckBoxIndeterminatedHovered")]
        [InlineData(CheckBoxState.IndeterminateDisabled, "CheckBoxIndeterminatedDisabled")]
        [InlineData(CheckBoxState.IndeterminatePressed, "CheckBoxDeterminating")]
        public void BackstageCheckBoxCheckMarkFollowsItsState(CheckBoxState state, string texture)
        {
            AssertTexture(texture, Backstage.CheckBoxPaintManager.GetCheckMarkGlyph(new ToggleButtonBase { State = (int)state }));
        }

        [Fact]
        public void BackstageCheckBoxStatesThatShareATextureShareAGlyph()
        {
            ICheckBoxPaintManager paintManager = Backstage.CheckBoxPaintManager;
            // Glyphs come back in the order Hovered, Focused, Normal: focus is expected to draw
            // like hover, and Normal must differ.
            Glyph[] glyphs = ByState(new ToggleButtonBase(), paintManager.GetCheckMarkGlyph, CheckBoxState.Hovered, CheckBoxState.Focused, CheckBoxState.Normal);

            Assert.Same(glyphs[0], glyphs[1]);
            Assert.NotSame(glyphs[0], glyphs[2]);
        }

        /// <summary>
        /// Radio buttons expect the Backstage-specific BV textures in each listed state, with
        /// Checking and Unchecking getting textures of their own.
        /// </summary>
        [Theory]
        [InlineData(RadioButtonState.Normal, "BVRadioButtonNormal")]
        [InlineData(RadioButtonState.Hovered, "BVRadioButtonHovered")]
        [InlineData(RadioButtonState.Disabled, "BVRadioButtonDisabled")]
        [InlineData(RadioButtonState.Checking, "BVRadioButtonChecking")]
        [InlineData(RadioButtonState.CheckedNormal, "BVRadioButtonCheckedNormal")]
        [InlineData(RadioButtonState.CheckedHovered, "BVRadioButtonCheckedHovered")]
        [InlineData(RadioButtonState.CheckedDisabled, "BVRadioButtonCheckedDisabled")]
        [InlineData(RadioButtonState.Unchecking, "BVRadioButtonUnchecking")]
        public void BackstageRadioButtonCheckMarkFollowsItsState(RadioButtonState state, string texture)
        {
            IRadioButtonPaintManager paintManager = Backstage.RadioButtonPaintManager;

            AssertTexture(texture, paintManager.GetCheckMarkGlyph(new ToggleButtonBase { State = (int)state }));
            // The size is asked for on a button in its default state and is expected to be 13 by
            // 13 there as well.
            Assert.Equal(new Size(13, 13), paintManager.GetCheckMarkSize(new ToggleButtonBase()));
        }

        [Fact]
        public void BackstagePanelIsSemiTransparentOnlyWhenItsBackstageViewSaysSo()
        {
            IPanelPaintManager paintManager = Backstage.PanelPaintManager;
            BackstageView view = new BackstageView();
            Control page = new Control();
            Panel panel = new Panel();
            // The panel sits two levels below the view, on a page, so the view is expected to be
            // found up the parent chain and not only as the direct parent.
            view.Controls.Add(page);
            page.Controls.Add(panel);

            Assert.True(paintManager.SupportsTransparentBackColor);
            Assert.Equal(Size.Empty, paintManager.GetBorderSize(panel));
            // Text uses the Windows Forms default fore colour instead of a theme grey.
            AssertColor(System.Windows.Forms.Control.DefaultForeColor, paintManager.GetTextColor(panel));
            Assert.Same(Glyph.Empty, paintManager.GetBackgroundGlyph(panel));
            // Only after the view marks this panel SemiTransparent does it get a texture; a panel
            // outside any view and a plain Control still expect Glyph.Empty.
            view.SetPanelStyle(panel, BackstageViewPanelStyle.SemiTransparent);
            AssertTexture("BVSemiTransparentPanelBackground", paintManager.GetBackgroundGlyph(panel));
            Assert.Same(Glyph.Empty, paintManager.GetBackgroundGlyph(new Panel()));
            Assert.Same(Glyph.Empty, paintManager.GetBackgroundGlyph(new Control()));
        }

        [Fact]
        public void BackstageLabelColoursItsTextByEnabled()
        {
            ILabelPaintManager paintManager = Backstage.LabelPaintManager;
            Label label = new Label();

            Assert.Same(Glyph.Empty, paintManager.GetBackgroundGlyph(label));
            Assert.Equal(3, paintManager.GetImageToTextSpace(label));
            // Enabled label text is Grey59 and disabled Grey160, the same pair the separator
            // expects.
            AssertColor(Grey59, paintManager.GetTextColor(label));
            label.Enabled = false;
            AssertColor(Grey160, paintManager.GetTextColor(label));
        }

        [Fact]
        public void BackstageSeparatorTilesItsBackgroundAndWritesInABolderLargerFont()
        {
            ISeparatorPaintManager paintManager = Backstage.SeparatorPaintManager;
            BackstageViewSeparator separator = new BackstageViewSeparator();
            Glyph background = paintManager.GetBackgroundGlyph(separator);
            NativeFont font;

            Assert.True(paintManager.SupportsTransparentBackColor);
            Assert.Equal(new Padding(1, 0, 1, 3), paintManager.GetPadding(separator));
            AssertColor(Grey59, paintManager.GetTextColor(separator));
            AssertTexture("BvSeparator", background);
            // The background is cast to TextureGlyph to read its WrapMode, which must be Tile so
            // the separator texture repeats across its area.
            Assert.Equal(WrapMode.Tile, ((TextureGlyph)background).WrapMode);
            // ModifyTextFont is expected to return true and hand back a bold font two units larger
            // than the default, in the separator's own family; the expected size assumes the
            // separator carries the default font.
            Assert.True(paintManager.ModifyTextFont(separator, separator.Font, out font));
            Assert.True(font.Font.Bold);
            Assert.Equal(System.Windows.Forms.Control.DefaultFont.Size + 2, font.Font.Size);
            Assert.Equal(separator.Font.FontFamily, font.Font.FontFamily);
            separator.Enabled = false;
            AssertColor(Grey160, paintManager.GetTextColor(separator));
        }

        [Fact]
        public void BackstageSeparatorFontIsMadeOncePerFont()
        {
            ISeparatorPaintManager paintManager = Backstage.SeparatorPaintManager;
            BackstageViewSeparator separator = new BackstageViewSeparator();
            // The same Font instance is passed twice and a different one once, to show that the
            // made NativeFont is reused per font.
            Font first = new Font(FontFamily.GenericSansSerif, 8);
            NativeFont made, again, other;

            paintManager.ModifyTextFont(separator, first, out made);
            paintManager.ModifyTextFont(separator, first, out again);
            paintManager.ModifyTextFont(separator, new Font(FontFamily.GenericSerif, 8), out other);

            // Reuse is by reference: the same Font gives the same NativeFont object, while a serif
            // font of the same size gets its own, keeping its family.
            Assert.Same(made, again);
            Assert.NotSame(made, other);
            Assert.Equal(FontFamily.GenericSerif, other.Font.FontFamily);
        }
    }
}
