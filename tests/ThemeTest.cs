using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Common.Theme.Office2013RedDarkGrey;
using Elegant.Ui.Properties;
using Xunit;

namespace Office2013RedDarkGrey.Tests
{
    /// <summary>
    /// Loads the theme as the library would, and paints through it onto bitmaps. The placeholder art is one plain
    /// colour per image, so a painted pixel tells which image a glyph was made from.
    /// </summary>
    public abstract class ThemeTest
    {
        protected ThemeTest()
        {
            // xUnit makes an instance per test, so the theme is loaded before each test.
            Office2013RedDarkGreyTheme.Load();
        }

        protected static ICommonPaintManagerFactory Factory
        {
            get { return Elegant.Ui.Control.CommonPaintManagerFactory; }
        }

        protected static IBackstageViewPaintManager Backstage
        {
            get { return Factory.BackstageViewPaintManager; }
        }

        /// <summary>
        /// Any pixel still equal to this counts as unpainted, so art of exactly this colour would
        /// read as nothing painted.
        /// </summary>
        protected static readonly Color Blank = Color.FromArgb(1, 2, 3);
        protected static readonly Color Grey59 = Color.FromArgb(59, 59, 59);
        protected static readonly Color Grey160 = Color.FromArgb(160, 160, 160);
        protected static readonly Color Grey250 = Color.FromArgb(250, 250, 250);

        protected static T Sized<T>(T control, int width, int height) where T : System.Windows.Forms.Control
        {
            control.Size = new Size(width, height);
            return control;
        }

        /// <summary>
        /// Paints onto a bitmap of the control's size, first filled with <see cref="Blank"/>.
        /// </summary>
        protected static Bitmap Paint(System.Windows.Forms.Control control, Action<PaintEventArgs> paint)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Blank);
                paint(new PaintEventArgs(g, control.ClientRectangle));
            }

            return bitmap;
        }

        /// <summary>
        /// Whether anything was painted over <see cref="Blank"/> inside the area (the whole bitmap by default).
        /// </summary>
        protected static bool Painted(Bitmap bitmap, Rectangle? area = null)
        {
            return Pixels(bitmap, area).Any(pixel => pixel != Blank);
        }

        /// <summary>
        /// Whether every pixel inside the area was painted over <see cref="Blank"/>.
        /// </summary>
        protected static bool Covered(Bitmap bitmap, Rectangle area)
        {
            return Pixels(bitmap, area).All(pixel => pixel != Blank);
        }

        private static IEnumerable<Color> Pixels(Bitmap bitmap, Rectangle? area)
        {
            // The area is clipped to the bitmap, so an area wholly outside it yields no pixels:
            // Painted is then false and Covered is true, as All is true on nothing.
            Rectangle bounds = Rectangle.Intersect(area ?? new Rectangle(Point.Empty, bitmap.Size), new Rectangle(Point.Empty, bitmap.Size));
            for (int y = bounds.Top; y < bounds.Bottom; y++)
            {
                for (int x = bounds.Left; x < bounds.Right; x++)
                {
                    yield return bitmap.GetPixel(x, y);
                }
            }
        }

        protected static Color ColorOf(Glyph glyph)
        {
            using (Bitmap bitmap = new Bitmap(48, 48))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Blank);
                glyph.Render(null, g, new Rectangle(0, 0, 48, 48));
                // The centre pixel is read; a glyph that leaves it unpainted reads as Blank.
                return bitmap.GetPixel(24, 24);
            }
        }

        /// <summary>
        /// The one plain colour of the theme's placeholder image of that name; <see cref="Blank"/>, what is left
        /// where nothing is painted, for no name.
        /// </summary>
        protected static Color Art(string name)
        {
            // Any pixel stands for the whole image, as the art is one plain colour. A name that is
            // no image resource gives null, and GetPixel then throws.
            return name == null ? Blank : ((Bitmap)Resources.ResourceManager.GetObject(name, null)).GetPixel(0, 0);
        }

        /// <summary>
        /// The glyph is made from the theme's image of that name; a null name means it is <see cref="Glyph.Empty"/>.
        /// </summary>
        protected static void AssertTexture(string expected, Glyph glyph)
        {
            if (expected == null)
            {
                // Checks identity, not just that nothing is painted.
                Assert.Same(Glyph.Empty, glyph);
                return;
            }

            Assert.Equal(Art(expected), ColorOf(glyph));
        }

        /// <summary>
        /// The glyph that the paint manager's protected getter of that name gives for the part, the one it paints with.
        /// </summary>
        protected static Glyph PartGlyph(object paintManager, string getter, System.Windows.Forms.Control part)
        {
            // Only non-public instance methods are found; an unknown name gives null, and Invoke
            // then throws.
            return (Glyph)paintManager.GetType().GetMethod(getter, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(paintManager, new object[] { part });
        }

        protected static void AssertColor(Color expected, Color actual)
        {
            // Colours are compared by ARGB value because Color equality also weighs names, so
            // Color.Red would not equal Color.FromArgb(255, 0, 0).
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        /// <summary>
        /// The glyphs that <paramref name="glyph"/> gives for the control in each of the states.
        /// </summary>
        protected static Glyph[] ByState<T>(T control, Func<T, Glyph> glyph, params Enum[] states) where T : Elegant.Ui.Control
        {
            Glyph[] glyphs = new Glyph[states.Length];
            for (int i = 0; i < states.Length; i++)
            {
                // The control is left in the last state given.
                control.State = Convert.ToInt32(states[i]);
                glyphs[i] = glyph(control);
            }

            return glyphs;
        }

        /// <summary>
        /// Gives the control focus, as the library's controls get it: shown on a form.
        /// </summary>
        protected static Form Focus(System.Windows.Forms.Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            // Focus only takes once the form is shown; the caller owns the returned form and must
            // dispose it.
            form.Show();
            control.Focus();
            return form;
        }
    }
}
