// Stand-in for the control library: the theme components.
using System.ComponentModel;

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// The base class and every theme here are empty, so creating one loads no styles and gives no
    /// theme name. In the control library, creating a theme component loads that theme so controls
    /// can apply it by name.
    /// </summary>
    public abstract class RadThemeComponentBase : Component
    {
    }

    public class AquaTheme : RadThemeComponentBase { }

    public class BreezeTheme : RadThemeComponentBase { }

    public class DesertTheme : RadThemeComponentBase { }

    public class HighContrastBlackTheme : RadThemeComponentBase { }

    public class Office2007BlackTheme : RadThemeComponentBase { }

    public class Office2007SilverTheme : RadThemeComponentBase { }

    public class Office2010BlackTheme : RadThemeComponentBase { }

    public class Office2010SilverTheme : RadThemeComponentBase { }

    public class Office2010BlueTheme : RadThemeComponentBase { }

    public class Office2013DarkTheme : RadThemeComponentBase { }

    public class Office2013LightTheme : RadThemeComponentBase { }

    public class TelerikMetroTheme : RadThemeComponentBase { }

    public class TelerikMetroBlueTheme : RadThemeComponentBase { }

    public class TelerikMetroTouchTheme : RadThemeComponentBase { }

    public class VisualStudio2012DarkTheme : RadThemeComponentBase { }

    public class VisualStudio2012LightTheme : RadThemeComponentBase { }

    public class Windows7Theme : RadThemeComponentBase { }

    public class Windows8Theme : RadThemeComponentBase { }

    public class MaterialTheme : RadThemeComponentBase { }

    public class MaterialPinkTheme : RadThemeComponentBase { }

    public class MaterialTealTheme : RadThemeComponentBase { }

    public class MaterialBlueGreyTheme : RadThemeComponentBase { }

    public class FluentTheme : RadThemeComponentBase { }

    public class FluentDarkTheme : RadThemeComponentBase { }

    public class CrystalTheme : RadThemeComponentBase { }

    public class CrystalDarkTheme : RadThemeComponentBase { }

    public class Office2019LightTheme : RadThemeComponentBase { }

    public class Office2019GrayTheme : RadThemeComponentBase { }

    public class Office2019DarkTheme : RadThemeComponentBase { }

    public class VisualStudio2022LightTheme : RadThemeComponentBase { }

    public class VisualStudio2022DarkTheme : RadThemeComponentBase { }

    public class Windows11Theme : RadThemeComponentBase { }

    public class Windows11DarkTheme : RadThemeComponentBase { }

    public class Windows11HighContrastTheme : RadThemeComponentBase { }

    public class Windows11CompactTheme : RadThemeComponentBase { }

    public class Windows11CompactDarkTheme : RadThemeComponentBase { }
}
