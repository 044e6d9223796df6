/*
 * Paints a split button in the backstage view using one glyph for the whole control and separate
 * glyphs for its button and drop-down halves, each chosen from the matching state enum.
 * Non-Standard flat styles drop the resting and disabled frames, so only hover and press feedback
 * is drawn. All three glyph getters share one bitmap-keyed cache.
 */
namespace Elegant.Ui
{
	public class BackstageViewSplitButton2013PaintManager:Elegant.Ui.CommonFiles.SplitButtonPaintManagerBase
	{
		/// <summary>
		/// Shared by all three glyph getters, so a bitmap reused across them keeps the padding it
		/// was first built with. ButtonHovered and ButtonPressing therefore use 1,1,1,1 everywhere
		/// they appear.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph> _glyphs=new System.Collections.Generic.Dictionary<System.Drawing.Bitmap,Elegant.Ui.Glyph>();
		public override System.Drawing.Color GetTextColor(System.Windows.Forms.Control control)
		{
			if (!control.Enabled)
			{
				return System.Drawing.Color.FromArgb(160,160,160);
			}
			return System.Drawing.Color.FromArgb(59,59,59);
		}
		/// <summary>
		/// Any hover or press on either half, even in the Disabled_With* states, switches the whole
		/// control to the hovered text-box background. Otherwise the normal or disabled frame is
		/// shown only for FlatStyle.Standard.
		/// </summary>
		public override Elegant.Ui.Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
		{
			var splitButton=(Elegant.Ui.SplitButton)control;
			System.Drawing.Bitmap image;
			switch ((Elegant.Ui.SplitButtonState)splitButton.State)
			{
				case Elegant.Ui.SplitButtonState.Hovered:
				case Elegant.Ui.SplitButtonState.Disabled_WithHoveredButton:
				case Elegant.Ui.SplitButtonState.Disabled_WithHoveredDropDown:
				case Elegant.Ui.SplitButtonState.Pressed_WithPressedButton:
				case Elegant.Ui.SplitButtonState.Pressed_WithPressedDropDown:
				case Elegant.Ui.SplitButtonState.Pressed_WithHoveredButton:
				case Elegant.Ui.SplitButtonState.Pressed_WithHoveredDropDown:
				{
					image=Elegant.Ui.Properties.Resources.BVTextBoxHoveredBackground;
				}
				break;
				case Elegant.Ui.SplitButtonState.Disabled:
				{
					image=splitButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonDisabled:null;
				}
				break;
				default:
				{
					image=splitButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.ButtonNormal:null;
				}
				break;
			}
			// A null image means this flat style has no frame, and it is reported as Glyph.Empty
			// rather than null.
			if (image==null)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			Elegant.Ui.Glyph glyph;
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,new System.Windows.Forms.Padding(1,1,1,1));
				_glyphs[image]=glyph;
			}
			return glyph;
		}
		/// <summary>
		/// Resting and disabled states use the BVSplitButtonChildButton* images with 0,1,1,1
		/// padding, and only for Standard flat style. Hovered and Checked_Hovered share the hovered
		/// frame with full 1,1,1,1 padding.
		/// </summary>
		protected override Elegant.Ui.Glyph GetButtonBackgroundGlyph(Elegant.Ui.SplitButtonChildButton button)
		{
			System.Drawing.Bitmap image;
			System.Windows.Forms.Padding padding;
			switch ((Elegant.Ui.SplitButtonChildButtonState)button.State)
			{
				case Elegant.Ui.SplitButtonChildButtonState.Hovered:
				case Elegant.Ui.SplitButtonChildButtonState.Checked_Hovered:
				{
					padding=new System.Windows.Forms.Padding(1,1,1,1);
					image=Elegant.Ui.Properties.Resources.ButtonHovered;
				}
				break;
				case Elegant.Ui.SplitButtonChildButtonState.Pressed:
				{
					padding=new System.Windows.Forms.Padding(1,1,1,1);
					image=Elegant.Ui.Properties.Resources.ButtonPressing;
				}
				break;
				case Elegant.Ui.SplitButtonChildButtonState.Disabled:
				{
					padding=new System.Windows.Forms.Padding(0,1,1,1);
					image=button.SplitButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.BVSplitButtonChildButtonDisabled:null;
				}
				break;
				// A checked button that is being pressed draws no frame at all.
				case Elegant.Ui.SplitButtonChildButtonState.Checked_Pressed:
				{
					padding=new System.Windows.Forms.Padding(0,0,0,0);
					image=null;
				}
				break;
				default:
				{
					padding=new System.Windows.Forms.Padding(0,1,1,1);
					image=button.SplitButton.FlatStyle==System.Windows.Forms.FlatStyle.Standard?Elegant.Ui.Properties.Resources.BVSplitButtonChildButtonNormal:null;
				}
				break;
			}
			if (image==null)
			{
				return Elegant.Ui.Glyph.Empty;
			}
			Elegant.Ui.Glyph glyph;
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,padding);
				_glyphs[image]=glyph;
			}
			return glyph;
		}
		/// <summary>
		/// Only Hovered, Pressed and Checked_Hovered give the drop-down half a frame, and
		/// Checked_Hovered uses the pressing image. Every other state, including disabled, returns
		/// Glyph.Empty before the cache is touched.
		/// </summary>
		protected override Elegant.Ui.Glyph GetDropDownBackgroundGlyph(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			System.Drawing.Bitmap image;
			System.Windows.Forms.Padding padding;
			switch ((Elegant.Ui.SplitButtonChildDropDownState)dropDown.State)
			{
				case Elegant.Ui.SplitButtonChildDropDownState.Hovered:
				{
					padding=new System.Windows.Forms.Padding(1,1,1,1);
					image=Elegant.Ui.Properties.Resources.ButtonHovered;
				}
				break;
				case Elegant.Ui.SplitButtonChildDropDownState.Pressed:
				case Elegant.Ui.SplitButtonChildDropDownState.Checked_Hovered:
				{
					padding=new System.Windows.Forms.Padding(1,1,1,1);
					image=Elegant.Ui.Properties.Resources.ButtonPressing;
				}
				break;
				default:
				{
					return Elegant.Ui.Glyph.Empty;
				}
			}
			Elegant.Ui.Glyph glyph;
			if (!_glyphs.TryGetValue(image,out glyph))
			{
				glyph=new Elegant.Ui.TextureGlyph(image,padding);
				_glyphs[image]=glyph;
			}
			return glyph;
		}
		protected override System.Drawing.Image GetDropDownArrow(Elegant.Ui.SplitButtonChildDropDown dropDown)
		{
			if (!dropDown.Enabled)
			{
				return Elegant.Ui.Properties.Resources.DropDownArrowDisabled;
			}
			return Elegant.Ui.Properties.Resources.DropDownArrowNormal;
		}
		/// <summary>
		/// Inner spacing of the button half. The drop-down half below has one more pixel on top and
		/// two more on the right.
		/// </summary>
		public override System.Windows.Forms.Padding GetButtonPadding(Elegant.Ui.SplitButton splitButton)
		{
			return new System.Windows.Forms.Padding(3,3,2,5);
		}
		public override System.Windows.Forms.Padding GetDropDownPadding(Elegant.Ui.SplitButton splitButton)
		{
			return new System.Windows.Forms.Padding(3,4,4,5);
		}
	}
}
