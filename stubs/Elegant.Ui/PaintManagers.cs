// Stand-in for the Elegant.Ui library that the theme plugs into: the paint manager interfaces through which the
// library asks a theme how to paint each kind of control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public interface IControlPaintManager : IDisposable
    {
        bool SupportsTransparentBackColor { get; }
        void PaintBackground(System.Windows.Forms.Control control, Rectangle bounds, PaintEventArgs e);
        Padding GetPadding(System.Windows.Forms.Control control);
        Color GetTextColor(System.Windows.Forms.Control control);
        Glyph GetBackgroundGlyph(System.Windows.Forms.Control control);
        bool ModifyTextFont(System.Windows.Forms.Control control, Font originalFont, out NativeFont modifiedFont);
    }

    public interface IButtonBasePaintManager : IControlPaintManager
    {
        int GetImageToTextSpace(ButtonBase buttonBase);
        int GetDescriptionToTextSpace(ButtonBase buttonBase);
    }

    public interface IButtonPaintManager : IButtonBasePaintManager
    {
    }

    public interface IToggleButtonPaintManager : IButtonBasePaintManager
    {
    }

    public interface IDropDownPaintManager : IButtonBasePaintManager
    {
        Size GetArrowSize(DropDown dropDown);
        int GetTextToDropDownArrowSpace(DropDown dropDown);
        Glyph GetArrowGlyph(DropDown dropDown);
    }

    public interface IToggleButtonWithCheckMarkPaintManager : IButtonBasePaintManager
    {
        Padding GetCheckMarkToContentMargin(ToggleButtonBase toggleButton);
        Size GetCheckMarkSize(ToggleButtonBase toggleButton);
        Glyph GetCheckMarkGlyph(ToggleButtonBase toggleButton);
    }

    public interface ICheckBoxPaintManager : IToggleButtonWithCheckMarkPaintManager
    {
    }

    public interface IRadioButtonPaintManager : IToggleButtonWithCheckMarkPaintManager
    {
    }

    public interface ISplitButtonPaintManager : IControlPaintManager
    {
        int GetImageToTextSpace(SplitButton splitButton);
        void PaintButtonBackground(SplitButtonChildButton button, Rectangle bounds, PaintEventArgs e);
        void PaintDropDownBackground(SplitButtonChildDropDown dropDown, Rectangle bounds, PaintEventArgs e);
        int GetDropDownWidth(SplitButton splitButton);
        Padding GetButtonPadding(SplitButton splitButton);
        Padding GetDropDownPadding(SplitButton splitButton);
        Color GetDescriptionTextColor(SplitButton splitButton);
    }

    public interface IPopupMenuSplitButtonPaintManager : ISplitButtonPaintManager
    {
        int DefaultImageBoxWidth { get; }
        int ImageBoxRightMargin { get; }
        Padding ImageMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface ILabelPaintManager : IControlPaintManager
    {
        int GetImageToTextSpace(Label control);
    }

    public interface ISeparatorPaintManager : IControlPaintManager
    {
    }

    public interface IPanelPaintManager : IControlPaintManager
    {
        Size GetBorderSize(Panel panel);
        void PaintBorder(Panel panel, Graphics g, Rectangle rect);
    }

    public interface IGroupBoxPaintManager : IControlPaintManager
    {
        void PaintBorder(GroupBox groupBox, Graphics g);
        void PaintText(GroupBox groupBox, Graphics g);
        Color GetBackgroundColor(GroupBox groupBox);
    }

    public interface IListBoxPaintManager : IControlPaintManager
    {
        int BorderSize { get; }
        Color ListBoxBackgroundColor { get; }
        Color ItemSelectedBackgroundColor { get; }
        Color ItemHoveredBackgroundColor { get; }
        Color ItemNormalTextColor { get; }
        Color ItemSelectedTextColor { get; }
        Color ItemHoveredTextColor { get; }
        Color ItemNormalBackgroundColor { get; }
        Size GetBorderSize(ListBox listBox);
        void PaintBorder(ListBox listBox, Graphics g, Rectangle rect);
        void PaintItemBackground(ListBox listBox, ListBoxItemControl itemControl, object item, int itemIndex,
            bool isSelected, bool isHovered, Graphics g, Rectangle rect);
        void PaintItemForeground(ListBox listBox, ListBoxItemControl itemControl, object item, int itemIndex,
            string text, bool isSelected, bool isHovered, Graphics g, Rectangle rect, Rectangle textRectangle);
        void PaintItemFocusRectangle(ListBox listBox, object item, int itemIndex, bool isSelected,
            bool isHovered, Graphics g, Rectangle rect, Rectangle textRectangle);
    }

    public interface ICheckedListBoxPaintManager : IListBoxPaintManager
    {
        void PaintItemCheckBox(CheckedListBox listBox, CheckedListBoxItemControl itemControl, object item, int itemIndex,
            bool isSelected, bool isHovered, CheckState checkState, Graphics g, Rectangle rect);
        Size GetItemCheckBoxSize(CheckedListBox listBox);
        int DistanceBetweenCheckBoxAndText { get; }
    }

    public interface IInputControlWithLabelPaintManager : IControlPaintManager
    {
        int GetLabelToContentSpace(ControlWithLabel control);
        int GetImageToLabelSpace(ControlWithLabel control);
        int GetImageToContentSpace(ControlWithLabel control);
        StringAlignment GetImageVerticalAlignment(ControlWithLabel control);
        StringAlignment GetLabelVerticalAlignment(ControlWithLabel control);
        Padding GetBorderThickness(InputControlWithLabel control);
        Padding GetEditorAreaSpace(InputControlWithLabel control);
        int GetInnerImageToEditorSpace(InputControlWithLabel control);
        Color GetBannerTextColor(InputControlWithLabel control);
        Color GetEditorAreaBackColor(InputControlWithLabel control);
        Glyph GetBorderGlyph(InputControlWithLabel control);
    }

    public interface ITextEditorBasedControlPaintManager
    {
    }

    public interface ITextBoxPaintManager : IInputControlWithLabelPaintManager
    {
    }

    public interface IMaskedTextBoxPaintManager : ITextBoxPaintManager
    {
    }

    public interface IPopupMenuTextBoxPaintManager : ITextBoxPaintManager
    {
        int DefaultImageBoxWidth { get; }
        int ImageBoxRightMargin { get; }
        Padding ImageMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface IPopupMenuMaskedTextBoxPaintManager : IPopupMenuTextBoxPaintManager
    {
    }

    public interface IComboBoxPaintManager : IInputControlWithLabelPaintManager
    {
        int GetDropDownButtonWidth(ComboBox comboBox);
        Size GetDropDownArrowSize(DropDown dropDown);
        void PaintDropDownButton(DropDown dropDown, PaintEventArgs e);
        Glyph GetDropDownPopupItemSelectionGlyph(ComboBoxDropDownListItem item);
        Glyph GetDropDownPopupColumnsHeaderGlyph(ComboBoxDropDownColumnsHeader item);
    }

    public interface IPopupMenuComboBoxPaintManager : IComboBoxPaintManager
    {
        int DefaultImageBoxWidth { get; }
        int ImageBoxRightMargin { get; }
        Padding ImageMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface INumericUpDownPaintManager : IInputControlWithLabelPaintManager
    {
        int GetUpDownButtonWidth(NumericUpDown numericUpDown);
        Size GetUpDownButtonArrowSize(NumericUpDownButton button);
        void PaintUpDownButton(NumericUpDownButton button, PaintEventArgs e);
        bool IsUpDownButtonsIntersectWithBorder(NumericUpDown numericUpDown);
    }

    public interface IPopupMenuNumericUpDownPaintManager : INumericUpDownPaintManager
    {
        int DefaultImageBoxWidth { get; }
        int ImageBoxRightMargin { get; }
        Padding ImageMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface IDateTimePickerPaintManager : IInputControlWithLabelPaintManager
    {
        int GetDropDownButtonWidth(DateTimePicker dateTimePicker);
        Size GetDropDownArrowSize(DropDown dropDown);
        void PaintDropDownButton(DropDown dropDown, PaintEventArgs e);
        int GetUpDownButtonWidth(DateTimePicker dateTimePicker);
        Size GetUpDownButtonArrowSize(DateTimePickerUpDownButton button);
        void PaintUpDownButton(DateTimePickerUpDownButton button, PaintEventArgs e);
        bool IsUpDownButtonsIntersectWithBorder(DateTimePicker dateTimePicker);
        Color GetFieldTextColor(DateTimePicker dateTimePicker);
        Color GetSelectedFieldTextColor(DateTimePicker dateTimePicker);
        Color GetSelectedFieldBackgroundColor(DateTimePicker dateTimePicker);
    }

    public interface IPopupMenuDateTimePickerPaintManager : IDateTimePickerPaintManager
    {
        int DefaultImageBoxWidth { get; }
        int ImageBoxRightMargin { get; }
        Padding ImageMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface ISliderPaintManager : IDisposable
    {
        Glyph GetButtonGlyph(SliderButton button);
        Glyph GetTrackGlyph(SliderTrack track);
        Glyph GetThumbGlyph(SliderThumb thumb);
        Glyph GetTickGlyph(Slider slider);
        Size GetButtonSize(SliderButton button);
        Size GetThumbSize(SliderThumb thumb);
        Size GetTickSize(Slider slider);
        Padding GetPadding(Slider slider);
        void PaintBackground(Slider slider, PaintEventArgs e);
        void PaintButton(SliderButton button, PaintEventArgs e);
        void PaintTrack(SliderTrack track, PaintEventArgs e);
        void PaintThumb(SliderThumb thumb, PaintEventArgs e);
        void DrawTick(Slider slider, Rectangle bounds, PaintEventArgs e);
        int GetTrackWithButtonOverlappingSize(SliderButton button);
        int GetThumbOffset(SliderThumb thumb);
    }

    public interface IBackstageViewPaintManager
    {
        Padding GetPadding(BackstageView backstageView);
        Padding GetBackstageViewButtonMargin(BackstageView backstageView, BackstageViewButton backstageViewButton);
        Padding GetBackstageViewButtonPadding(BackstageView backstageView, BackstageViewButton backstageViewButton);
        Padding GetBackstageViewPageContainerPadding(BackstageView backstageView);
        Padding GetBackstageViewPagePadding(BackstageView backstageView, BackstageViewPage backstageViewPage);
        Padding GetBackgroundGlyphLayoutPadding(BackstageView backstageView);
        Padding GetBackstageViewTabMargin(BackstageView backstageView, Control backstageViewTab);
        Padding GetBackstageViewTabPadding(BackstageView backstageView, Control backstageViewTab);
        Padding GetBackstageViewNavigationBarPadding(BackstageView backstageView, Control backstageViewNavigationBar);
        Padding GetBackstageViewPageBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPage backstageViewPage);
        Padding GetBackstageViewLeftPanelBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPanel backstageViewPanel);
        Padding GetBackstageViewRightPanelBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPanel backstageViewPanel);
        Padding GetBackstageViewButtonBackgroundGlyphLayoutPadding(BackstageView backstageView, BackstageViewButton backstageViewButton);
        Glyph GetBackgroundGlyph(BackstageView backstageView);
        Glyph GetBackstageViewPageBackground(BackstageView backstageView, BackstageViewPage backstageViewPage);
        Glyph GetBackstageViewLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel);
        Glyph GetBackstageViewRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel);
        Glyph GetBackstageViewNavigationBarBackground(BackstageView backstageView, Control backstageViewNavigationBar);
        Glyph GetBackstageViewButtonBackgroundGlyph(BackstageView backstageView, BackstageViewButton backstageViewButton);
        Glyph GetBackstageViewTabBackgroundGlyph(BackstageView backstageView, Control backstageViewTab);
        Glyph GetBackstageViewSeparatorBackgroundGlyph(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator);
        Color GetBackstageViewButtonTextColor(BackstageView backstageView, BackstageViewButton backstageViewButton);
        Color GetBackstageViewTabTextColor(BackstageView backstageView, Control backstageViewTab);
        int GetBackstageViewButtonImageToTextSpace(BackstageView backstageView, BackstageViewButton backstageViewButton);
        int GetBackstageViewPageTabOverlappingSize(BackstageView backstageView, Control backstageViewTab);
        Size GetBackstageViewSeparatorSize(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator);
        void PaintBackground(BackstageView backstageView, PaintEventArgs e);
        void PaintBackstageViewPageBackground(BackstageView backstageView, BackstageViewPage backstageViewPage, PaintEventArgs e);
        void PaintBackstageViewLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel, PaintEventArgs e);
        void PaintBackstageViewRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel, PaintEventArgs e);
        void PaintBackstageViewNavigationBarBackground(BackstageView backstageView, Control backstageViewNavigationBar, PaintEventArgs e);
        void PaintBackstageViewButtonBackground(BackstageView backstageView, BackstageViewButton backstageViewButton, PaintEventArgs e);
        void PaintBackstageViewTabBackground(BackstageView backstageView, Control backstageViewTab, PaintEventArgs e);
        void PaintBackstageViewSeparatorBackground(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator, PaintEventArgs e);
        IPanelPaintManager PanelPaintManager { get; }
        ISliderPaintManager SliderPaintManager { get; }
        ITextBoxPaintManager TextBoxPaintManager { get; }
        IMaskedTextBoxPaintManager MaskedTextBoxPaintManager { get; }
        IComboBoxPaintManager ComboBoxPaintManager { get; }
        INumericUpDownPaintManager NumericUpDownPaintManager { get; }
        IDateTimePickerPaintManager DateTimePickerPaintManager { get; }
        IButtonPaintManager ButtonPaintManager { get; }
        IDropDownPaintManager DropDownPaintManager { get; }
        IToggleButtonPaintManager ToggleButtonPaintManager { get; }
        ISplitButtonPaintManager SplitButtonPaintManager { get; }
        ICheckBoxPaintManager CheckBoxPaintManager { get; }
        IRadioButtonPaintManager RadioButtonPaintManager { get; }
        ISeparatorPaintManager SeparatorPaintManager { get; }
        ILabelPaintManager LabelPaintManager { get; }
    }

    public interface ICommonPaintManager : IDisposable
    {
        Color BackgroundColor { get; }
        Color ForegroundColor { get; }
        Color BorderColor { get; }
    }

    public interface ICommonPaintManagerFactory : IDisposable
    {
        IListBoxPaintManager ListBoxPaintManager { get; }
        ICheckedListBoxPaintManager CheckedListBoxPaintManager { get; }
        IPanelPaintManager PanelPaintManager { get; }
        IBackstageViewPaintManager BackstageViewPaintManager { get; }
        ISliderPaintManager SliderPaintManager { get; }
        ISliderPaintManager StatusBarSliderPaintManager { get; }
        IGroupBoxPaintManager GroupBoxPaintManager { get; }
        ICommonPaintManager CommonPaintManager { get; }
        IPopupMenuTextBoxPaintManager PopupMenuTextBoxPaintManager { get; }
        IPopupMenuComboBoxPaintManager PopupMenuComboBoxPaintManager { get; }
        IPopupMenuNumericUpDownPaintManager PopupMenuNumericUpDownPaintManager { get; }
        IPopupMenuDateTimePickerPaintManager PopupMenuDateTimePickerPaintManager { get; }
        IPopupMenuMaskedTextBoxPaintManager PopupMenuMaskedTextBoxPaintManager { get; }
        IPopupMenuSplitButtonPaintManager PopupMenuSplitButtonPaintManager { get; }
    }
}
