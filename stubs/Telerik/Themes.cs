// Stand-in for Telerik UI for WinForms (not served here): themes, the theme and type services
// and the localization provider. Theming has no look of its own here: a control's ThemeName is
// kept without changing how it is drawn.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace Telerik.WinControls
{
    public static class ThemeResolutionService
    {
        /// <summary>
        /// Loads a theme package embedded in the calling assembly: true when the resource is
        /// there. Its look is not applied.
        /// </summary>
        public static bool LoadPackageResource(string resourcePath)
        {
            using (Stream stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourcePath))
                return stream != null;
        }
    }

    /// <summary>Resolves the type names that themes and saved layouts name; nothing here asks it.</summary>
    public class RadTypeResolver
    {
        public static RadTypeResolver Instance { get; } = new RadTypeResolver();

        public bool ResolveTypesInCurrentAssembly { get; set; }
    }
}

namespace Telerik.WinControls.Themes
{
    // Theme components: placed on a form they make a theme available; here a theme has no look.
    public class VisualStudio2012DarkTheme : Component { }

    public class MaterialBlueGreyTheme : Component { }

    public class Office2013DarkTheme : Component { }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>
    /// The strings a control shows. A provider answers each string id; a derived provider set as
    /// CurrentProvider replaces some of them.
    /// </summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        private static T currentProvider;

        public static T CurrentProvider
        {
            get => currentProvider ?? (currentProvider = Activator.CreateInstance<T>());
            set => currentProvider = value;
        }

        public virtual string GetLocalizedString(string id) => id;
    }
}

namespace Telerik.WinControls.Data
{
    // Only named by a using in the app; no type of it is used.
    internal static class NamespaceHolder { }
}

namespace Telerik.WinControls.Elements
{
    // Only named by a using in the app; no type of it is used.
    internal static class NamespaceHolder { }
}
