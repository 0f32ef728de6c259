// Stand-in for the control library: theming of control trees, DPI and theme helpers, the Windows
// theme setting, shortcuts and the library's own images.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Telerik.WinControls
{
    public static class ThemeResolutionService
    {
        public const string WebComponentsIconsFontName = "WebComponentsIcons";

        /// <summary>
        /// The icon fonts are not on this machine, so the generic sans-serif family stands in.
        /// </summary>
        public static FontFamily GetCustomFont(string fontName)
        {
            foreach (FontFamily family in new InstalledFontCollection().Families)
            {
                if (family.Name == fontName)
                {
                    return family;
                }
            }
            return FontFamily.GenericSansSerif;
        }

        /// <summary>
        /// Sets ThemeName on the control and on every control below it that has a writable
        /// ThemeName. Unknown names are accepted.
        /// </summary>
        public static void ApplyThemeToControlTree(Control control, string themeName)
        {
            PropertyInfo property = control.GetType().GetProperty("ThemeName", typeof(string));
            if (property != null && property.CanWrite)
            {
                property.SetValue(control, themeName, null);
            }
            foreach (Control child in control.Controls)
            {
                ApplyThemeToControlTree(child, themeName);
            }
        }
    }

    public static class TelerikHelper
    {
        public static bool IsDarkTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) &&
                (themeName.Contains("Dark") || themeName.Contains("Black") || themeName.Contains("HighContrast"));
        }

        public static bool IsMaterialTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && themeName.StartsWith("Material");
        }

        public static bool IsMetroTouchTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && themeName.StartsWith("TelerikMetro") && themeName.EndsWith("Touch");
        }

        public static bool IsWindows10AnniversaryUpdateOrHigher
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version >= new Version(10, 0, 14393);
            }
        }

        public static bool IsWindows8OrLower
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version < new Version(6, 3);
            }
        }
    }

    public static class TelerikDpiHelper
    {
        public static int ScaleInt(int value, SizeF scaleFactor)
        {
            return (int)Math.Round(value * scaleFactor.Width);
        }

        public static SizeF DescaleSizeF(SizeF size, SizeF scaleFactor)
        {
            return new SizeF(size.Width / scaleFactor.Width, size.Height / scaleFactor.Height);
        }
    }

    public class ThemeNameChangedEventArgs : EventArgs
    {
        public ThemeNameChangedEventArgs(string oldThemeName, string newThemeName)
        {
            this.OldThemeName = oldThemeName;
            this.NewThemeName = newThemeName;
        }

        public string OldThemeName { get; private set; }

        public string NewThemeName { get; private set; }
    }

    public class ScreenTipNeededEventArgs : EventArgs
    {
        public ScreenTipNeededEventArgs(RadElement item)
        {
            this.Item = item;
        }

        public RadElement Item { get; private set; }

        public int Delay { get; set; }
    }

    public delegate void ScreenTipNeededEventHandler(object sender, ScreenTipNeededEventArgs e);

    public enum WindowsTheme
    {
        Light,
        Dark
    }

    public class WindowsThemeChangedEventArgs : EventArgs
    {
        public WindowsThemeChangedEventArgs(WindowsTheme newTheme)
        {
            this.NewTheme = newTheme;
        }

        public WindowsTheme NewTheme { get; private set; }
    }

    public delegate void WindowsThemeChangedEventHandler(object sender, WindowsThemeChangedEventArgs e);

    public static class WindowsSettings
    {
        private const string PersonalizeKey = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";

        /// <summary>
        /// AppsUseLightTheme 0 means Dark; any other value, or none, means Light.
        /// </summary>
        public static WindowsTheme CurrentWindowsTheme
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PersonalizeKey))
                {
                    object value = key == null ? null : key.GetValue("AppsUseLightTheme");
                    return value != null && Convert.ToInt32(value) == 0 ? WindowsTheme.Dark : WindowsTheme.Light;
                }
            }
        }
    }

    public class RadShortcut
    {
        public RadShortcut(Keys modifiers, params Keys[] keyMappings)
        {
            this.Modifiers = modifiers;
            this.KeyMappings = keyMappings;
        }

        public Keys Modifiers { get; private set; }

        public Keys[] KeyMappings { get; private set; }

        internal bool IsMatch(Keys keyData)
        {
            return this.KeyMappings.Length > 0 && keyData == (this.Modifiers | this.KeyMappings[this.KeyMappings.Length - 1]);
        }
    }

    /// <summary>
    /// The library's own images. The art is not to be had, so these are blank placeholders.
    /// </summary>
    public static class ResFinder
    {
        private static Image winFormsLogoWithText;
        private static Icon progressIcon;

        public static Image WinFormsLogoWithText
        {
            get { return winFormsLogoWithText ?? (winFormsLogoWithText = new Bitmap(300, 40)); }
        }

        public static Icon ProgressIcon
        {
            get { return progressIcon ?? (progressIcon = Icon.FromHandle(new Bitmap(32, 32).GetHicon())); }
        }
    }
}

namespace Telerik.WinControls.TextPrimitiveUtils
{
    public static class TinyHTMLParsers
    {
        public static Color LinkColor { get; set; }

        public static Color LinkClickedColor { get; set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }

    /// <summary>
    /// Four styles exist in this stub; the library's WaitingBarStyles has more, such as LineRing
    /// and FadingRing.
    /// </summary>
    public enum WaitingBarStyles
    {
        Indeterminate,
        Throbber,
        Dash,
        DotsSpinner
    }
}
