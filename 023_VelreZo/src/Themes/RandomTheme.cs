/*
 * Holds a full appearance set for the estimating application as plain settable values: WPF brushes
 * for estimate grid rows and totals, GDI+ colours alongside WPF brushes for reference lists, an
 * AvalonDock theme, and image sources for buttons, print formats and main-page tiles. The
 * constructor stores the theme it is given. Nothing in the class assigns any property, so every
 * value comes from outside code. Until then, each brush, image and dock theme reads as null and
 * each colour as the default System.Drawing.Color. No setter touches another member, so calls can
 * come in any order and the last write wins; Name always returns null.
 */
using System.Windows.Media;

namespace VelreZo.Themes
{
    /// <summary>
    /// One object implements all three interfaces, so a single instance can be passed wherever any
    /// of them is expected, and a property declared by more than one interface is served by the
    /// same public member. Because the members implement the interfaces implicitly, a property
    /// added to any of these interfaces must also be added here or the class stops compiling.
    /// </summary>
    internal class RandomTheme : EvroNix.Themes.ITheme, EvroNix.Themes.ILocalcEstimateRecordsTheme, EvroNix.Themes.IMainPageIconsTheme
    {
        /// <summary>
        /// Assigned once, in the constructor, and never reassigned by code in this class; it can
        /// hold null because the constructor does not check its argument.
        /// </summary>
        EvroNix.Themes.ITheme _theme;

        ImageSource _themeRandomImage;

        /// <summary>
        /// Accepts any ITheme, including null, without validation, and sets only _theme, leaving
        /// CurrentTheme and every public property at its default.
        /// </summary>
        public RandomTheme(EvroNix.Themes.ITheme theme)
        {
            _theme = theme;
        }

        /// <summary>
        /// A private slot separate from _theme: the constructor fills only _theme, so CurrentTheme
        /// starts as null, and assigning one of the two never changes the other.
        /// </summary>
        EvroNix.Themes.ITheme CurrentTheme { get; set; }

        /// <summary>
        /// Each brush from here on is an independent auto-property with a public setter and a null
        /// default; a WPF element given a null brush paints nothing in that area, so an unset brush
        /// shows as no fill rather than as an error.
        /// </summary>
        public Brush GridHeaderBackgroundBrush { get; set; }

        /// <summary>
        /// Commented and marked rows each have their own brush, and this third brush covers a row
        /// that is both; it is not derived from the other two, so changing either single-state
        /// brush leaves this one as it was.
        /// </summary>
        public Brush EstimateCommentedMarkedRowBackgroundBrush { get; set; }

        public Brush EstimateMarkedRowBackgroundBrush { get; set; }

        public Brush EstimateCommentedRowBackgroundBrush { get; set; }

        /// <summary>
        /// Foreground brushes colour cell text rather than fills, so each needs enough contrast
        /// with the background brush the same row receives; no such check is made here.
        /// </summary>
        public Brush EstimateDefaultCellForegroundBrush { get; set; }

        public Brush EstimateCommentedRowForegroundBrush { get; set; }

        public Brush ActNoEditEstimatesColumnsForegroundBrush { get; set; }

        public Brush EstimateZeroVolumeForegroundBrush { get; set; }

        public Brush CostNotFoundInCodificatorForegroundBrush { get; set; }

        /// <summary>
        /// The current-cell brush is stored like the row brushes, with no link to them, so it does
        /// not change when a row background changes.
        /// </summary>
        public Brush CurrentCellBackgroundBrush { get; set; }

        public Brush FixedForegroundBrush { get; set; }

        /// <summary>
        /// Section, subsection, text, freestanding and price rows each get their own background,
        /// and no brush falls back to another when left null.
        /// </summary>
        public Brush SectionBackgroundBrush { get; set; }

        public Brush SubSectionBackgroundBrush { get; set; }

        public Brush TextBackgroundBrush { get; set; }

        public Brush FreestandingMaterialBackgroundBrush { get; set; }

        public Brush FreestandingMachineBackgroundBrush { get; set; }

        public Brush PriceBackgroundBrush { get; set; }

        public Brush AverageWorkerBackgroundBrush { get; set; }

        public Brush JobResourceBackgroundBrush { get; set; }

