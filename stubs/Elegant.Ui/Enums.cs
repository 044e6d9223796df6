// Stand-in for the Elegant.Ui library that the theme plugs into: the enumerations the theme casts a control's
// State to, and the few others it reads.
namespace Elegant.Ui
{
    public enum ButtonState
    {
        Normal, Hovered, FocusedAndHovered, Pressed, FocusedAndPressed, HoveredAndPressed, FocusedAndHoveredAndPressed,
        Disabled
    }

    public enum ToggleButtonState
    {
        Normal, Hovered, HoveredClickOnce, Pressing, Unchecking, Pressed, PressedHovered, PressedHoveredClickOnce,
        PressedDisabled, Disabled
    }

    public enum CheckBoxState
    {
        Normal, Hovered, Focused, Disabled, Pressed, CheckedNormal, CheckedHovered, CheckedFocused, CheckedDisabled,
        CheckedPressed, IndeterminateNormal, IndeterminateHovered, IndeterminateFocused, IndeterminateDisabled,
        IndeterminatePressed
    }

    public enum RadioButtonState
    {
        Normal, Hovered, HoveredClickOnce, Disabled, Checking, CheckedNormal, CheckedHovered, CheckedHoveredClickOnce,
        CheckedDisabled, Unchecking
    }

    public enum DropDownState
    {
        Normal, AnimatingNormalToHover, Hovered, Pressed, PressedOutside, Disabled
    }

    public enum SplitButtonState
    {
        Normal, Hovered, Disabled, Disabled_WithHoveredButton, Disabled_WithHoveredDropDown, Pressed_WithPressedButton,
        Pressed_WithPressedDropDown, Pressed_WithHoveredButton, Pressed_WithHoveredDropDown
    }

    public enum SplitButtonChildButtonState
    {
        Normal, Hovered, Pressed, Disabled, Checked, Checked_Hovered, Checked_Pressed
    }

    public enum SplitButtonChildDropDownState
    {
        Normal, Hovered, Pressed, Checked_Hovered
    }

    public enum TextBoxState
    {
        Normal, Hovered, Focused, Selected, ReadOnly, ReadOnlyHovered, ReadOnlyFocused, ReadOnlySelected, Disabled
    }

    public enum ComboBoxState
    {
        Normal, Hovered, Focused, FocusedAndHovered, Selected, Pressed, HoveredAndPressed, Disabled
    }

    public enum DateTimePickerState
    {
        Normal, Hovered, Focused, HoveredAndFocused, Selected, SelectedFocused, DropDownHovered, DropDownPressed,
        HoveredAndDropDown, FocusedAndHoveredAndDropDown, ErrorChecked, Disabled
    }

    public enum DateTimePickerUpDownButtonState
    {
        Normal, MouseOver, Hovered, Pressed, Focused, HoveredAndFocused, FocusedAndHovered, Disabled
    }

    public enum NumericUpDownState
    {
        Normal, MouseOver, MouseOverUp, MouseOverDown, MouseOverDownInsideUp, PressedInside, Hovered,
        HoveredStartCondition, Focused, FocusedStartCondition, Disabled, DisabledMouseOver, DisabledMouseOverUp,
        DisabledMouseOverDown
    }

    public enum NumericUpDownButtonState
    {
        Normal, MouseOver, Pressed, PressedWhenMouseIsOver, PressedWhenMouseIsOverOpposite, PressedWhenCaptured, Disabled
    }

    public enum BackstageViewPanelStyle
    {
        Default, SemiTransparent
    }

    public enum PanelBorderStyle
    {
        None, FixedSingle
    }

    public enum TickStyle
    {
        None, TopLeft, BottomRight, Both, Sunken, Centered
    }

    public enum PreviousNextDirection
    {
        Previous, Next
    }

    public enum PartType
    {
        FixedSize, Vector, Arrow, Vertical
    }

    public enum Product
    {
        Ribbon
    }
}
