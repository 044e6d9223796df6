/*
 * Theme colours for the 2013 group box: a white background and dark grey text, whatever the group
 * box's state.
 */
namespace Elegant.Ui
{
	public class GroupBox2013PaintManager:Elegant.Ui.GroupBoxPaintManagerBase
	{
		protected override System.Drawing.Color GetThemeBackgroundColor(Elegant.Ui.GroupBox groupBox)
		{
			return System.Drawing.Color.White;
		}
		protected override System.Drawing.Color GetThemeTextColor(Elegant.Ui.GroupBox groupBox)
		{
			return System.Drawing.Color.FromArgb(59,59,59);
		}
	}
}