        public Brush AverageMachinistBackgroundBrush { get; set; }

        /// <summary>
        /// Coefficient, take-down and index brushes each come in five levels: main resource,
        /// freestanding resource, price, section and estimate. That makes fifteen unrelated
        /// properties, so a new level needs one new property per kind.
        /// </summary>
        public Brush CoefficientInMainResourceBackgroundBrush { get; set; }

        public Brush CoefficientInFreestandingResourceBackgroundBrush { get; set; }

        public Brush CoefficientInPriceBackgroundBrush { get; set; }

        public Brush CoefficientInSectionBackgroundBrush{ get; set; }

        public Brush CoefficientInEstimateBackgroundBrush { get; set; }

        public Brush TakeDownInMainResourceBackgroundBrush { get; set; }

        public Brush TakeDownInFreestandingResourceBackgroundBrush { get; set; }

        public Brush TakeDownInPriceBackgroundBrush { get; set; }

        public Brush TakeDownInSectionBackgroundBrush { get; set; }

        public Brush TakeDownInEstimateBackgroundBrush { get; set; }

        public Brush IndexInMainResourceBackgroundBrush { get; set; }

        public Brush IndexInFreestandingResourceBackgroundBrush { get; set; }

        public Brush IndexInPriceBackgroundBrush { get; set; }

        public Brush IndexInSectionBackgroundBrush { get; set; }

        public Brush IndexInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Main and support resources have separate material and machine brushes, four in all, none
        /// derived from the others.
        /// </summary>
        public Brush MainMaterialBackgroundBrush { get; set; }

        public Brush MainMachineBackgroundBrush { get; set; }

        public Brush SupportMachineBackgroundBrush { get; set; }

        public Brush SupportMaterialBackgroundBrush { get; set; }

        /// <summary>
        /// Endings brushes exist at line, section and estimate level, kept apart in the same way as
        /// the coefficient group.
        /// </summary>
        public Brush LineEndingsBackgroundBrush { get; set; }

        public Brush EndingsInSectionBackgroundBrush { get; set; }

        public Brush EndingsInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Totals have a cost-per-unit brush and a total brush at both section and estimate level,
        /// four in all.
        /// </summary>
        public Brush TotalCostUnitInSectionBackgroundBrush { get; set; }

        public Brush TotalInSectionBackgroundBrush { get; set; }

        public Brush TotalCostUnitInEstimateBackgroundBrush { get; set; }

        public Brush TotalInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Has no setter and returns null on every read; comparing it with == works, but calling a
        /// string method on the result throws NullReferenceException.
        /// </summary>
        public string Name
        {
            get { return null; }
        }

        /// <summary>
        /// System.Drawing.Color is a GDI+ value type, so an unset colour property returns
        /// Color.Empty, whose IsEmpty is true and whose alpha is zero, making it fully transparent.
        /// </summary>
        public System.Drawing.Color BackgroundColor { get; set; }

        /// <summary>
        /// Colour and brush versions of the same reference-row setting are stored apart with no
        /// conversion between them, so setting ReferencesSelectedRowColor leaves
        /// ReferencesSelectedRowBrush unchanged and callers must set both to keep them matched.
        /// </summary>
        public System.Drawing.Color ReferencesSelectedRowColor { get; set; }

        public Brush ReferencesSelectedRowBrush { get; set; }

        public System.Drawing.Color ReferencesGroupRowColor { get; set; }

        public Brush ReferencesGroupRowBrush { get; set; }

        public System.Drawing.Color ReferencesBackRowColor { get; set; }

        public Brush ReferencesBackRowBrush { get; set; }

        /// <summary>
        /// The marked and marked-selected row settings exist only as colours, with no brush
        /// counterpart in this class.
        /// </summary>
        public System.Drawing.Color ReferencesMarkedRowColor { get; set; }

        public System.Drawing.Color ReferencesMarkedSelectedRowColor { get; set; }

        public Brush PathFillBrush { get; set; }

        public Brush YesBrush { get; set; }

        public Brush BackgroundBrush { get; set; }

        /// <summary>
        /// Pairs with BigButtonMouseOverColor below; like the reference-row pairs, the brush and
        /// the colour are set separately and can differ.
        /// </summary>
        public Brush BigButtonMouseOverBrush { get; set; }

