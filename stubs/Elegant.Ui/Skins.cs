// Stand-in for the Elegant.Ui library that the theme plugs into: the skin manager that holds the theme's paint
// manager factory, skins and glyphs by name, and the skins the theme reads.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Elegant.Ui
{
    public static class SkinManager
    {
        private static readonly Dictionary<Product, object> _paintManagerFactories = new Dictionary<Product, object>();
        private static readonly Dictionary<string, object> _skins = new Dictionary<string, object>();
        private static readonly Dictionary<string, Glyph> _glyphs = new Dictionary<string, Glyph>();

        public static object GetPaintManagerFactory(Product product)
        {
            return Find(_paintManagerFactories, product, "paint manager factory for");
        }

        public static void SetPaintManagerFactory(Product product, object paintManagerFactory)
        {
            _paintManagerFactories[product] = paintManagerFactory;
        }

        public static object GetSkin(string name)
        {
            return Find(_skins, name, "skin");
        }

        public static void RegisterSkin(string name, object skin)
        {
            _skins[name] = skin;
        }

        public static Glyph GetGlyph(string name)
        {
            return Find(_glyphs, name, "glyph");
        }

        public static void RegisterGlyph(string name, Glyph glyph)
        {
            _glyphs[name] = glyph;
        }

        private static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> registry, TKey key, string what)
        {
            TValue value;
            if (!registry.TryGetValue(key, out value))
            {
                throw new InvalidOperationException("No " + what + " '" + key + "' is registered.");
            }

            return value;
        }
    }

    public class CheckBoxSkin
    {
        public Size CheckSize { get; set; }
    }

    public class ComboBoxDropDownListItemSkin
    {
        public Glyph SelectionGlyph { get; set; }

        public Glyph ColumnsHeaderGlyph { get; set; }
    }
}
