/*
 * Paints split buttons that appear as popup-menu items. The control itself has no background, and
 * the button and drop-down halves get a frame only while the split button is focused or its popup
 * is open. The class also draws the menu's selection highlight and image box, creating each glyph
 * lazily once, with the image-box padding supplied by a subclass.
 */
namespace Elegant.Ui
{
	public abstract class PopupMenuSplitButtonPaintManagerBase:Elegant.Ui.CommonFiles.SplitButtonPaintManagerBase,Elegant.Ui.IPopupMenuSplitButtonPaintManager
	{
		private readonly System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph> _glyphs=new System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph>();
		/// <summary>
		/// Drop-down glyphs have their own cache because their padding comes from a virtual method,
		/// while button glyphs always use Padding(3). Sharing one dictionary would let
		/// ButtonPressing keep whichever padding was built first.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph> _dropDownGlyphs=new System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph>();
		private Elegant.Ui.TextureGlyph _selectionGlyph;
		private Elegant.Ui.TextureGlyph _imageBoxGlyph;
		public override Elegant.Ui.Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
		{
			return Elegant.Ui.Glyph.Empty;
		}
		/// <summary>
		/// Checked, Hovered and Checked_Pressed all show the hovered frame, and only Pressed shows
		/// the pressing frame. Every other state returns Glyph.Empty.
		/// </summary>
		protected override Elegant.Ui.Glyph GetButtonBackgroundGlyph(Elegant.Ui.SplitButtonChildButton button)
		{
			if (!button.SplitButton.Focused&&!button.SplitButton.IsPopupOpen)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			System.Drawing.Bitmap image;
			switch ((Elegant.Ui.SplitButtonChildButtonState)button.State)
			{
				case Elegant.Ui.SplitButtonChildButtonState.Checked:
				case Elegant.Ui.SplitButtonChildButtonState.Hovered:
				case Elegant.Ui.SplitButtonChildButtonState.Checked_Pressed:
				{
					image=Elegant.Ui.Properties.Resources.ButtonHovered;
				}
				break;
				case Elegant.Ui.SplitButtonChildButtonState.Pressed:
				{
					image=Elegant.Ui.Properties.Resources.ButtonPressing;
				}
				break;
				default:
				{
					return Elegant.Ui.Glyph.Empty;
				}
			}
			if (image==null)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			Elegant.Ui.Glyph glyph;
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,new System.Windows.Forms.Padding(3));
				_glyphs[image]=glyph;
			}
			return glyph;
		}
		protected override Elegant.Ui.Glyph GetDropDownBackgroundGlyph(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			if (!dropDown.SplitButton.Focused&&!dropDown.SplitButton.IsPopupOpen)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			System.Drawing.Bitmap image;
			System.Windows.Forms.Padding padding;
			// Only Pressed and Checked_Hovered get a frame, and both use the pressing image. A
			// plain hover on the drop-down half draws nothing.
			switch ((Elegant.Ui.SplitButtonChildDropDownState)dropDown.State)
			{
				case Elegant.Ui.SplitButtonChildDropDownState.Pressed:
				case Elegant.Ui.SplitButtonChildDropDownState.Checked_Hovered:
				{
					padding=this.GetDropDownBackgroundGlyphPadding(dropDown);
					image=Elegant.Ui.Properties.Resources.ButtonPressing;
				}
				break;
				default:
				{
					return Elegant.Ui.Glyph.Empty;
				}
			}
			Elegant.Ui.Glyph glyph;
			if (!_dropDownGlyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,padding);
				_dropDownGlyphs[image]=glyph;
			}
			return glyph;
		}
		/// <summary>
		/// Override to change how the drop-down frame is sliced. The value is captured when the
		/// glyph is first cached, so it should not vary between calls or between drop-downs.
		/// </summary>
		protected virtual System.Windows.Forms.Padding GetDropDownBackgroundGlyphPadding(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			return new System.Windows.Forms.Padding(0,2,2,5);
		}
		protected override System.Drawing.Size GetDropDownArrowSize(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			return new System.Drawing.Size(4,7);
		}
		protected override System.Drawing.Image GetDropDownArrow(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			if (!dropDown.Enabled)
			{
				return Elegant.Ui.Properties.Resources.PopupMenuDropDownArrowDisabled;
			}
			return Elegant.Ui.Properties.Resources.PopupMenuDropDownArrow;
		}
		public override System.Windows.Forms.Padding GetButtonPadding(Elegant.Ui.SplitButton splitButton)
		{
			return new System.Windows.Forms.Padding(9,3,2,4);
		}
		public override System.Windows.Forms.Padding GetDropDownPadding(Elegant.Ui.SplitButton splitButton)
		{
			return new System.Windows.Forms.Padding(8,4,10,5);
		}
		/// <summary>
		/// Image-box metrics; these values match those in PopupMenuTextBoxPaintManagerBase.
		/// </summary>
		public int DefaultImageBoxWidth
		{
			get
			{
				return 25;
			}
		}
		public int ImageBoxRightMargin
		{
			get
			{
				return 9;
			}
		}
		public System.Windows.Forms.Padding ImageMargin
		{
			get
			{
				return new System.Windows.Forms.Padding(2,2,7,1);
			}
		}
		/// <summary>
		/// Covers the whole client area with the selection highlight, whose glyph is built on first
		/// use with a 3-pixel padding.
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
		/// ImageBoxGlyphLayoutPadding is read only when the glyph is first built, so later changes
		/// to it have no effect on this instance.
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
		/// <summary>
		/// Descriptions use the same colour as the main text.
		/// </summary>
		public override System.Drawing.Color GetDescriptionTextColor(Elegant.Ui.SplitButton splitButton)
		{
			return this.GetTextColor(splitButton);
		}
	}
}
