// Stand-in for the Elegant.Ui library that the theme plugs into: the scaling, layout, text and system helpers
// that the theme calls. Win32 GDI is not on every machine this runs on, so text goes through TextRenderer.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public static class ContentScale
    {
        public static Size ScalePartSize(Size size, PartType partType)
        {
            return partType == PartType.FixedSize ? size : ScaleSize(size);
        }

        public static Size ScaleSize(Size size)
        {
            return Control.ScaleSize(size);
        }
    }

    public static class GraphicsUtilities
    {
        /// <summary>
        /// Draws a dashed rectangle round the control's client area.
        /// </summary>
        public static void DrawOutline(System.Windows.Forms.Control control, Graphics g)
        {
            Rectangle bounds = control.ClientRectangle;
            bounds.Width--;
            bounds.Height--;
            using (Pen pen = new Pen(SystemColors.ControlDark) { DashStyle = DashStyle.Dash })
            {
                g.DrawRectangle(pen, bounds);
            }
        }
    }

    public static class GdiUtilities
    {
        /// <summary>
        /// Win32 DrawText flags; their values are those of <see cref="TextFormatFlags"/>.
        /// </summary>
        [Flags]
        public enum DrawTextFormatFlags
        {
            DT_LEFT = 0x0,
            DT_WORDBREAK = 0x10,
            DT_SINGLELINE = 0x20
        }

        /// <summary>
        /// Draws with the control's Font: the callers take <paramref name="hFont"/> from that same font, and a
        /// font can't be read back from its handle on every runtime.
        /// </summary>
        public static void DrawText(System.Windows.Forms.Control control, Graphics g, Rectangle bounds, IntPtr hFont,
            Color color, DrawTextFormatFlags flags, string text)
        {
            TextRenderer.DrawText(g, text, control.Font, bounds, color,
                (TextFormatFlags)flags | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.PreserveGraphicsClipping);
        }

        public static Size MeasureText(Rectangle bounds, Font font, DrawTextFormatFlags flags, string text)
        {
            return TextRenderer.MeasureText(text, font, bounds.Size, (TextFormatFlags)flags);
        }
    }

    public static class WinApi
    {
        /// <summary>
        /// Frees a GDI object on Windows. Elsewhere Font.ToHfont hands back the font's own handle, which must
        /// not be freed.
        /// </summary>
        public static bool DeleteObject(IntPtr handle)
        {
            return Environment.OSVersion.Platform != PlatformID.Win32NT || GdiDeleteObject(handle);
        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool GdiDeleteObject(IntPtr handle);
    }

    public static class LayoutUtils
    {
        public static Rectangle InflateRectangle(Rectangle rectangle, Padding padding)
        {
            return new Rectangle(
                rectangle.X - padding.Left,
                rectangle.Y - padding.Top,
                rectangle.Width + padding.Horizontal,
                rectangle.Height + padding.Vertical);
        }
    }

    public static class SystemInfo
    {
        public static bool IsWindowsXPOrHigher
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version >= new Version(5, 1);
            }
        }
    }
}