        public Brush GridDisabledCellsBackgroundBrush { get; set; }

        public Brush ToolTipBrush { get; set; }

        public System.Drawing.Color BigButtonMouseOverColor { get; set; }

        /// <summary>
        /// NoInlining stops the JIT from inlining calls to this method, so each call stays a real
        /// call with its own stack frame; the body is empty, so a call returns at once and changes
        /// no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMahAppsMetroTheme()
        {
        }

        /// <summary>
        /// Typed to Xceed AvalonDock's Theme base class, so any AvalonDock theme instance can be
        /// assigned; it is null until set.
        /// </summary>
        public Xceed.Wpf.AvalonDock.Themes.Theme AvalonDockTheme { get; set; }

        /// <summary>
        /// Image sources from here on are independent auto-properties that stay null until
        /// assigned; a WPF Image whose Source is null renders nothing and takes no size from an
        /// image.
        /// </summary>
        public ImageSource ComboBoxArrowImageSource { get; set; }

        /// <summary>
        /// Down and plus button images come in a plain set and in pink and blue sets, each stored
        /// on its own, so setting the plain image does not fill in a coloured one.
        /// </summary>
        public ImageSource ButtonDownSource { get; set; }

        public ImageSource ButtonUpSource { get; set; }

        public ImageSource ButtonPlusSource { get; set; }

        public ImageSource ButtonDownPinkSource { get; set; }

        public ImageSource ButtonPlusPinkSource { get; set; }

        public ImageSource ButtonDownBlueSource { get; set; }

        public ImageSource ButtonPlusBlueSource { get; set; }

        public ImageSource RestructImageSource { get; set; }

        public ImageSource CleanImageSource { get; set; }

        public ImageSource LogoImageSource { get; set; }

        public ImageSource LogoSmallImageSource { get; set; }

        public ImageSource ThemeThumbnail { get; set; }

        public ImageSource LockImageSource { get; set; }

        public ImageSource UnLockImageSource { get; set; }

        /// <summary>
        /// Each print format has its own image property, so a new format needs a new property and
        /// matching interface member.
        /// </summary>
        public ImageSource PrintServerOpenOficeCalcImageSource { get; set; }

        public ImageSource PrintServerOpenOficeWriterImageSource { get; set; }

        public ImageSource PrintServerXmlImageSource { get; set; }

        public ImageSource PrintServerRtfImageSource { get; set; }

        public ImageSource PrintServerExcelImageSource { get; set; }

        public ImageSource PrintServerWordImageSource { get; set; }

        public ImageSource GoToReferenceArrowImageSource { get; set; }

        public ImageSource ReturnMaterialMark { get; set; }

        public ImageSource EnterImageSource { get; set; }

        public ImageSource FilterImageSource { get; set; }

        public ImageSource CloseImageSource { get; set; }

        public ImageSource PreviousImageSource { get; set; }

        public ImageSource NextImageSource { get; set; }

        public ImageSource EditImageSource { get; set; }

        public ImageSource DeleteImageSource { get; set; }

        public ImageSource DeleteImageSourceRed { get; set; }

        public ImageSource AddImageSource { get; set; }

        public ImageSource DoubleImageSource { get; set; }

        public ImageSource CopyImageSource { get; set; }

        public ImageSource PasteImageSource { get; set; }

        public ImageSource UndoImageSource { get; set; }

        public ImageSource RedoImageSource { get; set; }

        public ImageSource UpdateImageSource { get; set; }

        public ImageSource PrintImageSource { get; set; }

        public ImageSource BackupRestoreImageSource { get; set; }

        public ImageSource ChangeUserImageSource { get; set; }

        public ImageSource CompressBaseImageSource { get; set; }

        public ImageSource BoldImageSource { get; set; }

        public ImageSource NameImageSource { get; set; }

        public ImageSource SaveImageSource { get; set; }

        public ImageSource DownloadImageSource { get; set; }

        public ImageSource AlgorithmsImageSource { get; set; }

        public ImageSource GroupImageSource { get; set; }

        public ImageSource CommentImageSource { get; set; }

        public ImageSource UnCommentImageSource { get; set; }

