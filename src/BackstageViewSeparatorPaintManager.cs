/*
 * Paints backstage-view separators as a tiled bitmap strip under a bold, enlarged caption. The
 * caption colour depends on whether the control is enabled. The background glyph is built once per
 * bitmap and cached, with its layout padding taken from a virtual hook that subclasses override.
 */
namespace Elegant.Ui
{
	public class BackstageViewSeparatorPaintManager:Elegant.Ui.CommonFiles.ControlPaintManagerBase,Elegant.Ui.ISeparatorPaintManager
	{
		/// <summary>
		/// Glyph cache keyed by source bitmap and owned by each paint-manager instance. The layout
		/// padding is read only when a glyph is first built, so it must not vary between calls.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph> _glyphs=new System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph>();
		public override System.Drawing.Color GetTextColor(System.Windows.Forms.Control control)
		{
			if (!control.Enabled)
			{
				return System.Drawing.Color.FromArgb(177,177,177);
			}
			return System.Drawing.Color.FromArgb(38,38,38);
		}
		public override System.Windows.Forms.Padding GetPadding(System.Windows.Forms.Control control)
		{
			return new System.Windows.Forms.Padding(1,0,1,3);
		}
		protected override Elegant.Ui.NativeFont ModifyTextFontCore(System.Windows.Forms.Control control,System.Drawing.Font font)
		{
			var fontStyle=System.Drawing.FontStyle.Regular;
			if (font.FontFamily.IsStyleAvailable(System.Drawing.FontStyle.Bold))
			{
				fontStyle=System.Drawing.FontStyle.Bold;
			}
			// The size comes from Control.DefaultFont plus two points, not from the passed font;
			// for example, an 8.25pt default gives a 10.25pt caption. Bold is used only when the
			// font family offers it, and otherwise the style stays Regular.
			return new Elegant.Ui.NativeFont(new System.Drawing.Font(font.FontFamily,System.Windows.Forms.Control.DefaultFont.Size+2,fontStyle));
		}
		public override Elegant.Ui.Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
		{
			var image=Elegant.Ui.Properties.Resources.BvSeparator;
			Elegant.Ui.Glyph glyph;
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,this.GetGlyphLayoutPadding()){WrapMode=System.Drawing.Drawing2D.WrapMode.Tile};
				_glyphs[image]=glyph;
			}
			return glyph;
		}
		protected virtual System.Windows.Forms.Padding GetGlyphLayoutPadding()
		{
			return new System.Windows.Forms.Padding(0,0,0,1);
		}
		public override bool SupportsTransparentBackColor
		{
			get
			{
				return true;
			}
		}
	}
}
