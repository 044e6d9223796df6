/*
 * Sizes and draws a panel's single-line border and takes its colours from the Ribbon skin's common
 * paint manager. GetBorderSize and PaintBorder both read the virtual BorderWidth property.
 */
using System;
namespace Elegant.Ui
{
	public class PanelPaintManagerBase:Elegant.Ui.CommonFiles.ControlPaintManagerBase,Elegant.Ui.IPanelPaintManager
	{
		/// <summary>
		/// Border styles other than None and FixedSingle throw ApplicationException.
		/// </summary>
		public System.Drawing.Size GetBorderSize(Panel panel)
		{
			switch (panel.BorderStyle)
			{
				case Elegant.Ui.PanelBorderStyle.None:
				{
					return System.Drawing.Size.Empty;
				}
				case Elegant.Ui.PanelBorderStyle.FixedSingle:
				{
					var borderWidth=this.BorderWidth;
					return new System.Drawing.Size(borderWidth,borderWidth);
				}
				default:
				{
					throw new System.ApplicationException();
				}
			}
		}
		public void PaintBorder(Panel panel,System.Drawing.Graphics g,System.Drawing.Rectangle rect)
		{
			var penWidth=this.BorderWidth;
			// DrawRectangle covers width+1 by height+1 pixels, so shrinking by the pen width keeps
			// the outline inside rect. For example, a 100x50 rect with width 1 becomes 99x49 and
			// draws pixels 0..99 by 0..49.
			rect.Size=new System.Drawing.Size(rect.Width-penWidth,rect.Height-penWidth);
			using(var borderPen=new System.Drawing.Pen(this.BorderColor,penWidth))
			{
				g.DrawRectangle(borderPen,rect);
			}
		}
		public virtual System.Drawing.Color BorderColor
		{
			get
			{
				// The factory returned for Ribbon must implement ICommonPaintManagerFactory, or
				// the cast throws.
				return ((Elegant.Ui.ICommonPaintManagerFactory)Elegant.Ui.SkinManager.GetPaintManagerFactory(Elegant.Ui.Product.Ribbon)).CommonPaintManager.BorderColor;
			}
		}
		public virtual int BorderWidth
		{
			get
			{
				return 1;
			}
		}
		public override System.Drawing.Color GetTextColor(System.Windows.Forms.Control control)
		{
			return ((Elegant.Ui.ICommonPaintManagerFactory)Elegant.Ui.SkinManager.GetPaintManagerFactory(Elegant.Ui.Product.Ribbon)).CommonPaintManager.ForegroundColor;
		}
		public override Elegant.Ui.Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
		{
			var panel=(Elegant.Ui.Panel)control;
			return panel.GetBackgroundGlyph(panel.PaintInformation);
		}
	}
}
