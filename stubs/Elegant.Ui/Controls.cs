// Stand-in for the Elegant.Ui library that the theme plugs into. The real library can't be had here; these
// controls only carry what the theme reads. Visual states that the library computes from mouse and focus
// (State, Hovered, MousePressing, Pressed, IsPopupOpen...) are plain settable properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public class Control : System.Windows.Forms.Control
    {
        private static SizeF? _scaleFactor;

        public int State { get; set; }

        /// <summary>
        /// The display DPI over 96.
        /// </summary>
        public static SizeF ScaleFactor
        {
            get
            {
                if (_scaleFactor == null)
                {
                    using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        _scaleFactor = new SizeF(g.DpiX / 96f, g.DpiY / 96f);
                    }
                }

                return _scaleFactor.Value;
            }
        }

        public static bool IsInDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        public static Size ScaleSize(Size size)
        {
            return new Size(
                (int)Math.Round(size.Width * ScaleFactor.Width),
                (int)Math.Round(size.Height * ScaleFactor.Height));
        }

        public static ICommonPaintManagerFactory CommonPaintManagerFactory
        {
            get { return (ICommonPaintManagerFactory)SkinManager.GetPaintManagerFactory(Product.Ribbon); }
        }
    }

    public class ButtonBase : Control
    {
        public FlatStyle FlatStyle { get; set; } = FlatStyle.Standard;
    }

    public class Button : ButtonBase
    {
    }

    public class ToggleButtonBase : ButtonBase
    {
    }

    public class ToggleButton : ToggleButtonBase
    {
        public bool Pressed { get; set; }

        public bool Hovered { get; set; }
    }

    public class DropDown : ButtonBase
    {
    }

    public class SplitButton : Control
    {
        public SplitButton()
        {
            DropDown = new SplitButtonChildDropDown(this);
            Controls.Add(DropDown);
        }

        public FlatStyle FlatStyle { get; set; } = FlatStyle.Standard;

        public bool IsPopupOpen { get; set; }

        public SplitButtonChildDropDown DropDown { get; private set; }
    }

    public class SplitButtonChildButton : Control
    {
        public SplitButtonChildButton(SplitButton splitButton)
        {
            SplitButton = splitButton;
        }

        public SplitButton SplitButton { get; private set; }
    }

    public class SplitButtonChildDropDown : Control
    {
        public SplitButtonChildDropDown(SplitButton splitButton)
        {
            SplitButton = splitButton;
        }

        public SplitButton SplitButton { get; private set; }

        public Color DescriptionTextColor { get; set; }
    }

    public class ControlWithLabel : Control
    {
    }

    public class InputControlWithLabel : ControlWithLabel
    {
    }

    public class ComboBox : InputControlWithLabel
    {
    }

    public class DateTimePicker : InputControlWithLabel
    {
    }

    public class NumericUpDown : InputControlWithLabel
    {
        public LeftRightAlignment UpDownAlign { get; set; } = LeftRightAlignment.Right;
    }

    public class DateTimePickerUpDownButton : Control
    {
        public bool IsUpButton { get; set; }
    }

    public class NumericUpDownButton : Control
    {
        public NumericUpDownButton(NumericUpDown numericUpDown)
        {
            NumericUpDown = numericUpDown;
        }

        public bool IsUpButton { get; set; }

        public NumericUpDown NumericUpDown { get; private set; }
    }

    public class ListBox : Control
    {
        private NativeFont _nativeFont;

        public List<object> Items { get; } = new List<object>();

        /// <summary>
        /// A native font made from the list's Font, made anew when the Font changes.
        /// </summary>
        public NativeFont NativeFont
        {
            get
            {
                if (_nativeFont == null || _nativeFont.Font != Font)
                {
                    _nativeFont = new NativeFont(Font);
                }

                return _nativeFont;
            }
        }

        public string GetItemText(int index)
        {
            return Convert.ToString(Items[index]);
        }
    }

    public class ListBoxItemControl : Control
    {
    }

    public class CheckedListBox : ListBox
    {
    }

    public class CheckedListBoxItemControl : ListBoxItemControl
    {
    }

    public class GroupBox : Control
    {
        public bool UseVisualThemeForForeground { get; set; } = true;

        public bool UseVisualThemeForBackground { get; set; } = true;
    }

    public class Panel : Control
    {
        public PanelBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// What the panel paints its background from: its BackColor.
        /// </summary>
        public Color PaintInformation
        {
            get { return BackColor; }
        }

        public Glyph GetBackgroundGlyph(Color paintInformation)
        {
            return new Glyph(paintInformation, string.Empty);
        }
    }

    public class BackstageViewPanel : Panel
    {
    }

    public class Slider : Control
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public TickStyle TickStyle { get; set; }

        public bool FocusCuesAllowed { get; set; } = true;

        /// <summary>
        /// The client area less the padding, as a WinForms container keeps it.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                return new Rectangle(
                    client.X + Padding.Left,
                    client.Y + Padding.Top,
                    client.Width - Padding.Horizontal,
                    client.Height - Padding.Vertical);
            }
        }
    }

    public class SliderButton : Control
    {
        public PreviousNextDirection Direction { get; set; } = PreviousNextDirection.Next;

        public bool MousePressing { get; set; }

        public bool Hovered { get; set; }
    }

    public class SliderTrack : Control
    {
        public SliderTrack(Slider slider)
        {
            Slider = slider;
        }

        public Slider Slider { get; private set; }
    }

    public class SliderThumb : Control
    {
        public SliderThumb(Slider slider)
        {
            Slider = slider;
        }

        public Slider Slider { get; private set; }

        public bool MousePressing { get; set; }

        public bool Hovered { get; set; }
    }

    public class BackstageView : Control
    {
        private readonly Dictionary<Panel, BackstageViewPanelStyle> _panelStyles = new Dictionary<Panel, BackstageViewPanelStyle>();

        public BackstageViewPanelStyle GetPanelStyle(Panel panel)
        {
            BackstageViewPanelStyle style;
            return _panelStyles.TryGetValue(panel, out style) ? style : BackstageViewPanelStyle.Default;
        }

        public void SetPanelStyle(Panel panel, BackstageViewPanelStyle style)
        {
            _panelStyles[panel] = style;
        }
    }

    public class BackstageViewButton : Control
    {
        public bool Hovered { get; set; }
    }

    public class BackstageViewPage : Control
    {
    }

    public class BackstageViewSeparator : Control
    {
    }

    public class ComboBoxDropDownListItem : Control
    {
        public object Skin { get; set; }
    }

    public class ComboBoxDropDownColumnsHeader : Control
    {
        public object Skin { get; set; }
    }
}
