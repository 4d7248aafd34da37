/*
 * Holds the visual resources of one theme: WPF brushes, System.Drawing colours, WPF image sources
 * and an AvalonDock Theme, all as settable properties. Concrete themes derive from it, must
 * implement SetMahAppsMetroTheme, and may override Name, ResourcePath and the two property-changed
 * handlers. Almost every member is a public auto-property with a public setter, so whoever builds
 * a theme fills these slots and consumers read them later. Nothing in the class enforces the order
 * of those writes. The only state shared by all themes is the static Assembly string, which the
 * static constructor sets once before any theme instance or static member is first used.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CaltabexCommonWpf.BaseViewModel;
using Xceed.Wpf.AvalonDock.Themes;
using Color = System.Drawing.Color;

namespace VelreZo.Themes
{
    /// <summary>
    /// Internal and abstract, so it cannot be created directly and is visible only inside this
    /// assembly. Any concrete theme must derive from it and implement SetMahAppsMetroTheme. Because
    /// the class implements ITheme, ILocalcEstimateRecordsTheme and IMainPageIconsTheme implicitly
    /// through public members, renaming a public property or narrowing its access can stop the
    /// class from satisfying those interfaces and break compilation.
    /// </summary>
    internal abstract class BaseTheme : SimpleVM, ITheme, ILocalcEstimateRecordsTheme, IMainPageIconsTheme
    {
        /// <summary>
        /// A single value shared by every theme instance. It is static and readonly, so only the
        /// static constructor can assign it, and it is set exactly once per application domain.
        /// Inside this class the field hides the System.Reflection.Assembly type name, which is why
        /// the static constructor spells that type out in full.
        /// </summary>
        internal static readonly string Assembly;

        /// <summary>
        /// The readonly rule lets only BaseTheme's own constructors or a field initializer assign
        /// this field. Derived theme classes can read the dictionary and call its members but can
        /// never replace the reference itself.
        /// </summary>
        protected readonly ResourceDictionary _dictionary;

        #region Поля в основном для выбора цветов
        /// <summary>
        /// These private fields are separate from the auto-properties of the same names further
        /// down. An auto-implemented property keeps its own hidden storage, so setting
        /// PathFillBrush or SectionBackgroundBrush does not write these fields, and writing these
        /// fields does not change what the properties return.
        /// </summary>
        private Brush _pathFillBrush;
        private Brush _referencesBackRowBrush;
        private Brush _supportMaterialBackgroundBrush;
        private Brush _supportMachineBackgroundBrush;
        private Brush _jobResourceBackgroundBrush;
        private Brush _freestandingMaterialBackgroundBrush;
        private Brush _freestandingMachineBackgroundBrush;
        private Brush _mainMaterialBackgroundBrush;
        private Brush _mainMachineBackgroundBrush;
        /// <summary>
        /// Unlike its neighbours this field is a System.Drawing colour, not a WPF brush, matching
        /// the type of the ReferencesSelectedRowColor property.
        /// </summary>
        private Color _referencesSelectedRowColor;
        private Brush _sectionBackgroundBrush;

        #endregion

        /// <summary>
        /// Abstract, so every concrete theme must supply its own body. BaseTheme itself never calls
        /// it, so the timing of the call is decided by whoever holds the theme object.
        /// </summary>
        public abstract void SetMahAppsMetroTheme();

        /// <summary>
        /// Путь к ресурсу с картинкой
        /// </summary>
        protected virtual string ResourcePath
        {
            // Each accessor here and below is marked NoInlining, which tells the JIT to emit a
            // real call rather than paste the body into the caller. Results are unchanged; the
            // accessor just stays visible as its own frame in stack traces and profilers. In the
            // base class this getter returns null, so a derived theme that does not override it
            // supplies no path.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Static and internal, so any code in this assembly can call it without a theme instance,
        /// including the static part of a derived theme. It returns a BitmapImage, which derives
        /// from ImageSource, so its result can be assigned directly to any of the image properties
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BitmapImage CreateBitmapImage(Uri source)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.UriSource = source;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();
            return image;
        }

        #region Инициализация

        /// <summary>
        /// Protected, so only derived themes can run it, through their own constructors. This is
        /// also the only instance constructor that is allowed to assign the readonly _dictionary
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseTheme()
        {
            _dictionary = new ResourceDictionary();
        }

        /// <summary>
        /// The signature matches PropertyChangedEventHandler, so the method can be attached to a
        /// PropertyChanged event of another object. The base body does nothing, which makes
        /// overriding optional. A derived class that overrides it and subscribes it must also
        /// unsubscribe it, or the event source will keep the theme alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CurrentTablesThemeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// The signature fits a PropertyChanged subscription, like the handler above. The base
        /// version ignores both sender and arguments. Overrides are free to read e.PropertyName,
        /// which may be null or empty when a source reports that all of its properties changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InvertMainResourcesColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region Основные свойства класса

        /// <summary>
        /// Virtual with a base getter that returns null. Code that shows or compares theme names
        /// therefore has to cope with null unless every concrete theme overrides this property.
        /// </summary>
        public virtual string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// An auto-property with a public setter: assigning it only stores the reference and raises
        /// no change notification. Views bound to it before it is set see null, and they see a
        /// later assignment only if they re-read the property. The same holds for every Brush,
        /// Color and ImageSource property in this class.
        /// </summary>
        public Brush PriceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The setter takes any Brush, including a null one. Nothing in this class checks the
        /// value, so a consumer that draws with it must handle null itself.
        /// </summary>
        public Brush AverageWorkerBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TextBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Freestanding, Main and Support background brushes form parallel families, each split
        /// into a Material and a Machine variant. All of them are independent slots: assigning one
        /// never copies its value into a sibling.
        /// </summary>
        public Brush FreestandingMaterialBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush FreestandingMachineBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush MainMaterialBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush MainMachineBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Support pair has matching private fields, _supportMachineBackgroundBrush and
        /// _supportMaterialBackgroundBrush. As with every other field of that kind, the property
        /// keeps its own storage apart from that field.
        /// </summary>
        public Brush SupportMachineBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush SupportMaterialBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts a group of Endings brushes: line endings, endings in a section and endings in an
        /// estimate. Each is read and written separately, so a theme that sets only some of them
        /// leaves the others null.
        /// </summary>
        public Brush LineEndingsBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EndingsInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EndingsInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Total brushes come in pairs, TotalCostUnit… and Total…, one pair per level
        /// (InSection and InEstimate). A theme has to set all four for both levels to have a
        /// colour.
        /// </summary>
        public Brush TotalCostUnitInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TotalInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TotalCostUnitInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TotalInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// A matching private field, _jobResourceBackgroundBrush, exists separately. Assigning this
        /// property leaves that field untouched.
        /// </summary>
        public Brush JobResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush AverageMachinistBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Coefficient, TakeDown and Index brushes share one naming scheme: a prefix followed
        /// by a level suffix (InMainResource, InFreestandingResource, InPrice, InSection,
        /// InEstimate). Adding a level means adding one property per prefix by hand, because
        /// nothing maps suffixes to brushes.
        /// </summary>
        public Brush CoefficientInMainResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush CoefficientInFreestandingResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Unlike the neighbouring brushes, this one is a foreground brush. It is typed as Brush,
        /// so it can hold any WPF brush kind, not only a solid colour.
        /// </summary>
        public Brush FixedForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// This property and the private _sectionBackgroundBrush field carry the same name but are
        /// separate storage. Code inside the class that reads the field sees only what was written
        /// to the field, never a value assigned through this property.
        /// </summary>
        public Brush SectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush SubSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Index family: the Index… brushes for InFreestandingResource, InPrice, InSection and
        /// InEstimate follow here, while IndexInMainResourceBackgroundBrush is declared further
        /// down after the TakeDown family. Keep that split in mind when searching for a member of
        /// this family.
        /// </summary>
        public Brush IndexInFreestandingResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush IndexInPriceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush IndexInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush IndexInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// More Coefficient brushes for the InPrice, InSection and InEstimate levels. The
        /// InMainResource and InFreestandingResource variants are declared earlier in the class.
        /// </summary>
        public Brush CoefficientInPriceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush CoefficientInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush CoefficientInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The TakeDown family covers all five levels in a row, from InMainResource through
        /// InEstimate. Like the other families, each level is a separate property with no shared
        /// default.
        /// </summary>
        public Brush TakeDownInMainResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TakeDownInFreestandingResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TakeDownInPriceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TakeDownInSectionBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush TakeDownInEstimateBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush IndexInMainResourceBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// A single brush for grid headers, stored and returned as given. Changing the brush object
        /// itself, rather than assigning a new one, affects every element that already holds this
        /// reference, unless the brush is frozen.
        /// </summary>
        public Brush GridHeaderBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Three row backgrounds cover the combinations of marked and commented:
        /// commented-and-marked, marked only, and commented only. Because each combination has its
        /// own slot, the code that picks a brush must test both flags and choose one of the three.
        /// </summary>
        public Brush EstimateCommentedMarkedRowBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EstimateMarkedRowBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EstimateCommentedRowBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts the foreground brushes for estimate cells: default cells, commented rows,
        /// ActNoEdit columns, zero volume and cost not found. Each is an independent Brush
        /// property.
        /// </summary>
        public Brush EstimateDefaultCellForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EstimateCommentedRowForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush ActNoEditEstimatesColumnsForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush EstimateZeroVolumeForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush CostNotFoundInCodificatorForegroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Holds the background of the current cell. It is a plain auto-property, so swapping it at
        /// runtime does not notify existing bindings.
        /// </summary>
        public Brush CurrentCellBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// A System.Drawing colour, not a WPF brush, and independent of BackgroundBrush. Setting
        /// one of the two leaves the other as it was, so a theme that uses both must keep them
        /// consistent itself.
        /// </summary>
        public Color BackgroundColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Colour and brush come in pairs here (Selected, Group, Back), and each half of a pair is
        /// stored separately. Setting ReferencesSelectedRowColor does not build or update
        /// ReferencesSelectedRowBrush. The private _referencesSelectedRowColor field is again
        /// separate storage.
        /// </summary>
        public Color ReferencesSelectedRowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush ReferencesSelectedRowBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Group row has both a Color and a Brush slot. Consumers that want a WPF brush should
        /// read the Brush half, because the Color half is a System.Drawing value.
        /// </summary>
        public Color ReferencesGroupRowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush ReferencesGroupRowBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Back row is a third colour-and-brush pair. The private _referencesBackRowBrush field
        /// has the same name stem but is not the storage for ReferencesBackRowBrush.
        /// </summary>
        public Color ReferencesBackRowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush ReferencesBackRowBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Marked and MarkedSelected rows have only Color slots and no matching Brush
        /// properties. Turning them into a WPF fill therefore needs a conversion of the
        /// System.Drawing value.
        /// </summary>
        public Color ReferencesMarkedRowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Color ReferencesMarkedSelectedRowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Shares its name with the private _pathFillBrush field but keeps a separate value.
        /// Reading either one never reflects a write made to the other.
        /// </summary>
        public Brush PathFillBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Another independent Brush slot. Its name is kept as it stands; nothing here ties it to
        /// any other property.
        /// </summary>
        public Brush YesBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public Brush BackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Pairs by name with BigButtonMouseOverColor further down. The two are stored separately,
        /// so a theme must set both if consumers read both.
        /// </summary>
        public Brush BigButtonMouseOverBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Disabled grid cells get their own background slot, separate from
        /// CurrentCellBackgroundBrush and the row backgrounds.
        /// </summary>
        public Brush GridDisabledCellsBackgroundBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// If a brush held in one of these properties is frozen through WPF's Freezable.Freeze, any
        /// later attempt to modify that brush object throws InvalidOperationException. The property
        /// can still be pointed at a different brush.
        /// </summary>
        public Brush ToolTipBrush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The System.Drawing colour half of the big-button mouse-over pair. It is the last of the
        /// colour and brush properties.
        /// </summary>
        public Color BigButtonMouseOverColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        #endregion

        #region Ресурсы

        /// <summary>
        /// Holds an AvalonDock theme object for the docking layout. It is a public auto-property
        /// with no change notification, so a docking manager that copied the value earlier keeps
        /// the old theme until the value is read and applied again.
        /// </summary>
        public Theme AvalonDockTheme
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts the image section. Each slot accepts any WPF ImageSource, so a BitmapImage from
        /// CreateBitmapImage, a DrawingImage or null can all be stored. Consumers have to handle a
        /// null image, because nothing here fills a default.
        /// </summary>
        public ImageSource ComboBoxArrowImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The button image family has plain Down, Up and Plus variants, followed by Pink and Blue
        /// variants of Down and Plus. No Up image exists for the coloured variants.
        /// </summary>
        public ImageSource ButtonDownSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonUpSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonPlusSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonDownPinkSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonPlusPinkSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonDownBlueSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ButtonPlusBlueSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts a run of toolbar-style images. Each is an independent slot; the class keeps no
        /// list of them, so adding a new image means adding another property.
        /// </summary>
        public ImageSource RestructImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CleanImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The logo comes in a normal and a small variant, stored separately. Setting one never
        /// scales or copies it into the other.
        /// </summary>
        public ImageSource LogoImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource LogoSmallImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// An image that represents the theme as a whole rather than an action. It is stored like
        /// every other image slot.
        /// </summary>
        public ImageSource ThemeThumbnail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Lock and UnLock are separate images, not one image with a state. A consumer shows one or
        /// the other, according to its own flag.
        /// </summary>
        public ImageSource LockImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UnLockImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The PrintServer images cover OpenOficeCalc, OpenOficeWriter, Xml, Rtf, Excel and Word.
        /// The property names are kept as they stand, because consumers bind to them by name.
        /// </summary>
        public ImageSource PrintServerOpenOficeCalcImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintServerOpenOficeWriterImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintServerXmlImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintServerRtfImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintServerExcelImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintServerWordImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Navigation and action images follow here: go-to-reference arrow, return-material mark,
        /// enter, filter, close, previous and next.
        /// </summary>
        public ImageSource GoToReferenceArrowImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ReturnMaterialMark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EnterImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource FilterImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CloseImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PreviousImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource NextImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Protected and non-virtual, so derived themes can call it but cannot replace it. It takes
        /// no arguments and returns nothing, and it sits among the image properties, away from the
        /// brushes its name refers to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FreezeBrushes()
        {
            foreach (PropertyInfo p in GetType().GetProperties())
                if (typeof(Brush).IsAssignableFrom(p.PropertyType) && GetBrushPropertyValue(p) is Brush brush && brush.CanFreeze)
                    brush.Freeze();
        }

        /// <summary>
        /// Protected and non-virtual like FreezeBrushes. The two are separate calls, so a derived
        /// theme that wants both has to call both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FreezeImageSources()
        {
            foreach (PropertyInfo p in GetType().GetProperties())
                if (typeof(ImageSource).IsAssignableFrom(p.PropertyType) && GetImageSourcePropertyValue(p) is ImageSource image && image.CanFreeze)
                    image.Freeze();
        }

        /// <summary>
        /// The editing images start here: edit, delete, delete-red, add, double, copy, paste, undo,
        /// redo and so on. DeleteImageSource and DeleteImageSourceRed are distinct slots, and
        /// either can be set without the other.
        /// </summary>
        public ImageSource EditImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DeleteImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DeleteImageSourceRed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DoubleImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CopyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PasteImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UndoImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource RedoImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Images for application-level actions: update, print, backup and restore, change user and
        /// compress base. Each is set and read on its own.
        /// </summary>
        public ImageSource UpdateImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PrintImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BackupRestoreImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ChangeUserImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CompressBaseImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Formatting and grouping images such as bold, name, group, comment and uncomment. Comment
        /// and UnComment are separate images, not one toggled image.
        /// </summary>
        public ImageSource BoldImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource NameImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SaveImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DownloadImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AlgorithmsImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource GroupImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CommentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UnCommentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Down, Up, Calc, Fix and UnFix images are paired by name where needed (Fix and UnFix). As
        /// with the lock images, the consumer chooses which one to show.
        /// </summary>
        public ImageSource DownImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UpImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CalcImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource FixImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UnFixImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ExpertiseImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ActImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource GoImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MarkImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SearchImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Folder-related images appear as AddFolder, OpenFolder, Folder and, further on,
        /// BlockFolder. Each is a separate property.
        /// </summary>
        public ImageSource AddFolderImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource HideTreeImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The name is kept as it stands. The property stores an image like every other slot.
        /// </summary>
        public ImageSource FuturamaImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource OpenFolderImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource FolderImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BookImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ScopeOfWorkImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Several images have an InTable counterpart, for example Document and DocumentInTable,
        /// Ending and EndingInTable, Koeff and KoeffInTable. The two halves of each pair are stored
        /// independently, so a theme has to set both.
        /// </summary>
        public ImageSource DocumentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DocumentInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts the image family for top-level sections such as home, back, estimate, summary,
        /// object, contract, inform, site, store and auto-update. These have matching InMainPage
        /// versions further down.
        /// </summary>
        public ImageSource GoToHomeImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BackImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EstimateImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SummaryImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ObjectImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ContractImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource InformImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SiteImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StoreImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AutoUpdateImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The name is kept as it stands. This is one of several Add… images that add items of
        /// different kinds.
        /// </summary>
        public ImageSource AddSmetImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddEndingImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EndingInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Koeff, TakeDown, Index, Brick, Equipment, Summ, Material, Cars, Money and Work images
        /// each have an InTable variant, and some also have Freestanding or Basic variants. None of
        /// the variants is derived from another.
        /// </summary>
        public ImageSource KoeffImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource KoeffInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource TakeDownImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource TakeDownInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddEstimateImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddReturnImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DocumentConnectedImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// UnSelectCell and SelectCell are separate images for the two cell actions, followed by
        /// column width and document-ending images.
        /// </summary>
        public ImageSource UnSelectCellImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SelectCellImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ColumnWidthImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DocumentEndingImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BlockFolderImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The name is kept as it stands. Consumers bind to it by this exact spelling.
        /// </summary>
        public ImageSource AddToEstimteListsImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ImportImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ExportImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BrickImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BrickInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Energy comes in several forms: Energy, EnergyInMainPage, StopEnergyInMainPage,
        /// StopEnergy and AddEnergy. Each is a separate slot, so every one that a view displays
        /// must be set.
        /// </summary>
        public ImageSource EnergyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource LoadingImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UnLoadingImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts the InMainPage images. Energy, Summary, Object and Contract also have Stop…
        /// counterparts, while Estimate, Inform, Site, Store and AutoUpdate have none. A consumer
        /// that switches to a Stop image must therefore do so only for the sections that have one.
        /// </summary>
        public ImageSource EnergyInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StopEnergyInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EstimateInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SummaryInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StopSummaryInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ObjectInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StopObjectInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ContractInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StopContractInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource InformInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SiteInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource StoreInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AutoUpdateInMainPageImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// This StopEnergy image is a separate slot from StopEnergyInMainPageImageSource above,
        /// even though both belong to the energy section.
        /// </summary>
        public ImageSource StopEnergyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddSectionsImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SectionsImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Index and IndexInTable follow the same pairing as the other InTable images, followed by
        /// single images for formula, resource, barcode and percent.
        /// </summary>
        public ImageSource IndexImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource IndexInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource FormulaImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ResourceImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource BarcodeImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource PercentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DuplicatePriceImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// FixCost and UnFixCost are paired images, separate from the plain Fix and UnFix images
        /// declared earlier.
        /// </summary>
        public ImageSource FixCostImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource UnFixCostImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SupportResourceFilterImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource GoToSectionImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Equipment has three slots: the plain image, InTable and FreestandingInTable. Views that
        /// distinguish freestanding rows must read the third one.
        /// </summary>
        public ImageSource EquipmentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EquipmentInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource EquipmentFreestandingInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SummImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource SummInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource TextImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddToEstimateImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The name is kept as it stands. It is one of several single-purpose images with no
        /// InTable or InMainPage counterpart.
        /// </summary>
        public ImageSource RecalcResteImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource AddEnergyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ShowAllResourcesImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ApplyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ReplacedResourceImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ReplacingResourceImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CalendarImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource DoorImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Nine image slots named G1 to G9, each independent. Nothing in the class indexes them, so
        /// code that picks one by number has to map the number to the property itself.
        /// </summary>
        public ImageSource G1ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G2ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G3ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G4ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G5ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G6ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G7ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G8ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource G9ImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Material and Cars images each come as a plain image, InTable, Basic, BasicInTable
        /// and FreestandingInTable. That is five slots per family, all set separately.
        /// </summary>
        public ImageSource MaterialImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MaterialInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CarsImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CarsInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MaterialBasicImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MaterialBasicInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MaterialFreestandingInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CarsBasicImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CarsBasicInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource CarsFreestandingInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Money and Work follow the plain-and-InTable pattern with two slots each.
        /// </summary>
        public ImageSource MoneyImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource MoneyInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource WorkImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource WorkInTableImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The last images are document-type icons for Word, Excel and a newspaper. They are stored
        /// like every other image and are separate from the PrintServer images.
        /// </summary>
        public ImageSource WordDocumentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource ExcelDocumentImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public ImageSource NewspaperImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion

        /// <summary>
        /// The control-box icons and the theme's resource dictionaries (see ITheme).
        /// </summary>
        public Drawing ControlBoxMinIcon { get; set; }

        public Drawing ControlBoxMaxIcon { get; set; }

        public Drawing ControlBoxOrigSizeIcon { get; set; }

        public Drawing ControlBoxCloseIcon { get; set; }

        public System.Collections.Generic.IDictionary<ResourceDictionary, string> AllResourceDictionaries { get; } =
            new System.Collections.Generic.Dictionary<ResourceDictionary, string>();

        /// <summary>
        /// The runtime runs a static constructor once per application domain, before the first
        /// instance is created or any static member is accessed. If it throws, every later use of
        /// the type fails with TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BaseTheme()
        {
            // Fully qualified because the Assembly field hides the type name inside this class.
            // GetExecutingAssembly returns the assembly that contains this code, not the one that
            // started the process. GetName().Name keeps only the simple name: from a full name of
            // the form "X, Version=…, Culture=neutral, PublicKeyToken=null" it keeps just "X".
            Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Takes a PropertyInfo rather than a property name, so a caller that enumerates this
        /// type's properties through reflection can pass each one directly. The return type is
        /// object, so any caller has to cast the result back to Brush.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetBrushPropertyValue(PropertyInfo p)
        {
            return p.GetValue(this) as Brush;
        }

        /// <summary>
        /// Mirrors GetBrushPropertyValue for image properties. It takes a PropertyInfo and returns
        /// object, so the caller casts the result to ImageSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetImageSourcePropertyValue(PropertyInfo p)
        {
            return p.GetValue(this) as ImageSource;
        }
    }
}
