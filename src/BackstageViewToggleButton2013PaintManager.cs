/*
 * Chooses the background frame for a backstage-view toggle button from its state and flat style,
 * and caches one glyph per bitmap. Standard style uses framed images. Other styles use flat
 * pressed variants and draw nothing when idle or disabled.
 */
namespace Elegant.Ui
{
	public class BackstageViewToggleButton2013PaintManager:Elegant.Ui.CommonFiles.BackstageViewButtonBasePaintManager,Elegant.Ui.IToggleButtonPaintManager
	{
		private readonly System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph> _glyphs=new System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph>();
		/// <summary>
		/// Pressing and Unchecking share the pressing image, so releasing a checked button looks
		/// the same as pressing an unchecked one. Hovering without a check uses ButtonHovered
		/// regardless of flat style.
		/// </summary>
		public override Elegant.Ui.Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
		{
			var toggleButton=(Elegant.Ui.ToggleButton)control;
			System.Drawing.Bitmap image;
			switch ((Elegant.Ui.ToggleButtonState)toggleButton.State)
			{
				case Elegant.Ui.ToggleButtonState.Hovered:
				case Elegant.Ui.ToggleButtonState.HoveredClickOnce:
				{
					image=Elegant.Ui.Properties.Resources.ButtonHovered;
				}
				break;
				case Elegant.Ui.ToggleButtonState.Pressing:
				case Elegant.Ui.ToggleButtonState.Unchecking:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonPressing:Elegant.Ui.Properties.Resources.ButtonFlatPressing;
				}
				break;
				case Elegant.Ui.ToggleButtonState.Pressed:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonPressed:Elegant.Ui.Properties.Resources.ButtonFlatPressed;
				}
				break;
				case Elegant.Ui.ToggleButtonState.PressedHovered:
				case Elegant.Ui.ToggleButtonState.PressedHoveredClickOnce:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonPressedHovered:Elegant.Ui.Properties.Resources.ButtonFlatPressedHovered;
				}
				break;
				case Elegant.Ui.ToggleButtonState.PressedDisabled:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonPressedDisabled:Elegant.Ui.Properties.Resources.ButtonFlatPressedDisabled;
				}
				break;
				case Elegant.Ui.ToggleButtonState.Disabled:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonDisabled:null;
				}
				break;
				default:
				{
					image=toggleButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonNormal:null;
				}
				break;
			}
			// A missing image, which happens for non-Standard style at rest or when disabled,
			// becomes Glyph.Empty.
			if (image==null)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			Elegant.Ui.Glyph glyph;
			// Every image gets the same 3,3,3,5 layout padding, so keying the cache by bitmap
			// alone is enough.
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,new System.Windows.Forms.Padding(3,3,3,5));
				_glyphs[image]=glyph;
			}
			return glyph;
		}
	}
}
