// Stand-in for the Elegant.Ui library that the theme plugs into: the resource manager its themes derive from.
// It hands out the same object for the same name and culture each time, since the themes cache glyphs keyed
// by the bitmaps it returns.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace System.Resources
{
    public class ThemeResourceManager : ResourceManager
    {
        private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();

        public ThemeResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public ThemeResourceManager(string baseName, Assembly assembly, Type usingResourceSet)
            : base(baseName, assembly, usingResourceSet)
        {
        }

        public ThemeResourceManager(Type resourceSource)
            : base(resourceSource)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            string key = name + "|" + (culture ?? CultureInfo.CurrentUICulture).Name;
            lock (_objects)
            {
                object value;
                if (!_objects.TryGetValue(key, out value))
                {
                    value = base.GetObject(name, culture);
                    _objects[key] = value;
                }

                return value;
            }
        }
    }
}
