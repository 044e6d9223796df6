/*
 * Warning 1591, for missing XML comments, is turned off for this file. Each constructor below
 * passes its arguments straight to ThemeResourceManager.
 */
#pragma warning disable 1591

namespace System.Resources
{
    using System.Reflection;

    internal sealed class ResourceManager : ThemeResourceManager
    {
        public ResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public ResourceManager(string baseName, Assembly assembly, Type usingResourceSet)
            : base(baseName, assembly, usingResourceSet)
        {
        }

        public ResourceManager(Type resourceSource)
            : base(resourceSource)
        {
        }
    }
}
