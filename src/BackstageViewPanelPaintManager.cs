/*
 * Paints panels for the Backstage view. A panel gets a semi-transparent texture background only
 * when the nearest BackstageView above it reports the SemiTransparent style for that panel. Every
 * other case gets no background, no border and the default fore color.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui
{
    public class BackstageViewPanelPaintManager
        : ControlPaintManagerBase, IPanelPaintManager
    {
        /// <summary>
        /// Built on the first semi-transparent request, then shared by every panel this manager
        /// paints.
        /// </summary>
        private TextureGlyph _backstageViewPanelSemiTransparentBackground;

        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            return System.Windows.Forms.Control.DefaultForeColor;
        }

        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            Glyph result = Glyph.Empty;

            Panel panel = control as Panel;
            if (panel == null)
            {
                return result;
            }

            // Walks up the parent chain until a BackstageView is found; if there is none, parent
            // ends as null and the empty glyph is returned.
            System.Windows.Forms.Control parent = panel.Parent;
            while (parent != null)
            {
                if (parent is BackstageView)
                {
                    break;
                }
                parent = parent.Parent;
            }


            if (parent != null && 
                ((BackstageView)parent).GetPanelStyle(panel) == BackstageViewPanelStyle.SemiTransparent)
            {
                if (_backstageViewPanelSemiTransparentBackground == null)
                {
                    _backstageViewPanelSemiTransparentBackground = new TextureGlyph(
                        Resources.BVSemiTransparentPanelBackground, 
                        new Padding(1));
                }

                return _backstageViewPanelSemiTransparentBackground;
            }

            return result;
        }
        
        public override bool SupportsTransparentBackColor
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Zero border size matches PaintBorder, which draws nothing.
        /// </summary>
        public Size GetBorderSize(Panel panel)
        {
            return Size.Empty;
        }

        public void PaintBorder(Panel panel, Graphics g, Rectangle rect)
        {
        }
    }
}
