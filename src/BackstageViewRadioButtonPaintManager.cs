/*
 * Supplies the check-mark bitmaps for a radio button drawn in the backstage view. The
 * toggle-with-check-mark base class does the painting, and this class only chooses the image from
 * the button's current state.
 */
namespace Elegant.Ui
{
	public class BackstageViewRadioButtonPaintManager:Elegant.Ui.CommonFiles.BackstageViewToggleButtonWithCheckMarkPaintManagerBase,Elegant.Ui.IRadioButtonPaintManager
	{
		/// <summary>
		/// Casts the generic toggle state to RadioButtonState and picks one bitmap per state. The
		/// click-once hover variants share the plain hover images, so Hovered and HoveredClickOnce
		/// look the same, as do CheckedHovered and CheckedHoveredClickOnce. Any state value not
		/// listed yields null.
		/// </summary>
		protected override System.Drawing.Bitmap GetCheckMark(Elegant.Ui.ToggleButtonBase toggleButton)
		{
			switch ((Elegant.Ui.RadioButtonState)toggleButton.State)
			{
				case Elegant.Ui.RadioButtonState.Normal:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonNormal;
				}
				case Elegant.Ui.RadioButtonState.Hovered:
				case Elegant.Ui.RadioButtonState.HoveredClickOnce:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonHovered;
				}
				case Elegant.Ui.RadioButtonState.Disabled:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonDisabled;
				}
				case Elegant.Ui.RadioButtonState.Checking:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonChecking;
				}
				case Elegant.Ui.RadioButtonState.CheckedNormal:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonCheckedNormal;
				}
				case Elegant.Ui.RadioButtonState.CheckedHovered:
				case Elegant.Ui.RadioButtonState.CheckedHoveredClickOnce:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonCheckedHovered;
				}
				case Elegant.Ui.RadioButtonState.CheckedDisabled:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonCheckedDisabled;
				}
				case Elegant.Ui.RadioButtonState.Unchecking:
				{
					return Elegant.Ui.Properties.Resources.BVRadioButtonUnchecking;
				}
				default:
				{
					return null;
				}
			}
		}
	}
}