        public ImageSource DownImageSource { get; set; }

        public ImageSource UpImageSource { get; set; }

        public ImageSource CalcImageSource { get; set; }

        public ImageSource FixImageSource { get; set; }

        public ImageSource UnFixImageSource { get; set; }

        public ImageSource ExpertiseImageSource { get; set; }

        public ImageSource ActImageSource { get; set; }

        public ImageSource GoImageSource { get; set; }

        public ImageSource MarkImageSource { get; set; }

        public ImageSource SearchImageSource { get; set; }

        public ImageSource AddFolderImageSource { get; set; }

        public ImageSource HideTreeImageSource { get; set; }

        public ImageSource FuturamaImageSource { get; set; }

        public ImageSource OpenFolderImageSource { get; set; }

        public ImageSource FolderImageSource { get; set; }

        public ImageSource BookImageSource { get; set; }

        public ImageSource ScopeOfWorkImageSource { get; set; }

        public ImageSource DocumentImageSource { get; set; }

        public ImageSource DocumentInTableImageSource { get; set; }

        public ImageSource GoToHomeImageSource { get; set; }

        public ImageSource BackImageSource { get; set; }

        public ImageSource EstimateImageSource { get; set; }

        public ImageSource SummaryImageSource { get; set; }

        public ImageSource ObjectImageSource { get; set; }

        public ImageSource ContractImageSource { get; set; }

        public ImageSource InformImageSource { get; set; }

        public ImageSource SiteImageSource { get; set; }

        public ImageSource StoreImageSource { get; set; }

        public ImageSource AutoUpdateImageSource { get; set; }

        public ImageSource AddSmetImageSource { get; set; }

        public ImageSource AddEndingImageSource { get; set; }

        public ImageSource EndingInTableImageSource { get; set; }

        public ImageSource KoeffImageSource { get; set; }

        public ImageSource KoeffInTableImageSource { get; set; }

        public ImageSource TakeDownImageSource { get; set; }

        public ImageSource TakeDownInTableImageSource { get; set; }

        public ImageSource AddEstimateImageSource { get; set; }

        public ImageSource AddReturnImageSource { get; set; }

        public ImageSource DocumentConnectedImageSource { get; set; }

        public ImageSource UnSelectCellImageSource { get; set; }

        public ImageSource SelectCellImageSource { get; set; }

        public ImageSource ColumnWidthImageSource { get; set; }

        public ImageSource DocumentEndingImageSource { get; set; }

        public ImageSource BlockFolderImageSource { get; set; }

        public ImageSource AddToEstimteListsImageSource { get; set; }

        public ImageSource ImportImageSource { get; set; }

        public ImageSource ExportImageSource { get; set; }

        /// <summary>
        /// Many images come as a general and an InTable pair; the two are separate properties, so
        /// the two uses can show different images, and setting one leaves the other null.
        /// </summary>
        public ImageSource BrickImageSource { get; set; }

        public ImageSource BrickInTableImageSource { get; set; }

        public ImageSource MaterialImageSource { get; set; }

        public ImageSource MaterialInTableImageSource { get; set; }

        public ImageSource CarsImageSource { get; set; }

        public ImageSource CarsInTableImageSource { get; set; }

        public ImageSource MaterialBasicImageSource { get; set; }

        public ImageSource MaterialBasicInTableImageSource { get; set; }

        /// <summary>
        /// The freestanding InTable images have no general counterpart, unlike the basic material
        /// and machine images around them.
        /// </summary>
        public ImageSource MaterialFreestandingInTableImageSource { get; set; }

        public ImageSource CarsBasicImageSource { get; set; }

        public ImageSource CarsBasicInTableImageSource { get; set; }

        public ImageSource CarsFreestandingInTableImageSource { get; set; }

        public ImageSource MoneyImageSource { get; set; }

        public ImageSource MoneyInTableImageSource { get; set; }

        public ImageSource WorkImageSource { get; set; }

        public ImageSource WorkInTableImageSource { get; set; }

        public ImageSource WordDocumentImageSource { get; set; }

        public ImageSource ExcelDocumentImageSource { get; set; }

        public ImageSource NewspaperImageSource { get; set; }

