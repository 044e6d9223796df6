using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.Common.Theme;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Defines a set of methods for painting <see cref="ButtonBase"/> and its derived classes,
    /// such as <see cref="Button"/>, <see cref="ToggleButton"/>, <see cref="CheckBox"/> etc.
    /// </summary>
    public abstract class ButtonBasePaintManager : ControlPaintManagerBase, IButtonBasePaintManager
    {
        /// <summary>
        /// Gets the space in pixels between the button's image and text.
        /// </summary>
        /// <param name="buttonBase">
        /// The parent button base.
        /// </param>
        /// <returns>
        /// The space in pixels between the button's image and text.
        /// </returns>
        public virtual int GetImageToTextSpace(ButtonBase buttonBase)
        {
            // The 3 pixels are a fixed value that is not scaled by DPI; subclasses override this
            // method to change the gap.
            return 3;
        }

        /// <summary>
        /// Gets the space in pixels between the button's text and description.
        /// </summary>
        /// <param name="buttonBase">
        /// The parent button base.
        /// </param>
        /// <returns>
        /// The space in pixels between the button's text and description.
        /// </returns>
        public virtual int GetDescriptionToTextSpace(ButtonBase buttonBase)
        {
            return 2;
        }

        #region PaintBackground

        /// <summary>
        /// Paints the background of the specified control.
        /// </summary>
        /// <param name="control">
        /// The control to be painted.
        /// </param>
        /// <param name="bounds">
        /// Control bounds.
        /// </param>
        /// <param name="e">
        /// Paint event data.
        /// </param>
        public override void PaintBackground(System.Windows.Forms.Control control, Rectangle bounds, PaintEventArgs e)
        {
            // The base background is painted first, so the designer outline drawn afterwards
            // appears on top of it.
            base.PaintBackground(control, bounds, e);

            // The outline is drawn only at design time; at run time only the base background is
            // painted.
            if (Control.IsInDesignMode)
            {
                // The cast requires that this manager is only given ButtonBase controls; any other
                // control throws InvalidCastException here.
                DrawDesignerOutline((ButtonBase)control, bounds, e);
            }
        }

        /// <summary>
        /// Draws a designer outline with default color.
        /// </summary>
        /// <param name="buttonBase">
        /// The parent <see cref="ButtonBase"/> control.
        /// </param> 
        /// <param name="bounds">
        /// <see cref="ButtonBase"/> control's bounds.
        /// </param>
        /// <param name="e">
        /// Paint event data.
        /// </param>
        protected virtual void DrawDesignerOutline(ButtonBase buttonBase, Rectangle bounds, PaintEventArgs e)
        {
            // Only the Popup flat style gets an outline; for every other style this method draws
            // nothing.
            if (buttonBase.FlatStyle == FlatStyle.Popup)
            {
                GraphicsUtilities.DrawOutline(buttonBase, e.Graphics);
            }
        }
        #endregion
    }
}
