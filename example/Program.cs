// Does the Elegant.Ui library's part, and no more: loads the theme, asks its paint managers how to paint one
// control of each kind in a few states, paints them in a grid onto one bitmap and saves it as PNG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Common.Theme.Office2013RedDarkGrey;
using Button = Elegant.Ui.Button;
using ButtonBase = Elegant.Ui.ButtonBase;
using ButtonState = Elegant.Ui.ButtonState;
using CheckBoxState = Elegant.Ui.CheckBoxState;
using CheckedListBox = Elegant.Ui.CheckedListBox;
using ComboBox = Elegant.Ui.ComboBox;
using ComboBoxState = Elegant.Ui.ComboBoxState;
using Control = Elegant.Ui.Control;
using DateTimePicker = Elegant.Ui.DateTimePicker;
using GroupBox = Elegant.Ui.GroupBox;
using ListBox = Elegant.Ui.ListBox;
using NumericUpDown = Elegant.Ui.NumericUpDown;
using Panel = Elegant.Ui.Panel;
using RadioButtonState = Elegant.Ui.RadioButtonState;
using TextBoxState = Elegant.Ui.TextBoxState;
using TickStyle = Elegant.Ui.TickStyle;

namespace ThemeExample
{
    /// <summary>
    /// Collects one named paint action per cell in Cells, then lays the cells out left to right and
    /// top to bottom in registration order. All the Add* helpers must run before the bitmap is
    /// made, because the row count comes from Cells.Count. In all, 29 cells are registered: 7
    /// common, 2 for the backstage view, 14 backstage controls and 6 popup-menu controls.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Each control is drawn 10 px in from the cell's left edge and is at most 150 px wide,
        /// which leaves a 10 px gap before the next column.
        /// </summary>
        private const int CellWidth = 170;
        /// <summary>
        /// Each cell's caption is drawn at y 48 below its translated origin. Controls up to 47 px
        /// tall, such as the checked list box, therefore end just above the caption.
        /// </summary>
        private const int CellHeight = 72;
        private const int Columns = 6;

        /// <summary>
        /// Holds the caption (Key) and the deferred paint action (Value) for each cell. A cell's
        /// position in the list sets its grid position: index i goes to column i % Columns and row
        /// i / Columns.
        /// </summary>
        private static readonly List<KeyValuePair<string, Action<Graphics>>> Cells = new List<KeyValuePair<string, Action<Graphics>>>();

        private static int Main(string[] args)
        {
            // The first argument, if given, is the output file. Otherwise the file is written to
            // the current directory.
            string path = args.Length > 0 ? args[0] : "theme.png";
            // The theme is loaded before the factory is read, so every paint manager taken below
            // is obtained after the theme is in place.
            Office2013RedDarkGreyTheme.Load();
            ICommonPaintManagerFactory factory = Control.CommonPaintManagerFactory;
            IBackstageViewPaintManager backstage = factory.BackstageViewPaintManager;

            AddCommonControls(factory);
            AddBackstageView(backstage);
            AddBackstageControls(backstage);
            AddPopupMenuControls(factory);

            // Ceiling division gives the number of rows. With 29 cells this is (29 + 5) / 6 = 5
            // rows, so the bitmap is 1020 by 360 px.
            int rows = (Cells.Count + Columns - 1) / Columns;
            using (Bitmap bitmap = new Bitmap(Columns * CellWidth, rows * CellHeight))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The whole bitmap is filled first, so any area that a cell leaves unpainted keeps
                // this light grey.
                g.Clear(Color.FromArgb(235, 235, 235));
                for (int i = 0; i < Cells.Count; i++)
                {
                    // The transform is reset so that each cell's translation starts from the
                    // bitmap origin and does not add onto the previous cell's.
                    g.ResetTransform();
                    // Example: i = 7 is column 1, row 1, so the cell's origin is (170 + 10, 72 +
                    // 6) = (180, 78).
                    g.TranslateTransform((i % Columns) * CellWidth + 10, (i / Columns) * CellHeight + 6);
                    // Runs the closure built by Add. It wraps the shared Graphics in a
                    // PaintEventArgs sized to that control's client rectangle.
                    Cells[i].Value(g);
                    // The caption uses the same cell transform, because every Part call restores
                    // the Graphics state it saved.
                    g.DrawString(Cells[i].Key, SystemFonts.DefaultFont, Brushes.Black, 0, CellHeight - 24);
                    Console.WriteLine("painted " + Cells[i].Key);
                }

                // The file is saved inside both using blocks, while the bitmap is still alive.
                bitmap.Save(path, ImageFormat.Png);
            }

