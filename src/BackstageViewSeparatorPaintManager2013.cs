/*
 * Separator variant with a two-pixel bottom layout margin for the tiled glyph and different grey
 * caption colours for the enabled and disabled states.
 */
namespace Elegant.Ui
{
	public class BackstageViewSeparatorPaintManager2013:Elegant.Ui.BackstageViewSeparatorPaintManager
	{
		protected override System.Windows.Forms.Padding GetGlyphLayoutPadding()
		{
			return new System.Windows.Forms.Padding(0,0,0,2);
		}
		public override System.Drawing.Color GetTextColor(System.Windows.Forms.Control control)
		{
			if (!control.Enabled)
			{
				return System.Drawing.Color.FromArgb(160,160,160);
			}
			return System.Drawing.Color.FromArgb(59,59,59);
		}
	}
}
