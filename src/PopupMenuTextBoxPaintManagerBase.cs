/*
 * Gives popup-menu text boxes the same selection highlight, image box and image-box metrics as the
 * popup-menu split button. Glyphs are built lazily, and a subclass supplies the image-box padding.
 * Fixed padding is set around the editor area and around the whole control.
 */
namespace Elegant.Ui
{
	public abstract class PopupMenuTextBoxPaintManagerBase:Elegant.Ui.CommonFiles.TextBoxPaintManagerBase,Elegant.Ui.IPopupMenuTextBoxPaintManager
	{
		private Elegant.Ui.TextureGlyph _selectionGlyph;
		private Elegant.Ui.TextureGlyph _imageBoxGlyph;
		public override System.Windows.Forms.Padding GetEditorAreaSpace(Elegant.Ui.InputControlWithLabel control)
		{
			return new System.Windows.Forms.Padding(1,2,1,2);
		}
		public int DefaultImageBoxWidth
		{
			get
			{
				return 25;
			}
		}
		public System.Windows.Forms.Padding ImageMargin
		{
			get
			{
				return new System.Windows.Forms.Padding(2,2,7,1);
			}
		}
		public int ImageBoxRightMargin
		{
			get
			{
				return 9;
			}
		}
		public override System.Windows.Forms.Padding GetPadding(System.Windows.Forms.Control control)
		{
			return new System.Windows.Forms.Padding(9,1,3,1);
		}
		/// <summary>
		/// Fills the client rectangle with the selection highlight. The glyph is created on the
		/// first call and reused afterwards.
		/// </summary>
		public void DrawSelection(Elegant.Ui.Control control,System.Windows.Forms.PaintEventArgs e)
		{
			if (_selectionGlyph==null)
			{
				_selectionGlyph=new Elegant.Ui.TextureGlyph(Elegant.Ui.Properties.Resources.PopupMenuItemSelection,new System.Windows.Forms.Padding(3));
			}
			_selectionGlyph.Render(control,e.Graphics,control.ClientRectangle);
		}
		/// <summary>
		/// The abstract padding is read only on the first call, when the glyph is built. The bounds
		/// argument is the area to fill.
		/// </summary>
		public void DrawImageBox(Elegant.Ui.Control control,System.Windows.Forms.PaintEventArgs e,System.Drawing.Rectangle bounds)
		{
			if (_imageBoxGlyph==null)
			{
				_imageBoxGlyph=new Elegant.Ui.TextureGlyph(Elegant.Ui.Properties.Resources.PopupMenuImageBoxBackground,this.ImageBoxGlyphLayoutPadding);
			}
			_imageBoxGlyph.Render(control,e.Graphics,bounds);
		}
		protected abstract System.Windows.Forms.Padding ImageBoxGlyphLayoutPadding
		{
			get;
		}
	}
}
