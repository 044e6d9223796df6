/*
 * Maps each check box state to the bitmap drawn as its check mark in the Office 2013 RED backstage
 * view style. GetCheckMark overrides the base class hook: it reads the control's State as a
 * CheckBoxState and returns a shared bitmap from Resources. Nothing is created or cached here.
 */
namespace Elegant.Ui
{
    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui.CommonFiles;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Office 2013 RED paint manager for <see cref="BackstageViewCheckBox"/> control.
    /// </summary>
    public class BackstageViewCheckBox2013PaintManager : BackstageViewToggleButtonWithCheckMarkPaintManagerBase, ICheckBoxPaintManager
    {
        /// <summary>
        /// Returns check mark to paint for <paramref name="toggleButton"/>.
        /// </summary>
        /// <param name="toggleButton">
        /// The check box to get check mark for.
        /// </param>
        /// <returns>
        /// Check mark to paint.
        /// </returns>
        protected override Bitmap GetCheckMark(ToggleButtonBase toggleButton)
        {
            // The cases fall into unchecked, checked and indeterminate groups. Each group has a
            // normal image, a hover image, a disabled image and a pressed image.
            switch ((CheckBoxState)toggleButton.State)
            {
                case CheckBoxState.Normal:
                {
                    return Resources.CheckBoxNormal;
                }

                // Focused shares the hovered image, so keyboard focus looks the same as mouse
                // hover.
                case CheckBoxState.Hovered:
                case CheckBoxState.Focused:
                {
                    return Resources.CheckBoxHovered;
                }

                case CheckBoxState.Disabled:
                {
                    return Resources.CheckBoxDisabled;
                }

                // While pressed, an unchecked box shows CheckBoxChecking, a checked box shows
                // CheckBoxUnchecking and an indeterminate box shows CheckBoxDeterminating.
                case CheckBoxState.Pressed:
                {
                    return Resources.CheckBoxChecking;
                }

                case CheckBoxState.CheckedNormal:
                {
                    return Resources.CheckBoxCheckedNormal;
                }

                case CheckBoxState.CheckedHovered:
                case CheckBoxState.CheckedFocused:
                {
                    return Resources.CheckBoxCheckedHovered;
                }

                case CheckBoxState.CheckedDisabled:
                {
                    return Resources.CheckBoxCheckedDisabled;
                }

                case CheckBoxState.CheckedPressed:
                {
                    return Resources.CheckBoxUnchecking;
                }

                case CheckBoxState.IndeterminateNormal:
                {
                    return Resources.CheckBoxIndeterminated;
                }

                case CheckBoxState.IndeterminateHovered:
                case CheckBoxState.IndeterminateFocused:
                {
                    return Resources.CheckBoxIndeterminatedHovered;
                }

                case CheckBoxState.IndeterminateDisabled:
                {
                    return Resources.CheckBoxIndeterminatedDisabled;
                }

                case CheckBoxState.IndeterminatePressed:
                {
                    return Resources.CheckBoxDeterminating;
                }

                // Any state not listed above yields null rather than a bitmap.
                default:
                {
                    return null;
                }
            }
        }
    }
}
