/*
 * Holds one shared manager instance with the current theme, font preset and display settings, and
 * fills it in the static constructor from saved settings. SetTheme turns a string key into a theme
 * object. It wraps the theme's window control-box icons as frozen images and rebuilds the merged
 * resource dictionaries of both the application and the main window. SetFont picks a preset from
 * the AllFonts table and falls back to the small preset. Static flags report the active theme by
 * its concrete type and the active font by instance. Each switch replaces the previous theme's
 * dictionaries in the application and notifies every binding on the manager. A helper class
 * re-encodes bitmap image sources as System.Drawing images or icons of a requested size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EvroNix;
using VelreZo.Fonts;
using VelreZo.Themes;
using VelreZo.Themes.ClassicBlue;
using VelreZo.Themes.ClassicGray;
using VelreZo.Themes.ClassicPink;
using VelreZo.Themes.ColorizedBlue;
using VelreZo.Themes.ModernAmber;
using VelreZo.Themes.ModernOlive;
using VelreZo.Themes.RandomColorsTheme;
using CaltabexCommonWpf.BaseViewModel;
// ReSharper disable InconsistentNaming

namespace VelreZo
{
    /// <summary>
    /// Property setters pass the new value through SetValue from SimpleVM and store what it
    /// returns. Every static member works on the single instance kept in CaltabexTheme.
    /// </summary>
    public class CaltabexThemeManager : SimpleVM
    {
        #region const
        /// <summary>
        /// The four preset names stay null until the outer class's static constructor assigns them.
        /// Reading them only through this nested class does not run that constructor.
        /// </summary>
        public static class Fonts
        {
            public static string VerySmall { get; internal set; }
            public static string Small { get; internal set; }
            public static string Medium { get; internal set; }
            public static string Lage { get; internal set; }
            /// <summary>
            /// These flags compare by reference, which works because CurrentFont is only ever
            /// assigned an entry taken from AllFonts. For example, after SetFont(Fonts.Medium),
            /// IsMedium is true and the other three are false.
            /// </summary>
            public static bool IsVerySmall => CaltabexTheme.CurrentFont == AllFonts[VerySmall];
            public static bool IsSmall => CaltabexTheme.CurrentFont == AllFonts[Small];
            public static bool IsMedium => CaltabexTheme.CurrentFont == AllFonts[Medium];
            public static bool IsLage => CaltabexTheme.CurrentFont == AllFonts[Lage];
        }
        #endregion

        #region Variables
        /// <summary>
        /// Backing fields for the instance properties below; each is written only through its
        /// property setter.
        /// </summary>
        private ITheme _currentTheme;
        private IThemeFont _currentFont;
        private IDispalySettings _dispalySettings;
        private IThemeImageSizes _imageSizesSettings;
        #endregion

        #region Proprties

        public ITheme CurrentTheme
        {
            get { return _currentTheme; }
            set { _currentTheme = (ITheme)SetValue(value); }
        }

        public IThemeFont CurrentFont
        {
            get { return _currentFont; }
            set { _currentFont = (IThemeFont)SetValue(value); }
        }

        public IDispalySettings DispalySettings
        {
            get { return _dispalySettings; }
            set { _dispalySettings = (IDispalySettings)SetValue(value); }
        }

        public IThemeImageSizes ImageSizesSettings
        {
            get { return _imageSizesSettings; }
            set { _imageSizesSettings = (IThemeImageSizes)SetValue(value); }
        }

        /// <summary>
        /// Each read builds a brand-new theme object with an empty table key just to return its
        /// thumbnail, so reading a thumbnail changes nothing about the active theme.
        /// </summary>
        public static ImageSource BlueThemeThumbnailImageSource => GenerateTheme(Blue).ThemeThumbnail;

        public static ImageSource GrayThemeThumbnailImageSource => GenerateTheme(Gray).ThemeThumbnail;

        public static ImageSource PinkThemeThumbnailImageSource => GenerateTheme(Pink).ThemeThumbnail;

        public static ImageSource ColorizedBlueThemeThumbnailImageSource =>
            GenerateTheme(ColorizedBlue).ThemeThumbnail;

        public static ImageSource OliveThemeThumbnailImageSource => GenerateTheme(Olive).ThemeThumbnail;

        /// <summary>
        /// Regenerates RandomThemeKey before building the preview. GenerateTheme regenerates it
        /// again for the "Random" key.
        /// </summary>
        public static ImageSource RandomThemeThumbnailImageSource
        {
            get
            {
                GenerateRandomTheme();
                return GenerateTheme(Random).ThemeThumbnail;
            }
        }

        public static ImageSource AmberThemeThumbnailImageSource => GenerateTheme(Amber).ThemeThumbnail;

        public static Dictionary<string, IThemeFont> AllFonts { get; private set; }
        public static CaltabexThemeManager CaltabexTheme { get; private set; }
        public static string Blue { get; private set; } = "Blue";
        public static string Gray { get; private set; } = "Gray";
        public static string Pink { get; private set; } = "Pink";
        public static string Olive { get; private set; } = "Olive";
        public static string ColorizedBlue { get; private set; } = "ColorizedBlue";
        public static string Amber { get; private set; } = "Amber";
        public static string Random { get; private set; } = "Random";


        /// <summary>
        /// These flags test the concrete type, not the key that was requested. An unknown or empty
        /// key produces ColorizedBlueTheme, so after SetTheme("") IsColorizedBlue is true.
        /// </summary>
        public static bool IsBlue => CaltabexTheme.CurrentTheme is ClassicBlueTheme;
        public static bool IsPink => CaltabexTheme.CurrentTheme is ClassicPinkTheme;
        public static bool IsGray => CaltabexTheme.CurrentTheme is ClassicGrayTheme;
        public static bool IsOlive => CaltabexTheme.CurrentTheme is ModernOliveTheme;
        public static bool IsColorizedBlue => CaltabexTheme.CurrentTheme is ColorizedBlueTheme;
        public static bool IsRandom => CaltabexTheme.CurrentTheme is RandomColorsUITheme;
        public static bool IsAmber => CaltabexTheme.CurrentTheme is ModernAmberTheme;

        /// <summary>
        /// Rebuilt by GenerateRandomTheme and passed to RandomColorsUITheme as its first argument.
        /// </summary>
        private static string RandomThemeKey { get; set; }

        /// <summary>
        /// What the random key is made of: two values that are new on each read, so every
        /// generated random theme gets other colours, and the names of the colours it draws.
        /// </summary>
        private static string GuidKey => Guid.NewGuid().ToString("N");
        private static string TicksKey => DateTime.Now.Ticks.ToString();
        private static readonly string[] KeysForRandom = { "Glow", "Accent", "Highlight" };

        /// <summary>
        /// The dictionaries the last SetTheme added (the theme's and the icons'); the next switch
        /// takes them out again.
        /// </summary>
        private static readonly List<ResourceDictionary> ThemeDictionaries = new List<ResourceDictionary>();
        #endregion

        #region methods
        /// <summary>
        /// The case labels are literals that must match the values of the static key properties
        /// above, because callers pass those properties. Any other key, including null or empty,
        /// falls through to ColorizedBlueTheme. keyInTable is passed unchanged to every theme
        /// constructor.
        /// </summary>
        private static ITheme GenerateTheme(string key, string keyInTable = "")
        {
            ITheme theme;

            switch (key)
            {
                case "Random":
                    GenerateRandomTheme();
                    theme = new RandomColorsUITheme(RandomThemeKey, keyInTable);
                    break;
                case "Blue":
                    theme = new ClassicBlueTheme(keyInTable);
                    break;
                case "Gray":
                    theme = new ClassicGrayTheme(keyInTable);
                    break;
                case "Pink":
                    theme = new ClassicPinkTheme(keyInTable);
                    break;
                case "Olive":
                    theme = new ModernOliveTheme(keyInTable);
                    break;
                case "ColorizedBlue":
                    theme = new ColorizedBlueTheme(keyInTable);
                    break;
                case "Amber":
                    theme = new ModernAmberTheme(keyInTable);
                    break;
                default:
                    theme = new ColorizedBlueTheme(keyInTable);
                    break;
            }

            return theme;
        }

        /// <summary>
        /// x is the bitwise AND of the two hash codes. Each item in KeysForRandom adds one
        /// character, made from its hash code XOR x, to a string that starts empty. GuidKey and TicksKey
        /// are then appended to that string.
        /// </summary>
        private static void GenerateRandomTheme()
        {
            var x = GuidKey.GetHashCode() & TicksKey.GetHashCode();
            RandomThemeKey = KeysForRandom.Aggregate(string.Empty, (current, item) =>
               current + (char)(item.GetHashCode() ^ x));
            RandomThemeKey += GuidKey + TicksKey;
        }

        /// <summary>
        /// Steps run in a fixed order: set the new theme, call AllThemeElementsPropertyChanged,
        /// build the icon dictionary, then replace the merged dictionaries, which always come last.
        /// </summary>
        public static void SetTheme(string key, string keyInTable = "")
        {
            CaltabexTheme.CurrentTheme = GenerateTheme(key, keyInTable);


            AllThemeElementsPropertyChanged();

            // Each cast requires the theme's control-box icon to be a DrawingGroup, otherwise an
            // InvalidCastException is thrown. Freezing makes each DrawingImage read-only, so one
            // instance can be shared by every element that uses it.
            ImageSource controlBoxMinImageSource = new DrawingImage((DrawingGroup)CaltabexTheme.CurrentTheme.ControlBoxMinIcon);
            controlBoxMinImageSource.Freeze();
            ImageSource controlBoxMaxImageSource = new DrawingImage((DrawingGroup)CaltabexTheme.CurrentTheme.ControlBoxMaxIcon);
            controlBoxMaxImageSource.Freeze();
            ImageSource controlBoxOrigSizeImageSource = new DrawingImage((DrawingGroup)CaltabexTheme.CurrentTheme.ControlBoxOrigSizeIcon);
            controlBoxOrigSizeImageSource.Freeze();
            ImageSource controlBoxCloseImageSource = new DrawingImage((DrawingGroup)CaltabexTheme.CurrentTheme.ControlBoxCloseIcon);
            controlBoxCloseImageSource.Freeze();
            ResourceDictionary source = new ResourceDictionary
            {
                {"ControlBoxMinIconImageSource", controlBoxMinImageSource},
                {"ControlBoxMaxIconImageSource", controlBoxMaxImageSource},
                {"ControlBoxOrigSizeIconImageSource", controlBoxOrigSizeImageSource},
                {"ControlBoxCloseIconImageSource", controlBoxCloseImageSource}
            };
            // The current application dictionaries, less the previous theme's, are copied into a
            // list before the collections are cleared below. The new list keeps them in front,
            // followed by the theme's dictionaries and the icon dictionary, which is added last.
            var dic = new List<ResourceDictionary>();
            foreach (ResourceDictionary item in Application.Current.Resources.MergedDictionaries)
            {
                if (!ThemeDictionaries.Contains(item))
                    dic.Add(item);
            }
            ThemeDictionaries.Clear();

            foreach (ResourceDictionary themeDictionary in CaltabexTheme.CurrentTheme.AllResourceDictionaries.Keys)
            {
                dic.Add(themeDictionary);
                ThemeDictionaries.Add(themeDictionary);
            }
            dic.Add(source);
            ThemeDictionaries.Add(source);

            // The null-conditional check skips the window step when no main window exists yet.
            // That is the case when the static constructor calls this method.
            if (Application.Current.MainWindow?.Resources != null)
            {
                Application.Current.MainWindow.Resources.MergedDictionaries.Clear();
                foreach (ResourceDictionary item in dic)
                {
                    Application.Current.MainWindow.Resources.MergedDictionaries.Add(item);
                }
            }

            // The application collection is cleared and refilled from the same list, so the
            // application and the main window end up with the same dictionary instances.
            Application.Current.Resources.MergedDictionaries.Clear();
            foreach (ResourceDictionary item in dic)
            {
                Application.Current.Resources.MergedDictionaries.Add(item);
            }
        }

        /// <summary>
        /// An unknown key falls back to the small preset. A null key makes the ContainsKey call
        /// throw ArgumentNullException.
        /// </summary>
        public static void SetFont(string key)
        {
            CaltabexTheme.CurrentFont = AllFonts.ContainsKey(key) ? AllFonts[key] : AllFonts[Fonts.Small];

            FontPropertyChanged();
        }

        /// <summary>
        /// Bindings on the manager read everything again: the theme's brushes and images, and what
        /// depends on the font.
        /// </summary>
        private static void AllThemeElementsPropertyChanged()
        {
            CaltabexTheme.OnPropertyChanged(string.Empty);
        }

        private static void FontPropertyChanged()
        {
            CaltabexTheme.OnPropertyChanged(string.Empty);
        }
        #endregion

        /// <summary>
        /// CaltabexTheme is created first because SetTheme writes to it. Null-propagation means
        /// missing saved settings turn into empty strings, which give ColorizedBlueTheme.
        /// </summary>
        static CaltabexThemeManager()
        {
            CaltabexTheme = new CaltabexThemeManager
            {
                DispalySettings = new VmDispalySettings()
            };
            GenerateRandomTheme();
            SetTheme(ArosSettingsList.AllSettings?.SettingsOptions?.CurrentTheme?.Value ?? string.Empty,
                ArosSettingsList.AllSettings?.SettingsOptions?.CurrentTablesTheme?.Value ?? string.Empty);

            // The names must be assigned before the font objects are built. Each font's Name
            // returns one of these names, and the base font constructor chooses its sizes by
            // switching on Name.
            Fonts.VerySmall = "CaltabexVerySmallFont";
            Fonts.Small = "CaltabexSmallFont";
            Fonts.Medium = "CaltabexMediumFont";
            Fonts.Lage = "CaltabexLageFont";
            AllFonts = new Dictionary<string, IThemeFont>
            {
                { Fonts.VerySmall, new VerySmallThemeFont() },
                { Fonts.Small, new SmallThemeFont() },
                { Fonts.Medium, new MediumThemeFont() },
                { Fonts.Lage, new LageThemeFont() },
            };
            // A saved font name that matches no key selects the small preset. Unlike SetFont, this
            // assigns CurrentFont directly.
            var fontFromDB = ArosSettingsList.AllSettings?.SettingsOptions?.CurrentFont?.Value ?? string.Empty;

            CaltabexTheme.CurrentFont = AllFonts.ContainsKey(fontFromDB) ?
                AllFonts[fontFromDB] :
                AllFonts[Fonts.Small];
        }
    }

    public static class CaltabexThemeManagerHelper
    {

        /// <summary>
        /// Encodes the source as a BMP in memory, decodes it with System.Drawing and returns a copy
        /// scaled to width by height. Width and height must be positive for the Bitmap
        /// constructors.
        /// </summary>
        public static System.Drawing.Image ToWinFormsImage(this ImageSource source, int width, int height)
        {
            System.Drawing.Image img;
            int w = width, h = height;
            using (System.IO.MemoryStream tmpStream = new System.IO.MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                // With no source, the result is a blank bitmap of the requested size.
                if (source == null)
                {
                    return new System.Drawing.Bitmap(w, h);
                }

                // The cast requires a BitmapSource. A DrawingImage, like those built in SetTheme,
                // throws InvalidCastException here.
                encoder.Frames.Add(BitmapFrame.Create((BitmapSource)source));
                encoder.Save(tmpStream);

                System.Drawing.Image tmpImg = new System.Drawing.Bitmap(tmpStream);
                // The resized bitmap is a new image drawn in its own memory, so it remains usable
                // after the stream is disposed.
                img = new System.Drawing.Bitmap(tmpImg, new System.Drawing.Size(w, h));
                if (tmpImg.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp))
                    tmpImg.Dispose();
            }
            return img;
        }
        /// <summary>
        /// X is used as the width and Y as the height: Point(16, 24) gives an image 16 wide and 24
        /// tall.
        /// </summary>
        public static System.Drawing.Image ToWinFormsImage(this ImageSource source, System.Drawing.Point p) => source.ToWinFormsImage(p.X, p.Y);

        public static System.Drawing.Image ToWinFormsImage(this ImageSource source, System.Drawing.Size p) => source.ToWinFormsImage(p.Width, p.Height);
        /// <summary>
        /// Follows the same encode and resize path as ToWinFormsImage, then creates an icon from a
        /// GDI icon handle made from the sized bitmap. A null source gives an icon made from a
        /// blank bitmap.
        /// </summary>
        public static System.Drawing.Icon ToWinFormsIcon(this ImageSource source, int width, int height)
        {
            System.Drawing.Icon icon;
            int w = width, h = height;
            using (System.IO.MemoryStream tmpStream = new System.IO.MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                if (source == null)
                {
                    using (System.Drawing.Bitmap empty = new System.Drawing.Bitmap(w, h))
                        return System.Drawing.Icon.FromHandle(empty.GetHicon());
                }
                encoder.Frames.Add(BitmapFrame.Create((BitmapSource)source));
                encoder.Save(tmpStream);
                System.Drawing.Image tmpImg = new System.Drawing.Bitmap(tmpStream);
                // GetHicon creates a separate icon handle, which is why the sized bitmap can be
                // disposed right after the icon is built.
                using (System.Drawing.Bitmap sized = new System.Drawing.Bitmap(tmpImg, new System.Drawing.Size(w, h)))
                    icon = System.Drawing.Icon.FromHandle(sized.GetHicon());
                if (tmpImg.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp))
                    tmpImg.Dispose();
            }

            return icon;
        }

    }

    /// <summary>
    /// Defaults: button text on the top and bottom toolbars is collapsed, and all three switches
    /// are off.
    /// </summary>
    internal class VmDispalySettings : SimpleVM, IDispalySettings, INotifyPropertyChanged
    {
        public VmDispalySettings()
        {
            ArosToolBarButtonTextVisibility = Visibility.Collapsed;
            ArosBottomToolBarButtonTextVisibility = Visibility.Collapsed;
            UseClassicToggleSwitch = false;
            ShowToolTips = false;
            UseSingleLineToolBarsInLocalEstimate = false;
        }

        private Visibility _caltabexToolBarButtonTextVisibility;
        public Visibility ArosToolBarButtonTextVisibility
        {
            get
            {
                return _caltabexToolBarButtonTextVisibility;
            }
            set
            {
                _caltabexToolBarButtonTextVisibility = (Visibility)SetValue(value);
            }
        }

        private Visibility _caltabexBottomToolBarButtonTextVisibility;
        public Visibility ArosBottomToolBarButtonTextVisibility
        {
            get
            {
                return _caltabexBottomToolBarButtonTextVisibility;
            }
            set
            {
                _caltabexBottomToolBarButtonTextVisibility = (Visibility)SetValue(value);
            }
        }
        /// <summary>
        /// Unlike the two Visibility properties, these auto-properties do not go through SetValue.
        /// </summary>
        public bool UseClassicToggleSwitch { get; set; }
        public bool ShowToolTips { get; set; }
        public bool UseSingleLineToolBarsInLocalEstimate { get; set; }
    }
}