            Console.WriteLine("saved " + Cells.Count + " controls to " + path);
            return 0;
        }

        /// <summary>
        /// Registers seven cells: the common colours, a list box, a checked list box, a panel, a
        /// group box and two sliders. Each paint manager is read once here and captured by its
        /// cell's closure.
        /// </summary>
        private static void AddCommonControls(ICommonPaintManagerFactory factory)
        {
            ICommonPaintManager common = factory.CommonPaintManager;
            Add("common colours", Sized(new Control(), 150, 36), (control, e) =>
            {
                e.Graphics.Clear(common.BackgroundColor);
                using (Pen pen = new Pen(common.BorderColor))
                {
                    // The pen adds one pixel past the given width and height. Using 149 by 35
                    // keeps the outline inside the 150 by 36 control.
                    e.Graphics.DrawRectangle(pen, 0, 0, 149, 35);
                }

                Text(e, "Foreground", common.ForegroundColor, new Rectangle(4, 4, 140, 28));
            });

            // List box cell. Its three items are painted one by one inside a 1 px inset, and the
            // border is painted last.
            IListBoxPaintManager listBoxPaintManager = factory.ListBoxPaintManager;
            Add("list box", Sized(new ListBox { Items = { "Selected", "Hovered", "Normal" } }, 150, 44), (control, e) =>
            {
                ListBox listBox = (ListBox)control;
                listBoxPaintManager.PaintBackground(listBox, listBox.ClientRectangle, e);
                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    // Each row gets its own 148 by 14 item control at y 1, 15 and 29. Three rows
                    // plus the 1 px inset at top and bottom fill the 44 px height exactly.
                    ListBoxItemControl item = Sized(new ListBoxItemControl(), 148, 14);
                    Rectangle bounds = new Rectangle(1, 1 + i * 14, 148, 14);
                    // Part calls the lambda at once, so the captured loop variable i still holds
                    // this row's value when the item is painted.
                    Part(e, bounds.Location, g =>
                    {
                        // The two flags are true only for item 0 and item 1 respectively, matching
                        // the "Selected" and "Hovered" texts.
                        listBoxPaintManager.PaintItemBackground(listBox, item, listBox.Items[i], i, i == 0, i == 1, g, item.ClientRectangle);
                        listBoxPaintManager.PaintItemForeground(listBox, item, listBox.Items[i], i, listBox.GetItemText(i), i == 0, i == 1, g, item.ClientRectangle, item.ClientRectangle);
                    });
                    if (i == 0)
                    {
                        // The focus rectangle is drawn with the list box's own Graphics and the
                        // untranslated bounds, so here the row's offset is carried by the
                        // rectangle rather than by a transform.
                        listBoxPaintManager.PaintItemFocusRectangle(listBox, listBox.Items[i], i, true, false, e.Graphics, bounds, bounds);
                    }
                }

                // The border is painted after the items, so it lies over their edges.
                listBoxPaintManager.PaintBorder(listBox, e.Graphics, listBox.ClientRectangle);
            });

            ICheckedListBoxPaintManager checkedListBoxPaintManager = factory.CheckedListBoxPaintManager;
            // The row count comes from this array, not from Items, so each of the three items is
            // paired with the check state of the same index.
            CheckState[] checkStates = { CheckState.Checked, CheckState.Indeterminate, CheckState.Unchecked };
            Add("checked list box", Sized(new CheckedListBox { Items = { "Checked", "Indeterminate, hovered", "Unchecked" } }, 150, 47), (control, e) =>
            {
                CheckedListBox listBox = (CheckedListBox)control;
                checkedListBoxPaintManager.PaintBackground(listBox, listBox.ClientRectangle, e);
                // The check box size is asked for once. The same size is used both for each row's
                // box and for placing the text after it.
                Size checkSize = checkedListBoxPaintManager.GetItemCheckBoxSize(listBox);
                for (int i = 0; i < checkStates.Length; i++)
                {
                    CheckedListBoxItemControl item = Sized(new CheckedListBoxItemControl(), 148, 15);
                    // Rows are 15 px tall at y 1, 16 and 31. Three rows plus a 1 px inset at top
                    // and bottom give the 47 px height.
                    Part(e, new Point(1, 1 + i * 15), g =>
                    {
                        checkedListBoxPaintManager.PaintItemCheckBox(listBox, item, listBox.Items[i], i, false, i == 1, checkStates[i], g, new Rectangle(new Point(1, 1), checkSize));
                        // The text starts after the box and the manager's gap. For example, a 13
                        // px box and a 3 px gap put it at x 1 + 13 + 3 = 17.
                        Rectangle text = new Rectangle(1 + checkSize.Width + checkedListBoxPaintManager.DistanceBetweenCheckBoxAndText, 0, 120, 15);
                        checkedListBoxPaintManager.PaintItemForeground(listBox, item, listBox.Items[i], i, listBox.GetItemText(i), false, i == 1, g, item.ClientRectangle, text);
                    });
                }

                checkedListBoxPaintManager.PaintBorder(listBox, e.Graphics, listBox.ClientRectangle);
            });

            IPanelPaintManager panelPaintManager = factory.PanelPaintManager;
            // The panel is given a single border and its own back colour, so the background,
            // border and text colour all come from the manager for that configuration.
            Add("panel", Sized(new Panel { BorderStyle = PanelBorderStyle.FixedSingle, BackColor = Color.Linen }, 150, 36), (control, e) =>
            {
                Panel panel = (Panel)control;
                panelPaintManager.PaintBackground(panel, panel.ClientRectangle, e);
                panelPaintManager.PaintBorder(panel, e.Graphics, panel.ClientRectangle);
                Text(e, "Panel text", panelPaintManager.GetTextColor(panel), new Rectangle(4, 4, 140, 28));
            });

            IGroupBoxPaintManager groupBoxPaintManager = factory.GroupBoxPaintManager;
            Add("group box", Sized(new GroupBox { Text = "Group box" }, 150, 44), (control, e) =>
            {
                GroupBox groupBox = (GroupBox)control;
                groupBoxPaintManager.PaintBackground(groupBox, groupBox.ClientRectangle, e);
                // The border and the text are painted after the background, in that order, so the
                // caption is drawn on top of the border line.
                groupBoxPaintManager.PaintBorder(groupBox, e.Graphics);
                groupBoxPaintManager.PaintText(groupBox, e.Graphics);
            });

            AddSlider("slider", factory.SliderPaintManager, TickStyle.Both);
            AddSlider("status-bar slider", factory.StatusBarSliderPaintManager, TickStyle.Centered);
        }

        /// <summary>
        /// Builds one slider cell. Previous and next buttons sit at the two ends, the track runs
        /// between them, ticks are drawn along the track and a hovered thumb sits at x 70. All
        /// sizes and offsets are taken from paintManager, so the same layout code serves the
        /// common, status-bar and backstage sliders.
        /// </summary>
        private static void AddSlider(string name, ISliderPaintManager paintManager, TickStyle tickStyle)
        {
            Slider slider = Sized(new Slider { TickStyle = tickStyle }, 150, 22);
            Add(name, slider, (control, e) =>
            {
                paintManager.PaintBackground(slider, e);
                SliderButton previous = new SliderButton { Direction = PreviousNextDirection.Previous, Hovered = true };
                SliderButton next = new SliderButton { Direction = PreviousNextDirection.Next };
                // Both buttons take the size the manager gives for the next button.
                previous.Size = next.Size = paintManager.GetButtonSize(next);
                int overlap = paintManager.GetTrackWithButtonOverlappingSize(next);
                // The track fills the gap between the buttons and reaches into each by the
                // overlap. With 16 px buttons and a 2 px overlap, it is 150 - 2 × 14 = 122 px
                // wide, starting at x 14 and ending at 136, while the next button starts at 134.
                SliderTrack track = Sized(new SliderTrack(slider), 150 - 2 * (previous.Width - overlap), previous.Height);
                Part(e, Point.Empty, g => paintManager.PaintButton(previous, new PaintEventArgs(g, previous.ClientRectangle)));
                Part(e, new Point(150 - next.Width, 0), g => paintManager.PaintButton(next, new PaintEventArgs(g, next.ClientRectangle)));
                // The track is painted after both buttons, so it lies over the strips where it
                // overlaps them.
                Part(e, new Point(previous.Width - overlap, 0), g => paintManager.PaintTrack(track, new PaintEventArgs(g, track.ClientRectangle)));
                Size tick = paintManager.GetTickSize(slider);
                // The track was never placed, so track.Left is 0. With the numbers above, ticks
                // fall every 10 px from x 16 up to, but not including, 136, which gives 12 ticks.
                for (int x = track.Left + previous.Width; x < track.Width + previous.Width - overlap; x += 10)
                {
                    // DrawTick is given the slider's own PaintEventArgs, so the tick rectangle is
                    // in slider coordinates, aligned to the bottom of the track.
                    paintManager.DrawTick(slider, new Rectangle(new Point(x, track.Height - tick.Height), tick), e);
                }

                SliderThumb thumb = new SliderThumb(slider) { Hovered = true };
                thumb.Size = paintManager.GetThumbSize(thumb);
                // The thumb is painted last, over the track and the ticks. Its vertical position
                // comes from the manager, and its horizontal position is fixed at 70.
                Part(e, new Point(70, paintManager.GetThumbOffset(thumb)), g => paintManager.PaintThumb(thumb, new PaintEventArgs(g, thumb.ClientRectangle)));
            });
        }

        /// <summary>
        /// Registers two cells: a composed backstage view and the backstage view's slider.
        /// </summary>
        private static void AddBackstageView(IBackstageViewPaintManager backstage)
        {
            BackstageView view = Sized(new BackstageView(), 150, 44);
            Add("backstage view", view, (control, e) =>
            {
                backstage.PaintBackground(view, e);
                // The navigation bar is the left 60 px of the view. Its button, separator and tab
                // are stacked at y 0, 16 and 20 on the bar's translated Graphics.
                Control navigationBar = Sized(new Control(), 60, 44);
                Part(e, Point.Empty, g =>
                {
                    // The bar's PaintEventArgs shares the Graphics that Part has already
                    // translated, so the nested Part calls below add their offsets onto the bar's
                    // offset.
                    PaintEventArgs bar = new PaintEventArgs(g, navigationBar.ClientRectangle);
                    backstage.PaintBackstageViewNavigationBarBackground(view, navigationBar, bar);
                    BackstageViewButton button = Sized(new BackstageViewButton { Hovered = true }, 60, 14);
                    backstage.PaintBackstageViewButtonBackground(view, button, bar);
                    Text(bar, "Button", backstage.GetBackstageViewButtonTextColor(view, button), button.ClientRectangle);
                    // The separator's height is the manager's separator height plus 2, and it is
                    // placed at y 16, just below the 14 px button.
                    BackstageViewSeparator separator = Sized(new BackstageViewSeparator(), 60, backstage.GetBackstageViewSeparatorSize(view, null).Height + 2);
                    Part(bar, new Point(0, 16), s => backstage.PaintBackstageViewSeparatorBackground(view, separator, new PaintEventArgs(s, separator.ClientRectangle)));
                    ToggleButton tab = Sized(new ToggleButton { Pressed = true }, 60, 14);
                    Part(bar, new Point(0, 20), t =>
                    {
                        PaintEventArgs tabPaint = new PaintEventArgs(t, tab.ClientRectangle);
                        backstage.PaintBackstageViewTabBackground(view, tab, tabPaint);
                        Text(tabPaint, "Tab", backstage.GetBackstageViewTabTextColor(view, tab), tab.ClientRectangle);
                    });
                });
                // The page fills the remaining 90 px to the right of the bar. The two 44 by 40
                // panels sit on it at x 61 and 105, so the right panel ends at x 149.
                BackstageViewPage page = Sized(new BackstageViewPage(), 90, 44);
                BackstageViewPanel left = Sized(new BackstageViewPanel(), 44, 40);
                BackstageViewPanel right = Sized(new BackstageViewPanel(), 44, 40);
                // Only the right panel gets the SemiTransparent style, so the two panel
                // backgrounds show the default style and the semi-transparent style side by side.
                // The style is set before either panel is painted.
                view.SetPanelStyle(right, BackstageViewPanelStyle.SemiTransparent);
                Part(e, new Point(60, 0), g => backstage.PaintBackstageViewPageBackground(view, page, new PaintEventArgs(g, page.ClientRectangle)));
                Part(e, new Point(61, 2), g => backstage.PaintBackstageViewLeftPanelBackground(view, left, new PaintEventArgs(g, left.ClientRectangle)));
                Part(e, new Point(105, 2), g => backstage.PaintBackstageViewRightPanelBackground(view, right, new PaintEventArgs(g, right.ClientRectangle)));
            });
            AddSlider("backstage slider", backstage.SliderPaintManager, TickStyle.BottomRight);
        }

        /// <summary>
        /// Registers fourteen cells, each drawn with one of the backstage view's paint managers.
        /// The editors, combo box, numeric up-down, date-time picker and split button reuse the
        /// same helpers as the popup-menu cells.
        /// </summary>
        private static void AddBackstageControls(IBackstageViewPaintManager backstage)
        {
            // Three editors share one 150 px cell. The disabled one also sets Enabled to false, so
            // both its state value and its Enabled flag say it is disabled.
            AddEditor("backstage text box", backstage.TextBoxPaintManager, new Elegant.Ui.Control[] { new InputControlWithLabel(), new InputControlWithLabel { State = (int)TextBoxState.Focused }, new InputControlWithLabel { State = (int)TextBoxState.Disabled, Enabled = false } });
            AddEditor("backstage masked text box", backstage.MaskedTextBoxPaintManager, new Elegant.Ui.Control[] { new InputControlWithLabel { State = (int)TextBoxState.ReadOnly } });
            AddComboBox("backstage combo box", backstage.ComboBoxPaintManager, ComboBoxState.Hovered);
            AddNumericUpDown("backstage numeric up-down", backstage.NumericUpDownPaintManager, NumericUpDownState.MouseOver, NumericUpDownButtonState.Pressed);
            AddDateTimePicker("backstage date-time picker", backstage.DateTimePickerPaintManager, DateTimePickerState.HoveredAndDropDown);

            Add("backstage buttons", Sized(new Control(), 150, 24), (control, e) =>
            {
                // Five 28 by 24 buttons are placed 30 px apart at x 0 to 120, so the last one ends
                // at x 148.
                Button[] buttons =
                {
                    new Button { State = (int)ButtonState.Normal }, new Button { State = (int)ButtonState.Hovered },
                    new Button { State = (int)ButtonState.Pressed }, new Button { State = (int)ButtonState.Disabled, Enabled = false },
                    new Button { State = (int)ButtonState.Hovered, FlatStyle = FlatStyle.Flat }
                };
                for (int i = 0; i < buttons.Length; i++)
                {
                    // Sized resizes the array element itself and returns it. Each iteration
                    // declares its own button, which the closure then captures.
                    Button button = Sized(buttons[i], 28, 24);
                    Part(e, new Point(i * 30, 0), g => PaintButton(backstage.ButtonPaintManager, button, g, "B"));
                }
            });
            Add("backstage drop-down", Sized(new DropDown { State = (int)DropDownState.Pressed }, 60, 24), (control, e) =>
            {
                DropDown dropDown = (DropDown)control;
                // PaintButton builds its own PaintEventArgs from this Graphics, sized to the
                // drop-down's client rectangle.
                PaintButton(backstage.DropDownPaintManager, dropDown, e.Graphics, "Drop");
                Size arrow = backstage.DropDownPaintManager.GetArrowSize(dropDown);
                // The arrow glyph is placed at (50, 10) inside the 60 by 24 drop-down, using the
                // size the manager reports.
                backstage.DropDownPaintManager.GetArrowGlyph(dropDown).Render(dropDown, e.Graphics, new Rectangle(new Point(50, 10), arrow));
            });
            Add("backstage toggle button", Sized(new Control(), 150, 24), (control, e) =>
            {
                // Two 70 px toggle buttons sit side by side at x 0 and 75: one pressed, and one
                // pressed and hovered with a flat style.
                ToggleButton pressed = Sized(new ToggleButton { State = (int)ToggleButtonState.Pressed }, 70, 24);
                ToggleButton hovered = Sized(new ToggleButton { State = (int)ToggleButtonState.PressedHovered, FlatStyle = FlatStyle.Flat }, 70, 24);
                Part(e, Point.Empty, g => PaintButton(backstage.ToggleButtonPaintManager, pressed, g, "Pressed"));
                Part(e, new Point(75, 0), g => PaintButton(backstage.ToggleButtonPaintManager, hovered, g, "Flat"));
            });
            AddSplitButton("backstage split button", backstage.SplitButtonPaintManager, SplitButtonState.Hovered, SplitButtonChildButtonState.Hovered, false);

            // The check and radio states are passed as enum values and turned into the integer
            // State inside AddCheckMarks.
            AddCheckMarks("backstage check box", backstage.CheckBoxPaintManager, CheckBoxState.Normal, CheckBoxState.CheckedHovered, CheckBoxState.IndeterminateNormal, CheckBoxState.CheckedDisabled);
            AddCheckMarks("backstage radio button", backstage.RadioButtonPaintManager, RadioButtonState.Normal, RadioButtonState.Hovered, RadioButtonState.CheckedNormal);

            // The panel is put inside a backstage view whose panel style is set to
            // SemiTransparent. The view itself is not painted here, and only the panel's
            // background is drawn.
            BackstageView view = new BackstageView();
            Panel panel = Sized(new Panel(), 150, 36);
            view.Controls.Add(panel);
            view.SetPanelStyle(panel, BackstageViewPanelStyle.SemiTransparent);
            Add("backstage panel", panel, (control, e) => backstage.PanelPaintManager.PaintBackground(panel, panel.ClientRectangle, e));

            Add("backstage label", Sized(new Control(), 150, 20), (control, e) =>
            {
                // The two labels differ only in Enabled, so the two text colours show how the
                // label manager treats a disabled label.
                Label label = Sized(new Label(), 70, 16);
                Label disabled = Sized(new Label { Enabled = false }, 70, 16);
                Text(e, "Label", backstage.LabelPaintManager.GetTextColor(label), label.ClientRectangle);
                Text(e, "Disabled", backstage.LabelPaintManager.GetTextColor(disabled), new Rectangle(75, 0, 70, 16));
            });
            Add("backstage separator", Sized(new BackstageViewSeparator(), 150, 22), (separator, e) =>
            {
                ISeparatorPaintManager paintManager = backstage.SeparatorPaintManager;
                paintManager.PaintBackground(separator, separator.ClientRectangle, e);
                NativeFont font;
                // The separator's font is passed through ModifyTextFont, and the font it returns
                // is the one used for the caption.
                paintManager.ModifyTextFont(separator, separator.Font, out font);
                Text(e, "Separator", paintManager.GetTextColor(separator), separator.ClientRectangle, font.Font);
            });
        }

        /// <summary>
        /// Draws one check-mark glyph per state in a row, 36 px apart, each followed by its 1-based
        /// number. The glyph size and the gap before the number come from the manager.
        /// </summary>
        private static void AddCheckMarks(string name, IToggleButtonWithCheckMarkPaintManager paintManager, params Enum[] states)
        {
            Add(name, Sized(new Control(), 150, 30), (control, e) =>
            {
                for (int i = 0; i < states.Length; i++)
                {
                    // Each state gets a new, unsized ToggleButtonBase. Convert.ToInt32 turns any
                    // enum value passed in through params into the integer State.
                    ToggleButtonBase mark = new ToggleButtonBase { State = Convert.ToInt32(states[i]) };
                    Size size = paintManager.GetCheckMarkSize(mark);
                    Padding margin = paintManager.GetCheckMarkToContentMargin(mark);
                    paintManager.GetCheckMarkGlyph(mark).Render(mark, e.Graphics, new Rectangle(new Point(i * 36, 0), size));
                    // The number starts after the glyph plus the margin's right side. For example,
                    // for i = 1 with a 16 px glyph and a 4 px margin, it starts at x 36 + 16 + 4 =
                    // 56.
                    Text(e, (i + 1).ToString(), paintManager.GetTextColor(mark), new Rectangle(i * 36 + size.Width + margin.Right, 0, 16, size.Height));
                }
            });
        }

        /// <summary>
        /// Registers six cells drawn with the factory's popup-menu paint managers, using the same
        /// helpers as the backstage cells.
        /// </summary>
        private static void AddPopupMenuControls(ICommonPaintManagerFactory factory)
        {
            AddEditor("popup-menu text box", factory.PopupMenuTextBoxPaintManager, new Elegant.Ui.Control[] { new InputControlWithLabel { State = (int)TextBoxState.Focused } });
            AddEditor("popup-menu masked text box", factory.PopupMenuMaskedTextBoxPaintManager, new Elegant.Ui.Control[] { new InputControlWithLabel() });
            AddComboBox("popup-menu combo box", factory.PopupMenuComboBoxPaintManager, ComboBoxState.Focused);
            AddNumericUpDown("popup-menu numeric up-down", factory.PopupMenuNumericUpDownPaintManager, NumericUpDownState.Focused, NumericUpDownButtonState.MouseOver);
            AddDateTimePicker("popup-menu date-time picker", factory.PopupMenuDateTimePickerPaintManager, DateTimePickerState.DropDownPressed);
            AddSplitButton("popup-menu split button", factory.PopupMenuSplitButtonPaintManager, SplitButtonState.Normal, SplitButtonChildButtonState.Hovered, true);
        }

        /// <summary>
        /// Splits the 150 px cell evenly among the editors and labels each one with its state name.
        /// </summary>
        private static void AddEditor(string name, IInputControlWithLabelPaintManager paintManager, Elegant.Ui.Control[] editors)
        {
            Add(name, Sized(new Control(), 150, 40), (control, e) =>
            {
                // Integer division sets each slot's width. For example, three editors get 50 px
                // each, are sized 46 px wide and sit at x 0, 50 and 100.
                int width = 150 / editors.Length;
                for (int i = 0; i < editors.Length; i++)
                {
                    // Every element is cast to InputControlWithLabel at paint time, so an element
                    // of another type would throw an InvalidCastException while the bitmap is
                    // being painted.
                    InputControlWithLabel editor = Sized((InputControlWithLabel)editors[i], width - 4, 22);
                    Part(e, new Point(i * width, 0), g => PaintEditor(paintManager, editor, new PaintEventArgs(g, editor.ClientRectangle), ((TextBoxState)editor.State).ToString()));
                }
            });
        }

        /// <summary>
        /// Paints a combo box as an editor showing its state name, with the drop-down button at the
        /// right edge. When the manager is a popup-menu one, it also draws an image box below the
        /// combo box.
        /// </summary>
        private static void AddComboBox(string name, IComboBoxPaintManager paintManager, ComboBoxState state)
        {
            ComboBox comboBox = Sized(new ComboBox { State = (int)state }, 150, 22);
            Add(name, comboBox, (control, e) =>
            {
                PaintEditor(paintManager, comboBox, e, state.ToString());
                DropDown dropDown = Sized(new DropDown(), paintManager.GetDropDownButtonWidth(comboBox), 22);
                // The drop-down is added as a child of the combo box before the manager paints it.
                comboBox.Controls.Add(dropDown);
                Part(e, new Point(150 - dropDown.Width, 0), g => paintManager.PaintDropDownButton(dropDown, new PaintEventArgs(g, dropDown.ClientRectangle)));
                // The as cast picks the popup-menu case. Any other manager yields null, and then
                // no image box is drawn.
                IPopupMenuComboBoxPaintManager popupMenu = paintManager as IPopupMenuComboBoxPaintManager;
                if (popupMenu != null)
                {
                    popupMenu.DrawImageBox(comboBox, e, new Rectangle(0, 24, popupMenu.DefaultImageBoxWidth, 12));
                }
            });
        }

        /// <summary>
        /// The up and down buttons are each 11 px tall and stacked at y 0 and 11 on the right edge,
        /// together filling the editor's 22 px height. Only the up button gets the given button
        /// state.
        /// </summary>
        private static void AddNumericUpDown(string name, INumericUpDownPaintManager paintManager, NumericUpDownState state, NumericUpDownButtonState buttonState)
        {
            NumericUpDown numericUpDown = Sized(new NumericUpDown { State = (int)state }, 150, 22);
            Add(name, numericUpDown, (control, e) =>
            {
                PaintEditor(paintManager, numericUpDown, e, state.ToString());
                int width = paintManager.GetUpDownButtonWidth(numericUpDown);
                NumericUpDownButton up = Sized(new NumericUpDownButton(numericUpDown) { IsUpButton = true, State = (int)buttonState }, width, 11);
                NumericUpDownButton down = Sized(new NumericUpDownButton(numericUpDown), width, 11);
                Part(e, new Point(150 - width, 0), g => paintManager.PaintUpDownButton(up, new PaintEventArgs(g, up.ClientRectangle)));
                Part(e, new Point(150 - width, 11), g => paintManager.PaintUpDownButton(down, new PaintEventArgs(g, down.ClientRectangle)));
            });
        }

        /// <summary>
        /// Paints the picker as an editor with a fixed text and the drop-down button at its right
        /// edge. Below it, at y 24, it draws the hovered up button, the focused down button and a
        /// swatch of the selected-field colour.
        /// </summary>
        private static void AddDateTimePicker(string name, IDateTimePickerPaintManager paintManager, DateTimePickerState state)
        {
            DateTimePicker picker = Sized(new DateTimePicker { State = (int)state }, 150, 22);
            Add(name, picker, (control, e) =>
            {
                PaintEditor(paintManager, picker, e, "10 Dec 2026");
                DropDown dropDown = Sized(new DropDown(), paintManager.GetDropDownButtonWidth(picker), 22);
                picker.Controls.Add(dropDown);
                Part(e, new Point(150 - dropDown.Width, 0), g => paintManager.PaintDropDownButton(dropDown, new PaintEventArgs(g, dropDown.ClientRectangle)));
                int width = paintManager.GetUpDownButtonWidth(picker);
                // With an up-down width of 15 px, for example, the buttons sit at x 0 and 17, and
                // the 30 px swatch starts at 2 × 15 + 6 = 36.
                DateTimePickerUpDownButton up = Sized(new DateTimePickerUpDownButton { IsUpButton = true, State = (int)DateTimePickerUpDownButtonState.Hovered }, width, 11);
                DateTimePickerUpDownButton down = Sized(new DateTimePickerUpDownButton { State = (int)DateTimePickerUpDownButtonState.Focused }, width, 11);
                Part(e, new Point(0, 24), g => paintManager.PaintUpDownButton(up, new PaintEventArgs(g, up.ClientRectangle)));
                Part(e, new Point(width + 2, 24), g => paintManager.PaintUpDownButton(down, new PaintEventArgs(g, down.ClientRectangle)));
                using (SolidBrush brush = new SolidBrush(paintManager.GetSelectedFieldBackgroundColor(picker)))
                {
                    e.Graphics.FillRectangle(brush, 2 * width + 6, 24, 30, 11);
                }
            });
        }

        /// <summary>
        /// Paints the whole background, then the button part across the left 150 - dropDownWidth
        /// px, and then the drop-down part after it. A popup-menu manager also draws a 12 px
        /// selection strip at y 26.
        /// </summary>
        private static void AddSplitButton(string name, ISplitButtonPaintManager paintManager, SplitButtonState state, SplitButtonChildButtonState buttonState, bool popupOpen)
        {
            SplitButton splitButton = Sized(new SplitButton { State = (int)state, IsPopupOpen = popupOpen }, 150, 24);
            Add(name, splitButton, (control, e) =>
            {
                paintManager.PaintBackground(splitButton, splitButton.ClientRectangle, e);
                int dropDownWidth = paintManager.GetDropDownWidth(splitButton);
                SplitButtonChildButton button = Sized(new SplitButtonChildButton(splitButton) { State = (int)buttonState }, 150 - dropDownWidth, 24);
                // The split button's own DropDown child is resized and marked Pressed each time
                // the cell paints, rather than a new drop-down being created.
                SplitButtonChildDropDown dropDown = Sized(splitButton.DropDown, dropDownWidth, 24);
                dropDown.State = (int)SplitButtonChildDropDownState.Pressed;
                // The button part starts at x 0, so it is painted with the split button's
                // PaintEventArgs directly, without Part.
                paintManager.PaintButtonBackground(button, button.ClientRectangle, e);
                Text(e, "Split button", paintManager.GetTextColor(splitButton), new Rectangle(paintManager.GetButtonPadding(splitButton).Left, 0, 100, 24));
                Part(e, new Point(button.Width, 0), g => paintManager.PaintDropDownBackground(dropDown, dropDown.ClientRectangle, new PaintEventArgs(g, dropDown.ClientRectangle)));
                IPopupMenuSplitButtonPaintManager popupMenu = paintManager as IPopupMenuSplitButtonPaintManager;
                if (popupMenu != null)
                {
                    Control item = Sized(new Control(), 150, 12);
                    Part(e, new Point(0, 26), g => popupMenu.DrawSelection(item, new PaintEventArgs(g, item.ClientRectangle)));
                }
            });
        }

        /// <summary>
        /// Draws the border glyph over the whole client rectangle, then fills the area inside the
        /// border thickness with the editor colour, and then draws the text in that inner area.
        /// </summary>
        private static void PaintEditor(IInputControlWithLabelPaintManager paintManager, InputControlWithLabel editor, PaintEventArgs e, string text)
        {
            paintManager.GetBorderGlyph(editor).Render(editor, e.Graphics, editor.ClientRectangle);
            Rectangle area = editor.ClientRectangle;
            Padding border = paintManager.GetBorderThickness(editor);
            // Horizontal and Vertical are the sums of the opposite sides. For example, a 146 by 22
            // editor with a 1 px border gives the inner area (1, 1, 144, 20).
            area = new Rectangle(area.Left + border.Left, area.Top + border.Top, area.Width - border.Horizontal, area.Height - border.Vertical);
            using (SolidBrush brush = new SolidBrush(paintManager.GetEditorAreaBackColor(editor)))
            {
                e.Graphics.FillRectangle(brush, area);
            }

            Text(e, text, paintManager.GetTextColor(editor), area);
        }

        private static void PaintButton(IButtonBasePaintManager paintManager, ButtonBase button, Graphics g, string text)
        {
            // Callers pass a Graphics that Part has already translated, so the button's client
            // rectangle starts at the origin.
            PaintEventArgs e = new PaintEventArgs(g, button.ClientRectangle);
            paintManager.PaintBackground(button, button.ClientRectangle, e);
            // The text area is the button's client rectangle narrowed by 2 px on each side.
            Text(e, text, paintManager.GetTextColor(button), Rectangle.Inflate(button.ClientRectangle, -2, 0));
        }

        private static void Text(PaintEventArgs e, string text, Color color, Rectangle bounds, Font font = null)
        {
            // TextRenderer draws through GDI and ignores the Graphics transform by default.
            // PreserveGraphicsTranslateTransform makes the text follow the cell and Part
            // translations. A null font falls back to the default system font.
            TextRenderer.DrawText(e.Graphics, text, font ?? SystemFonts.DefaultFont, bounds, color,
                TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform);
        }

        /// <summary>
        /// Paints a part of a control at its offset inside the control.
        /// </summary>
        private static void Part(PaintEventArgs e, Point offset, Action<Graphics> paint)
        {
            // Save and Restore bracket the translation, so offsets of nested Part calls add up
            // while they run, and the caller's transform is back in place afterwards.
            GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(offset.X, offset.Y);
            paint(e.Graphics);
            e.Graphics.Restore(state);
        }

        /// <summary>
        /// Returns the same instance, typed as its own class, so a control can be created, sized
        /// and stored in one expression.
        /// </summary>
        private static T Sized<T>(T control, int width, int height) where T : System.Windows.Forms.Control
        {
            control.Size = new Size(width, height);
            return control;
        }

        private static void Add(string name, System.Windows.Forms.Control control, Action<System.Windows.Forms.Control, PaintEventArgs> paint)
        {
            // Nothing is painted here. The PaintEventArgs is built only when Main runs the action,
            // from the control's client rectangle at that moment.
            Cells.Add(new KeyValuePair<string, Action<Graphics>>(name, g => paint(control, new PaintEventArgs(g, control.ClientRectangle))));
        }
    }
}
