/*
 * Checks the paint managers that the inherited Factory supplies for list boxes, checked list
 * boxes, panels, group boxes and sliders, and the small check-box skin registered with
 * SkinManager. Most tests take one paint manager, ask it for sizes, colours and glyphs, and match
 * glyphs against named textures through AssertTexture or Art. Painting checks pass a callback to
 * the inherited Paint helper, sample pixels of the Bitmap it returns, and dispose that bitmap in a
 * using block. Blank is the value expected wherever nothing should be drawn. Several tests change
 * a control between calls, so their assertions depend on the order of the steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Common.Theme.Office2013RedDarkGrey;
using Xunit;
using CheckedListBox = Elegant.Ui.CheckedListBox;
using GroupBox = Elegant.Ui.GroupBox;
using ListBox = Elegant.Ui.ListBox;
using Panel = Elegant.Ui.Panel;
using TickStyle = Elegant.Ui.TickStyle;

namespace Office2013RedDarkGrey.Tests
{
    public class CommonControlTests : ThemeTest
    {
        [Fact]
        public void LoadHandsTheFactoryAndTheSmallCheckBoxSkinToTheLibrary()
        {
            // The factory is looked up through SkinManager under Product.Ribbon and then compared
            // by reference with the static factory on Elegant.Ui.Control, so both lookups must
            // return the one instance.
            object factory = SkinManager.GetPaintManagerFactory(Product.Ribbon);

            Assert.IsType<CommonPaintManagerFactory>(factory);
            Assert.Same(factory, Elegant.Ui.Control.CommonPaintManagerFactory);
            // The 13 by 13 check size is the same size that CheckBoxColor uses for its item and
            // that CheckedListBox reports as its check-box size, so these tests stay consistent
            // only while they agree.
            Assert.Equal(new Size(13, 13), ((CheckBoxSkin)SkinManager.GetSkin("CheckBox.SmallImage")).CheckSize);
            // Each check state and hover combination has its own glyph under the
            // "CheckBox.SmallImage.<state>.Check" key, and these six keys are the ones the
            // checked-list-box theory below relies on.
            AssertTexture("CheckBoxNormal", SkinManager.GetGlyph("CheckBox.SmallImage.Normal.Check"));
            AssertTexture("CheckBoxHovered", SkinManager.GetGlyph("CheckBox.SmallImage.Hovered.Check"));
            AssertTexture("CheckBoxCheckedNormal", SkinManager.GetGlyph("CheckBox.SmallImage.Checked.Check"));
            AssertTexture("CheckBoxCheckedHovered", SkinManager.GetGlyph("CheckBox.SmallImage.CheckedHovered.Check"));
            AssertTexture("CheckBoxIndeterminated", SkinManager.GetGlyph("CheckBox.SmallImage.Indeterminated.Check"));
            AssertTexture("CheckBoxIndeterminatedHovered", SkinManager.GetGlyph("CheckBox.SmallImage.IndeterminatedHovered.Check"));
        }

        [Fact]
        public void CommonColours()
        {
            ICommonPaintManager common = Factory.CommonPaintManager;

            AssertColor(Color.FromArgb(255, 255, 255), common.BackgroundColor);
            AssertColor(Grey59, common.ForegroundColor);
            AssertColor(Color.FromArgb(220, 220, 220), common.BorderColor);
        }

        [Fact]
        public void ListBoxPaintsWhiteWithAOnePixelBorderAndItemsInTheForegroundColour()
        {
            IListBoxPaintManager paintManager = Factory.ListBoxPaintManager;
            ListBox listBox = Sized(new ListBox(), 60, 20);
            listBox.Items.Add("Item");
            ListBoxItemControl item = Sized(new ListBoxItemControl(), 60, 20);

            // The background colour is read from a glyph through ColorOf, while the text colours
            // are plain properties, and selected items use the same foreground colour as normal
            // ones.
            AssertColor(Color.White, ColorOf(paintManager.GetBackgroundGlyph(listBox)));
            Assert.Equal(new Size(1, 1), paintManager.GetBorderSize(listBox));
            AssertColor(Grey59, paintManager.ItemNormalTextColor);
            AssertColor(Grey59, paintManager.ItemSelectedTextColor);
            // The border is sampled halfway down the 60 by 20 list box: the outer columns 0 and 59
            // carry the one-pixel border, and the centre column stays blank.
            using (Bitmap bitmap = Paint(listBox, e => paintManager.PaintBorder(listBox, e.Graphics, listBox.ClientRectangle)))
            {
                AssertColor(SystemColors.ControlDark, bitmap.GetPixel(0, 10));
                AssertColor(SystemColors.ControlDark, bitmap.GetPixel(59, 10));
                AssertColor(Blank, bitmap.GetPixel(30, 10));
            }

            // The foreground call passes the same rectangle for both of its bounds arguments, and
            // the test only checks that something was drawn, not where it was drawn.
            using (Bitmap bitmap = Paint(item, e => paintManager.PaintItemForeground(listBox, item, "Item", 0, "Item", false, false, e.Graphics, item.ClientRectangle, item.ClientRectangle)))
            {
                Assert.True(Painted(bitmap), "the item's text is drawn");
            }

            // The centre pixel stays blank, so the focus rectangle is an outline and not a fill.
            using (Bitmap bitmap = Paint(item, e => paintManager.PaintItemFocusRectangle(listBox, "Item", 0, true, false, e.Graphics, item.ClientRectangle, item.ClientRectangle)))
            {
                Assert.True(Painted(bitmap), "the focus rectangle is drawn");
                Assert.Equal(Blank, bitmap.GetPixel(30, 10));
            }
        }

        /// <summary>
        /// When an item is selected, hover makes no difference, because both selected rows expect
        /// the same colour. Hover alone gives a second colour. With neither flag set, the sampled
        /// pixel is expected to hold a third value, not either of the painted colours.
        /// </summary>
        [Theory]
        [InlineData(true, false, 252, 194, 196)]
        [InlineData(true, true, 252, 194, 196)]
        [InlineData(false, true, 250, 220, 221)]
        [InlineData(false, false, 1, 2, 3)]
        public void ListItemBackgroundIsPaintedWhenSelectedOrHovered(bool isSelected, bool isHovered, int r, int g, int b)
        {
            IListBoxPaintManager paintManager = Factory.ListBoxPaintManager;
            ListBox listBox = new ListBox();
            ListBoxItemControl item = Sized(new ListBoxItemControl(), 20, 10);

            // The item is painted with a null item value and index 0, so the background depends
            // only on the two state flags. The ListBox is left unsized because only the item's 20
            // by 10 area is painted, and (10, 5) is its centre.
            using (Bitmap bitmap = Paint(item, e => paintManager.PaintItemBackground(listBox, item, null, 0, isSelected, isHovered, e.Graphics, item.ClientRectangle)))
            {
                AssertColor(Color.FromArgb(r, g, b), bitmap.GetPixel(10, 5));
            }
        }

        [Fact]
        public void CheckedListBoxTakesItsCheckBoxFromTheSmallCheckBoxSkin()
        {
            ICheckedListBoxPaintManager paintManager = Factory.CheckedListBoxPaintManager;

            Assert.Equal(new Size(13, 13), paintManager.GetItemCheckBoxSize(new CheckedListBox()));
            Assert.Equal(2, paintManager.DistanceBetweenCheckBoxAndText);
            // The checked list box paints with the same glyph that the skin registers for the
            // checked, unhovered state. This ties the list box's check box to the small check-box
            // skin loaded earlier.
            Assert.Equal(CheckBoxColor(CheckState.Checked, false), ColorOf(SkinManager.GetGlyph("CheckBox.SmallImage.Checked.Check")));
        }

        [Theory]
        [InlineData(CheckState.Checked, false, "Checked")]
        [InlineData(CheckState.Checked, true, "CheckedHovered")]
        [InlineData(CheckState.Indeterminate, false, "Indeterminated")]
        [InlineData(CheckState.Indeterminate, true, "IndeterminatedHovered")]
        [InlineData(CheckState.Unchecked, false, "Normal")]
        [InlineData(CheckState.Unchecked, true, "Hovered")]
        public void CheckedListBoxCheckBoxFollowsCheckStateAndHover(CheckState checkState, bool isHovered, string glyph)
        {
            // Each row builds the glyph key from its state name, so Unchecked maps to "Normal" and
            // Indeterminate maps to "Indeterminated". The test then compares that glyph's colour
            // with a pixel painted by the checked-list-box paint manager.
            Assert.Equal(ColorOf(SkinManager.GetGlyph("CheckBox.SmallImage." + glyph + ".Check")), CheckBoxColor(checkState, isHovered));
        }

        /// <summary>
        /// Paints one 13 by 13 check box for the given state into a fresh bitmap and returns its
        /// centre pixel (6, 6). The selected flag is false, so only the check state and hover
        /// choose the glyph.
        /// </summary>
        private static Color CheckBoxColor(CheckState checkState, bool isHovered)
        {
            CheckedListBoxItemControl item = Sized(new CheckedListBoxItemControl(), 13, 13);
            using (Bitmap bitmap = Paint(item, e => Factory.CheckedListBoxPaintManager.PaintItemCheckBox(
                new CheckedListBox(), item, null, 0, false, isHovered, checkState, e.Graphics, item.ClientRectangle)))
            {
                return bitmap.GetPixel(6, 6);
            }
        }

        [Fact]
        public void PanelBorderIsDrawnInTheCommonBorderColourOverItsOwnBackground()
        {
            IPanelPaintManager paintManager = Factory.PanelPaintManager;
            // Teal is set as the panel's own BackColor so that the test can tell the panel
            // background apart from the theme's white. The centre pixel showing teal proves
            // PaintBackground used the panel's colour.
            Panel panel = Sized(new Panel { BorderStyle = PanelBorderStyle.FixedSingle, BackColor = Color.Teal }, 30, 20);

            Assert.Equal(new Size(1, 1), paintManager.GetBorderSize(panel));
            AssertColor(Grey59, paintManager.GetTextColor(panel));
            // The background is painted before the border, so the border pixels at opposite
            // corners, (0, 10) and (29, 19), must sit on top of the background and show the common
            // border colour.
            using (Bitmap bitmap = Paint(panel, e =>
            {
                paintManager.PaintBackground(panel, panel.ClientRectangle, e);
                paintManager.PaintBorder(panel, e.Graphics, panel.ClientRectangle);
            }))
            {
                AssertColor(Color.FromArgb(220, 220, 220), bitmap.GetPixel(0, 10));
                AssertColor(Color.FromArgb(220, 220, 220), bitmap.GetPixel(29, 19));
                AssertColor(Color.Teal, bitmap.GetPixel(15, 10));
            }
        }

        [Fact]
        public void PanelBorderSizeFollowsBorderStyle()
        {
            IPanelPaintManager paintManager = Factory.PanelPaintManager;

            Assert.Equal(Size.Empty, paintManager.GetBorderSize(new Panel { BorderStyle = PanelBorderStyle.None }));
            Assert.Equal(new Size(1, 1), paintManager.GetBorderSize(new Panel { BorderStyle = PanelBorderStyle.FixedSingle }));
            // Casting 2 to PanelBorderStyle gives a value outside the two styles tested above, and
            // GetBorderSize is expected to reject it with an ApplicationException instead of
            // returning a size.
            Assert.Throws<ApplicationException>(() => paintManager.GetBorderSize(new Panel { BorderStyle = (PanelBorderStyle)2 }));
        }

        [Fact]
        public void GroupBoxPaintsAThreePartBorderUnderAGapForItsText()
        {
            IGroupBoxPaintManager paintManager = Factory.GroupBoxPaintManager;
            GroupBox groupBox = Sized(new GroupBox { Text = "Group" }, 200, 80);
            // The text is measured with the group box's font, a 193-pixel width and word breaking.
            // Half of its height becomes the top padding: for example, a text height of 15 gives
            // top 7, so the border starts below row 6, which is why row top - 1 must stay blank.
            Size textSize = TextRenderer.MeasureText("Group", groupBox.Font, new Size(193, 80), TextFormatFlags.WordBreak);
            int top = textSize.Height / 2;

            Assert.Equal(new Padding(0, top, 0, 0), paintManager.GetPadding(groupBox));
            AssertColor(Color.White, paintManager.GetBackgroundColor(groupBox));
            AssertColor(Grey59, paintManager.GetTextColor(groupBox));
            using (Bitmap bitmap = Paint(groupBox, e => paintManager.PaintBorder(groupBox, e.Graphics)))
            {
                // The border is drawn from three textures, and each is sampled at mid-height (row
                // 40). The left part is sampled at x = 3, the right part at x = 195, and the
                // centre part under the middle of the text's width, measured from x = 7.
                Assert.Equal(Blank, bitmap.GetPixel(3, top - 1));
                Assert.Equal(Art("GroupBoxBorderLeft"), bitmap.GetPixel(3, 40));
                Assert.Equal(Art("GroupBoxBorderCenter"), bitmap.GetPixel(7 + textSize.Width / 2, 40));
                Assert.Equal(Art("GroupBoxBorderRight"), bitmap.GetPixel(195, 40));
            }

            using (Bitmap bitmap = Paint(groupBox, e => paintManager.PaintText(groupBox, e.Graphics)))
            {
                // The text starts at x = 9, so columns 0 to 8 stay empty, and the text's measured
                // size from x = 9 must contain painted pixels.
                Assert.False(Painted(bitmap, new Rectangle(0, 0, 9, 80)), "nothing left of the text's offset");
                Assert.True(Painted(bitmap, new Rectangle(9, 0, textSize.Width, textSize.Height)), "the text is drawn");
            }
        }

        [Fact]
        public void GroupBoxTakesItsOwnColoursWhenNotThemed()
        {
            IGroupBoxPaintManager paintManager = Factory.GroupBoxPaintManager;
            GroupBox groupBox = Sized(new GroupBox { BackColor = Color.Teal, ForeColor = Color.Navy }, 20, 20);
            // Both theme flags are turned off, so the paint manager returns the control's own Teal
            // and Navy colours instead of the theme's white and Grey59.
            groupBox.UseVisualThemeForBackground = false;
            groupBox.UseVisualThemeForForeground = false;

            AssertColor(Color.Teal, paintManager.GetBackgroundColor(groupBox));
            AssertColor(Color.Navy, paintManager.GetTextColor(groupBox));
            using (Bitmap bitmap = Paint(groupBox, e => paintManager.PaintBackground(groupBox, groupBox.ClientRectangle, e)))
            {
                AssertColor(Color.Teal, bitmap.GetPixel(10, 10));
            }
        }

        [Fact]
        public void SliderPaintsItsPartsWithTheSliderTextures()
        {
            ISliderPaintManager paintManager = Factory.SliderPaintManager;
            Slider slider = Sized(new Slider { TickStyle = TickStyle.Both }, 100, 30);
            // The track is 9 pixels across, and only its middle line (row 4 when horizontal,
            // column 4 when vertical) carries the track texture. The lines on either side stay
            // blank, so the track is one pixel thick.
            SliderTrack track = Sized(new SliderTrack(slider), 40, 9);
            SliderThumb thumb = new SliderThumb(slider);
            SliderButton button = new SliderButton { Direction = PreviousNextDirection.Previous };

            Assert.Equal(new Size(19, 19), paintManager.GetButtonSize(button));
            Assert.Equal(new Size(4, 11), paintManager.GetThumbSize(thumb));
            Assert.Equal(1, paintManager.GetTrackWithButtonOverlappingSize(button));
            // These horizontal sizes and offsets are the expected baseline. After Orientation
            // changes below, the thumb size swaps from 4 by 11 to 11 by 4.
            Assert.Equal(2, paintManager.GetThumbOffset(thumb));
            Assert.Equal(new Padding(1), paintManager.GetPadding(slider));
            AssertTexture("SliderPreviousButtonNormal", paintManager.GetButtonGlyph(button));
            AssertTexture("SliderHorizontalTick", paintManager.GetTickGlyph(slider));
            AssertTexture("SliderHorizontalThumbNormal", paintManager.GetThumbGlyph(thumb));
            using (Bitmap bitmap = Paint(track, e => paintManager.PaintTrack(track, e)))
            {
                Assert.Equal(Art("SliderHorizontalTrack"), bitmap.GetPixel(20, 4));
                Assert.Equal(Blank, bitmap.GetPixel(20, 3));
                Assert.Equal(Blank, bitmap.GetPixel(20, 5));
            }

            // Orientation is changed on the same slider, and the thumb and track read it from that
            // slider, which is why the thumb size and tick glyph change without rebuilding either
            // object.
            slider.Orientation = Orientation.Vertical;
            Assert.Equal(new Size(11, 4), paintManager.GetThumbSize(thumb));
            AssertTexture("SliderVerticalTick", paintManager.GetTickGlyph(slider));
            // The track is resized to the vertical shape before it is repainted, so the one-pixel
            // line is sampled at column 4 instead of row 4.
            track.Size = new Size(9, 40);
            using (Bitmap bitmap = Paint(track, e => paintManager.PaintTrack(track, e)))
            {
                Assert.Equal(Art("SliderVerticalTrack"), bitmap.GetPixel(4, 20));
                Assert.Equal(Blank, bitmap.GetPixel(3, 20));
            }
        }

        /// <summary>
        /// Pressing alone selects the hovered texture just as hovering does. A disabled button
        /// always gets the disabled texture, even when it is hovered and pressed.
        /// </summary>
        [Theory]
        [InlineData(PreviousNextDirection.Previous, true, false, false, "SliderPreviousButtonNormal")]
        [InlineData(PreviousNextDirection.Previous, true, true, false, "SliderPreviousButtonHovered")]
        [InlineData(PreviousNextDirection.Previous, true, false, true, "SliderPreviousButtonHovered")]
        [InlineData(PreviousNextDirection.Previous, false, true, true, "SliderPreviousButtonDisabled")]
        [InlineData(PreviousNextDirection.Next, true, false, false, "SliderNextButtonNormal")]
        [InlineData(PreviousNextDirection.Next, true, true, false, "SliderNextButtonHovered")]
        [InlineData(PreviousNextDirection.Next, false, false, false, "SliderNextButtonDisabled")]
        public void SliderButtonFollowsDirectionAndState(PreviousNextDirection direction, bool enabled, bool hovered, bool pressing, string texture)
        {
            SliderButton button = new SliderButton { Direction = direction, Enabled = enabled, Hovered = hovered, MousePressing = pressing };

            AssertTexture(texture, Factory.SliderPaintManager.GetButtonGlyph(button));
        }

        [Theory]
        [InlineData(Orientation.Horizontal, TickStyle.TopLeft, false, false, "SliderHorizontalThumbNormal")]
        [InlineData(Orientation.Horizontal, TickStyle.BottomRight, true, false, "SliderHorizontalThumbHovered")]
        [InlineData(Orientation.Horizontal, TickStyle.Both, false, true, "SliderHorizontalThumbHovered")]
        [InlineData(Orientation.Vertical, TickStyle.TopLeft, false, false, "SliderVerticalThumbNormal")]
        [InlineData(Orientation.Vertical, TickStyle.BottomRight, false, true, "SliderVerticalThumbHovered")]
        [InlineData(Orientation.Vertical, TickStyle.None, true, false, "SliderVerticalThumbHovered")]
        public void SliderThumbFollowsOrientationAndState(Orientation orientation, TickStyle tickStyle, bool hovered, bool pressing, string texture)
        {
            SliderThumb thumb = new SliderThumb(new Slider { Orientation = orientation, TickStyle = tickStyle }) { Hovered = hovered, MousePressing = pressing };
            ISliderPaintManager paintManager = Factory.SliderPaintManager;

            AssertTexture(texture, paintManager.GetThumbGlyph(thumb));
            // Two calls with the same state must return the same glyph instance, so the paint
            // manager hands back a stored glyph instead of building a new one.
            Assert.Same(paintManager.GetThumbGlyph(thumb), paintManager.GetThumbGlyph(thumb));
            thumb.Enabled = false;
            // Once the thumb is disabled, the paint manager returns Glyph.Empty for it, whatever
            // its hover or press state.
            Assert.Same(Glyph.Empty, paintManager.GetThumbGlyph(thumb));
        }

        /// <summary>
        /// The tick glyph's size depends on orientation: horizontal ticks are 1 wide, and vertical
        /// ticks swap width and height. Both gives a long side of 9 and one-sided styles give 5.
        /// Centered and None both give an empty size in these rows.
        /// </summary>
        [Theory]
        [InlineData(Orientation.Horizontal, TickStyle.Both, 1, 9)]
        [InlineData(Orientation.Horizontal, TickStyle.TopLeft, 1, 5)]
        [InlineData(Orientation.Horizontal, TickStyle.Centered, 0, 0)]
        [InlineData(Orientation.Vertical, TickStyle.Both, 9, 1)]
        [InlineData(Orientation.Vertical, TickStyle.Sunken, 5, 1)]
        [InlineData(Orientation.Vertical, TickStyle.None, 0, 0)]
        public void SliderTickSizeFollowsOrientationAndTickStyle(Orientation orientation, TickStyle tickStyle, int width, int height)
        {
            Slider slider = new Slider { Orientation = orientation, TickStyle = tickStyle };

            Assert.Equal(new Size(width, height), Factory.SliderPaintManager.GetTickSize(slider));
        }

        [Fact]
        public void SliderDrawsAFocusRectangleRoundItsPaddingOnlyWhenFocusedWithCues()
        {
            ISliderPaintManager paintManager = Factory.SliderPaintManager;
            Slider slider = Sized(new Slider(), 40, 20);
            // The slider's Padding is set from the paint manager's own padding, so the focus
            // rectangle drawn around that padding lands on the outermost pixels.
            slider.Padding = paintManager.GetPadding(slider);

            Func<Bitmap> paint = () => Paint(slider, e => paintManager.PaintBackground(slider, e));
            using (Bitmap bitmap = paint())
            {
                Assert.False(Painted(bitmap), "no focus rectangle while unfocused");
            }

            // Focus returns a Form, which is disposed when the block ends, and the slider keeps
            // focus only while that form is alive. The second paint inside the block therefore
            // sees a focused slider.
            using (Form form = Focus(slider))
            using (Bitmap bitmap = paint())
            {
                // The four one-pixel strips are the top, bottom, left and right edges of the 40 by
                // 20 slider.
                foreach (Rectangle edge in new[] { new Rectangle(0, 0, 40, 1), new Rectangle(0, 19, 40, 1), new Rectangle(0, 0, 1, 20), new Rectangle(39, 0, 1, 20) })
                {
                    Assert.True(Painted(bitmap, edge), "the focus rectangle lies on the slider's outer pixels: " + edge);
                }

                Assert.False(Painted(bitmap, new Rectangle(1, 1, 38, 18)), "and nothing further in");
                // Focus cues are switched off while the slider still has focus, so the empty
                // result comes from the cues flag alone.
                slider.FocusCuesAllowed = false;
                using (Bitmap withoutCues = paint())
                {
                    Assert.False(Painted(withoutCues), "no focus rectangle without focus cues");
                }
            }
        }

        [Fact]
        public void StatusBarSliderHasItsOwnTexturesSizesAndNoPadding()
        {
            // The status-bar slider has its own paint manager, with no padding, 16 by 16 buttons
            // and textures under StatusBar names. A SliderButton created with no Direction set
            // gets the Next texture.
            ISliderPaintManager paintManager = Factory.StatusBarSliderPaintManager;
            Slider slider = new Slider { TickStyle = TickStyle.Centered };
            SliderThumb thumb = new SliderThumb(slider) { Hovered = true };

            Assert.Equal(Padding.Empty, paintManager.GetPadding(slider));
            Assert.Equal(new Size(16, 16), paintManager.GetButtonSize(new SliderButton()));
            // Unlike the main slider, Centered gives visible ticks here, 1 by 3. TopLeft gives 1
            // by 7, and vertical orientation swaps both sizes, to 7 by 1 and 3 by 1, as the steps
            // below check on the same slider.
            Assert.Equal(new Size(1, 3), paintManager.GetTickSize(slider));
            Assert.Equal(new Size(4, 11), paintManager.GetThumbSize(thumb));
            AssertTexture("StatusBarSliderNextButtonNormal", paintManager.GetButtonGlyph(new SliderButton()));
            AssertTexture("StatusBarSliderTrack", paintManager.GetTrackGlyph(new SliderTrack(slider)));
            AssertTexture("StatusBarSliderTick", paintManager.GetTickGlyph(slider));
            AssertTexture("StatusBarSliderThumbHovered", paintManager.GetThumbGlyph(thumb));
            slider.TickStyle = TickStyle.TopLeft;
            Assert.Equal(new Size(1, 7), paintManager.GetTickSize(slider));
            slider.Orientation = Orientation.Vertical;
            Assert.Equal(new Size(7, 1), paintManager.GetTickSize(slider));
            slider.TickStyle = TickStyle.Centered;
            Assert.Equal(new Size(3, 1), paintManager.GetTickSize(slider));
        }
    }
}
