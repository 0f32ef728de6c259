/*
 * Holds application-wide helpers as statics: the current theme name, a lazily built map from theme
 * name to three colors, image loading from embedded resources, the parent folder of the executable
 * and a cached entry assembly. AllThemes reads ThemesColors, so the names it lists are exactly the
 * map's keys, including LightThemeName and DarkThemeName. ThemesColors and EntryAssembly are each
 * created on first read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    public class Utils
    {
        public const string LightThemeName = "Fluent";
        public const string DarkThemeName = "FluentDark";

        /// <summary>
        /// Starts at the light theme; the internal setter lets only this assembly change it, and
        /// any string is accepted without being checked against ThemesColors.
        /// </summary>
        private static string qsfThemeName = LightThemeName;
        private static Assembly entryAssembly;

        public static string QsfThemeName
        {
            get
            {
                return Utils.qsfThemeName;
            }
            internal set
            {
                Utils.qsfThemeName = value;
            }
        }

        public static List<string> AllThemes
        {
            get
            {
                // Returns a new list on each read, so changing it leaves the map untouched.
                return ThemesColors.Keys.ToList<string>();
            }
        }

        /// <summary>
        /// Public and writable, so if code assigns a non-null map here, ThemesColors returns that
        /// map instead of building its own.
        /// </summary>
        public static IDictionary<string, IList<Color>> themesColors = null;

        public static IDictionary<string, IList<Color>> ThemesColors
        {
            get
            {
                // Built only while still null; assigning null makes the next read build the map
                // again.
                if (themesColors == null)
                {
                    // Each entry holds three colors in the order given; Add throws
                    // ArgumentException on a repeated name, so every key must stay unique.
                    themesColors = new Dictionary<string, IList<Color>>();
                    themesColors.Add("Windows11Compact", CreateColorListByHEX("#FFFFFF", "#EBEBEB", "#0078D4"));
                    themesColors.Add("Windows11CompactDark", CreateColorListByHEX("#404040", "#262626", "#60CDFF"));
                    themesColors.Add("Windows11", CreateColorListByHEX("#FFFFFF", "#EBEBEB", "#0078D4"));
                    themesColors.Add("Windows11Dark", CreateColorListByHEX("#404040", "#262626", "#60CDFF"));
                    themesColors.Add("Windows11HighContrast", CreateColorListByHEX("#202020", "#8EE3F0", "#FFFFFF"));
                    themesColors.Add("VisualStudio2022Light", CreateColorListByHEX("#F5CC84", "#F7F9FE", "#AAC0FF"));
                    themesColors.Add("VisualStudio2022Dark", CreateColorListByHEX("#007ACC", "#1B1B1C", "#3399FF"));
                    themesColors.Add("Office2019Light", CreateColorListByHEX("#106EBE", "#F1F1F1", "#2F96ED"));
                    themesColors.Add("Office2019Gray", CreateColorListByHEX("#106EBE", "#CBCBCB", "#2F96ED"));
                    themesColors.Add("Office2019Dark", CreateColorListByHEX("#106EBE", "#3C3C3C", "#2F96ED"));
                    themesColors.Add("Crystal", CreateColorListByHEX("#FF1C83FF", "#FFCDCDCD", "#FF0060CF"));
                    themesColors.Add("CrystalDark", CreateColorListByHEX("#FF1C83FF", "#FF3A3A3A", "#FF0060CF"));
                    themesColors.Add("Fluent", CreateColorListByHEX("#009BC0", "#E8EAEB", "#15DAFF"));
                    themesColors.Add("FluentDark", CreateColorListByHEX("#009BC0", "#333333", "#15DAFF"));
                    themesColors.Add("Office2013Dark", CreateColorListByHEX("#676767", "#B1D6F0", "#F3F3F3"));
                    themesColors.Add("Office2013Light", CreateColorListByHEX("#F0F0F0", "#B1D6F0", "#FFFFFF"));
                    themesColors.Add("Windows8", CreateColorListByHEX("#FFFFFF", "#44ADDF", "#D6D6D6"));
                    themesColors.Add("VisualStudio2012Dark", CreateColorListByHEX("#252526", "#3399FF", "#F1F1F1"));
                    themesColors.Add("VisualStudio2012Light", CreateColorListByHEX("#FFFFFF", "#3399FF", "#D8D8DD"));
                    themesColors.Add("TelerikMetro", CreateColorListByHEX("#A7AE84", "#90B808", "#FFFFFF"));
                    themesColors.Add("TelerikMetroBlue", CreateColorListByHEX("#83BADE", "#1BA1E2", "#FFFFFF"));
                    themesColors.Add("TelerikMetroTouch", CreateColorListByHEX("#A7AE84", "#90B808", "#FFFFFF"));
                    themesColors.Add("Office2010Black", CreateColorListByHEX("#929292", "#F5BF41", "#5C5C5C"));
                    themesColors.Add("Office2010Silver", CreateColorListByHEX("#4B4E61", "#F5BF41", "#E1E4E8"));
                    themesColors.Add("Office2010Blue", CreateColorListByHEX("#4677B3", "#F5BF41", "#CADDF0"));
                    themesColors.Add("ControlDefault", CreateColorListByHEX("#0D3683", "#FFD67E", "#D5E5FB"));
                    themesColors.Add("Aqua", CreateColorListByHEX("#8B8B8B", "#EDEDED", "#2D89DC"));
                    themesColors.Add("Breeze", CreateColorListByHEX("#4B4C4D", "#3297FE", "#D3E7FC"));
                    themesColors.Add("Desert", CreateColorListByHEX("#DDDDD0", "#EEA43F", "#49B7C5"));
                    themesColors.Add("HighContrastBlack", CreateColorListByHEX("#000000", "#008000", "#800080"));
                    themesColors.Add("Office2007Black", CreateColorListByHEX("#686868", "#EEAB6B", "#CACACA"));
                    themesColors.Add("Office2007Silver", CreateColorListByHEX("#DCE0E7", "#EEAB6B", "#CACACA"));
                    themesColors.Add("Windows7", CreateColorListByHEX("#FFFFFF", "#86AEE1", "#D5D5D5"));
                    themesColors.Add("Material", CreateColorListByHEX("#3F51B5", "#E0E0E0", "#FF9100"));
                    themesColors.Add("MaterialPink", CreateColorListByHEX("#E91E63", "#E0E0E0", "#448AFF"));
                    themesColors.Add("MaterialTeal", CreateColorListByHEX("#009688", "#E0E0E0", "#FF5252"));
                    themesColors.Add("MaterialBlueGrey", CreateColorListByHEX("#607D8B", "#E0E0E0", "#69F0AE"));
                }
                return themesColors;
            }
        }

        private static IList<Color> CreateColorListByHEX(params string[] colorStrings)
        {
            // Capacity 3 fits the three strings each entry passes; more strings grow the list, and
            // no strings give an empty list.
            List<Color> list = new List<Color>(3);
            foreach(string colorString in colorStrings)
            {
                // ColorTranslator.FromHtml parses each string; the map's entries use a leading #
                // followed by hex digits.
                list.Add(ColorTranslator.FromHtml(colorString));
            }
            return list;
        }

        public static Image ImageFromResource(string resourceName)
        {
            // The resource is looked up in the assembly that contains Utils, so resourceName must
            // be that assembly's full manifest name; an unknown name yields a null stream, and the
            // method returns null.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    using (Image image = Image.FromStream(stream))
                    {
                        // Image.FromStream needs its stream kept open for the image's lifetime, so
                        // a Bitmap copy is returned and both the stream and the temporary image
                        // can be disposed.
                        return new Bitmap(image);
                    }
                }
            }
            return null;
        }

        public static string WorkingPath
        {
            get
            {
                // For an executable at C:\Demo\bin\Demo.exe this gives C:\Demo\bin\..\, the parent
                // folder with the .. left unresolved and a trailing separator ready for a file
                // name.
                return Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar;
            }
        }

        public static Assembly EntryAssembly
        {
            get
            {
                // Cached after the first read; if GetEntryAssembly returns null, for example when
                // unmanaged code started the process, the cache stays null and is queried again on
                // the next read.
                if (entryAssembly == null)
                {
                    entryAssembly = Assembly.GetEntryAssembly();
                }

                return entryAssembly;
            }

            set
            {
                // A set value takes precedence over GetEntryAssembly; setting null restores the
                // lookup on the next read.
                entryAssembly = value;
            }
        }
    }
}
