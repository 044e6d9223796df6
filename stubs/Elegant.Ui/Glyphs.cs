// Stand-in for the Elegant.Ui library that the theme plugs into: the glyphs the theme hands to the library to
// paint with, and the native font it hands back from ModifyTextFont.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>
    /// Fills its bounds with one colour; <see cref="Empty"/> draws nothing.
    /// </summary>
    public class Glyph
    {
        private static readonly Glyph _empty = new Glyph(Color.Empty, string.Empty);
        private readonly Color _color;

        public Glyph(Color color, string name)
        {
            _color = color;
        }

        public static Glyph Empty
        {
            get { return _empty; }
        }

        public virtual void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            if (_color.IsEmpty)
            {
                return;
            }

            using (SolidBrush brush = new SolidBrush(_color))
            {
                g.FillRectangle(brush, bounds);
            }
        }
    }

    /// <summary>
    /// Draws an image into its bounds in nine parts cut by the layout padding: the corners at their own size,
    /// the edges and the centre stretched, or tiled where <see cref="WrapMode"/> is Tile. With
    /// <see cref="GlyphAlignment"/> Fill the whole image is stretched over the bounds.
    /// </summary>
    public class TextureGlyph : Glyph
    {
        private readonly Image _image;
        private readonly Padding _layoutPadding;

        public TextureGlyph(Image image)
            : this(image, Padding.Empty)
        {
        }

        public TextureGlyph(Image image, Padding layoutPadding)
            : base(Color.Empty, string.Empty)
        {
            _image = image;
            _layoutPadding = layoutPadding;
            InterpolationMode = InterpolationMode.NearestNeighbor;
            WrapMode = WrapMode.Clamp;
        }

        public InterpolationMode InterpolationMode { get; set; }

        public WrapMode WrapMode { get; set; }

        public DockStyle GlyphAlignment { get; set; }

        public override void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            InterpolationMode interpolationMode = g.InterpolationMode;
            g.InterpolationMode = InterpolationMode;
            try
            {
                Rectangle source = new Rectangle(Point.Empty, _image.Size);
                if (GlyphAlignment == DockStyle.Fill)
                {
                    DrawPart(g, source, bounds);
                    return;
                }

                Padding p = _layoutPadding;
                int[] sourceX = { 0, p.Left, source.Width - p.Right, source.Width };
                int[] sourceY = { 0, p.Top, source.Height - p.Bottom, source.Height };
                int[] boundsX = { bounds.Left, bounds.Left + p.Left, bounds.Right - p.Right, bounds.Right };
                int[] boundsY = { bounds.Top, bounds.Top + p.Top, bounds.Bottom - p.Bottom, bounds.Bottom };
                for (int row = 0; row < 3; row++)
                {
                    for (int column = 0; column < 3; column++)
                    {
                        DrawPart(
                            g,
                            Rectangle.FromLTRB(sourceX[column], sourceY[row], sourceX[column + 1], sourceY[row + 1]),
                            Rectangle.FromLTRB(boundsX[column], boundsY[row], boundsX[column + 1], boundsY[row + 1]));
                    }
                }
            }
            finally
            {
                g.InterpolationMode = interpolationMode;
            }
        }

        private void DrawPart(Graphics g, Rectangle source, Rectangle destination)
        {
            if (source.Width <= 0 || source.Height <= 0 || destination.Width <= 0 || destination.Height <= 0)
            {
                return;
            }

            if (WrapMode == WrapMode.Tile)
            {
                using (TextureBrush brush = new TextureBrush(_image, WrapMode.Tile, source))
                {
                    brush.TranslateTransform(destination.X, destination.Y);
                    g.FillRectangle(brush, destination);
                }

                return;
            }

            // libgdiplus leaves parts of a source rectangle unpainted when it stretches it into another size
            // (through either DrawImage overload, where the two share one dimension): cut the part out and
            // draw it whole.
            using (Bitmap part = ((Bitmap)_image).Clone(source, _image.PixelFormat))
            {
                g.DrawImage(part, destination);
            }
        }
    }

    public class NativeFont
    {
        private IntPtr _fontHandle;

        public NativeFont(Font font)
        {
            Font = font;
        }

        public Font Font { get; private set; }

        public IntPtr FontHandle
        {
            get
            {
                if (_fontHandle == IntPtr.Zero)
                {
                    _fontHandle = Font.ToHfont();
                }

                return _fontHandle;
            }
        }
    }
}
