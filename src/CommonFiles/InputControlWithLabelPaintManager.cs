/*
 * Default layout values and colors for input controls that carry a label. It sets 3-pixel gaps
 * between image, label and content, and centers the image and label. It also gives a 1-pixel
 * border, editor padding of 2 horizontally and 3 vertically, and gray banner text. Subclasses must
 * provide the editor back color and the border glyph.
 */
using System.Drawing;

using System.Windows.Forms;

using Elegant.Ui;

namespace Elegant.Ui.CommonFiles
{
    public abstract class InputControlWithLabelPaintManager : ControlPaintManagerBase, IInputControlWithLabelPaintManager
    {
        /// <summary>
        /// Returning null makes PaintBackground in ControlPaintManagerBase skip drawing the control
        /// background.
        /// </summary>
        public override Glyph GetBackgroundGlyph(System.Windows.Forms.Control control)
        {
            return null;
        }

        public virtual int GetLabelToContentSpace(ControlWithLabel control)
        {
            return 3;
        }

        public virtual int GetImageToLabelSpace(ControlWithLabel control)
        {
            return 3;
        }

        public virtual int GetImageToContentSpace(ControlWithLabel control)
        {
            return 3;
        }

        public virtual StringAlignment GetImageVerticalAlignment(ControlWithLabel control)
        {
            return StringAlignment.Center;
        }

        public virtual StringAlignment GetLabelVerticalAlignment(ControlWithLabel control)
        {
            return StringAlignment.Center;
        }

        public virtual Padding GetBorderThickness(InputControlWithLabel control)
        {
            return new Padding(1);
        }

        public virtual Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            return new Padding(2, 3, 2, 3);
        }

        public virtual int GetInnerImageToEditorSpace(InputControlWithLabel control)
        {
            return 3;
        }

        public virtual Color GetBannerTextColor(InputControlWithLabel control)
        {
            return SystemColors.GrayText;
        }

        public abstract Color GetEditorAreaBackColor(InputControlWithLabel control);

        public abstract Glyph GetBorderGlyph(InputControlWithLabel control);
    }
}