        public ImageSource EnergyImageSource { get; set; }

        public ImageSource LoadingImageSource { get; set; }

        public ImageSource UnLoadingImageSource { get; set; }

        /// <summary>
        /// Main-page images are kept apart from the general ones, and some tiles also have a Stop
        /// variant. A caller switching a tile between its two states must pick between two
        /// properties, since no single property holds a current-state image.
        /// </summary>
        public ImageSource EnergyInMainPageImageSource { get; set; }

        public ImageSource StopEnergyInMainPageImageSource { get; set; }

        public ImageSource EstimateInMainPageImageSource { get; set; }

        public ImageSource SummaryInMainPageImageSource { get; set; }

        public ImageSource StopSummaryInMainPageImageSource { get; set; }

        public ImageSource ObjectInMainPageImageSource { get; set; }

        public ImageSource StopObjectInMainPageImageSource { get; set; }

        public ImageSource ContractInMainPageImageSource { get; set; }

        public ImageSource StopContractInMainPageImageSource { get; set; }

        public ImageSource InformInMainPageImageSource { get; set; }

        public ImageSource SiteInMainPageImageSource { get; set; }

        public ImageSource StoreInMainPageImageSource { get; set; }

        public ImageSource AutoUpdateInMainPageImageSource { get; set; }

        /// <summary>
        /// The general Stop image is separate from StopEnergyInMainPageImageSource, so the main
        /// page and other views can differ.
        /// </summary>
        public ImageSource StopEnergyImageSource { get; set; }

        public ImageSource AddSectionsImageSource { get; set; }

        public ImageSource SectionsImageSource { get; set; }

        public ImageSource IndexImageSource { get; set; }

        public ImageSource IndexInTableImageSource { get; set; }

        public ImageSource FormulaImageSource { get; set; }

        public ImageSource ResourceImageSource { get; set; }

        public ImageSource BarcodeImageSource { get; set; }

        public ImageSource PercentImageSource { get; set; }

        /// <summary>
        /// Fix and unfix images exist both for general use and for cost, as four unrelated
        /// properties; FixImageSource does not stand in for FixCostImageSource when the latter is
        /// unset.
        /// </summary>
        public ImageSource DuplicatePriceImageSource { get; set; }

        public ImageSource FixCostImageSource { get; set; }

        public ImageSource UnFixCostImageSource { get; set; }

        public ImageSource SupportResourceFilterImageSource { get; set; }

        public ImageSource GoToSectionImageSource { get; set; }

        public ImageSource EquipmentImageSource { get; set; }

        public ImageSource EquipmentInTableImageSource { get; set; }

        public ImageSource EquipmentFreestandingInTableImageSource { get; set; }

        public ImageSource SummImageSource { get; set; }

        public ImageSource SummInTableImageSource { get; set; }

        public ImageSource TextImageSource { get; set; }

        public ImageSource AddToEstimateImageSource { get; set; }

        public ImageSource RecalcResteImageSource { get; set; }

        public ImageSource AddEnergyImageSource { get; set; }

        public ImageSource ShowAllResourcesImageSource { get; set; }

        public ImageSource ApplyImageSource { get; set; }

        /// <summary>
        /// Replaced and replacing resource images are two distinct properties, so each side of a
        /// replacement can be shown with its own image.
        /// </summary>
        public ImageSource ReplacedResourceImageSource { get; set; }

        public ImageSource ReplacingResourceImageSource { get; set; }

        public ImageSource CalendarImageSource { get; set; }

        public ImageSource DoorImageSource { get; set; }

        /// <summary>
        /// The nine numbered image properties that close the class are separate auto-properties,
        /// not a collection; nothing indexes them, so code that picks one by number must map each
        /// number to its property itself.
        /// </summary>
        public ImageSource G1ImageSource { get; set; }

        public ImageSource G2ImageSource { get; set; }

        public ImageSource G3ImageSource { get; set; }

        public ImageSource G4ImageSource { get; set; }

        public ImageSource G5ImageSource { get; set; }

        public ImageSource G6ImageSource { get; set; }

        public ImageSource G7ImageSource { get; set; }

        public ImageSource G8ImageSource { get; set; }

        public ImageSource G9ImageSource { get; set; }
    }
}
