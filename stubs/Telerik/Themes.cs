// Stand-in for Telerik UI for WinForms (not served here): themes, the theme and type services
// and the localization provider. Theming has no look of its own here: a theme component only
// registers its name, and a control's ThemeName is kept without changing how it is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace Telerik.WinControls
{
    /// <summary>Knows the themes that were loaded or registered by a theme component.</summary>
    public static class ThemeResolutionService
    {
        private static readonly HashSet<string> themes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static string ApplicationThemeName { get; set; } = "";

        public static IEnumerable<string> GetAvailableThemes() => themes;

        internal static void RegisterTheme(string themeName)
        {
            lock (themes)
                themes.Add(themeName);
        }

        /// <summary>
        /// Loads a theme package embedded in the calling assembly. The theme takes the package's
        /// file name (the part before .tssp); false when no such resource exists.
        /// </summary>
        public static bool LoadPackageResource(string resourcePath)
            => LoadPackageResource(Assembly.GetCallingAssembly(), resourcePath);

        public static bool LoadPackageResource(Assembly assembly, string resourcePath)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
            {
                if (stream == null)
                    return false;
            }
            string name = Path.GetFileNameWithoutExtension(resourcePath);
            RegisterTheme(name.Substring(name.LastIndexOf('.') + 1));
            return true;
        }
    }

    /// <summary>Resolves type names for themes and serialized layouts.</summary>
    public class RadTypeResolver
    {
        public static RadTypeResolver Instance { get; } = new RadTypeResolver();

        public bool ResolveTypesInCurrentAssembly { get; set; }

        public Type GetTypeByName(string typeName)
        {
            Type type = Type.GetType(typeName) ?? typeof(RadTypeResolver).Assembly.GetType(typeName);
            if (type == null && ResolveTypesInCurrentAssembly)
                type = Assembly.GetEntryAssembly()?.GetType(typeName);
            return type;
        }
    }

    /// <summary>Base of the theme components: each registers its theme name when created.</summary>
    public abstract class RadThemeComponentBase : Component
    {
        protected RadThemeComponentBase(string themeName)
        {
            ThemeName = themeName;
            ThemeResolutionService.RegisterTheme(themeName);
        }

        public string ThemeName { get; }
    }
}

namespace Telerik.WinControls.Themes
{
    public class VisualStudio2012DarkTheme : RadThemeComponentBase
    {
        public VisualStudio2012DarkTheme() : base("VisualStudio2012Dark") { }
    }

    public class MaterialBlueGreyTheme : RadThemeComponentBase
    {
        public MaterialBlueGreyTheme() : base("MaterialBlueGrey") { }
    }

    public class Office2013DarkTheme : RadThemeComponentBase
    {
        public Office2013DarkTheme() : base("Office2013Dark") { }
    }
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

        public static event EventHandler CurrentProviderChanged;

        public static T CurrentProvider
        {
            get => currentProvider ?? (currentProvider = Activator.CreateInstance<T>());
            set
            {
                currentProvider = value;
                CurrentProviderChanged?.Invoke(null, EventArgs.Empty);
            }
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
