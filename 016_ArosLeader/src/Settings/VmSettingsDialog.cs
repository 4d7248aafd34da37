/*
 * Keeps the state behind a settings dialog as a view model built on VmOkCancel. Plain boolean
 * properties hold the individual options, and nullable booleans hold tri-state header checkboxes,
 * each summarising a group of report columns. Every column setter in a group stores its value and
 * then calls a private recompute method. That method reads the current column values and writes
 * the header's backing field: all true gives true, all false gives false, and any mix gives null.
 * It then raises a change notification for the header. Assigning a header true or false sets its
 * columns to that value and ends in the same recompute, so the header follows its columns, and
 * ExecuteOkCommand runs the confirmation checks in a fixed order, stopping at the first empty group.
 * The dialog opens with the saved theme, font, window and print options (ArosSettingsList) and the
 * saved report columns (017's column store, DraraLixColumnsSerializer); OK writes them back, saves
 * both and applies the chosen theme and font (VelreZo.CaltabexThemeManager).
 */
namespace ArosLeader.Settings
{
    using Aros.ViewInterfaces;
    using ArosBackup;
    using ArosCommon;
    using CaltabexCommonWpf;
    using CaltabexCommonWpf.BaseViewModel;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using EvroNix;
    using EvroNix.EstimateLocal.Columns;
    using VelreZo;

    /// <summary>
    /// Only the tri-state headers raise change notifications here; every other setter just stores
    /// its value, so a bound view is not told when code changes those properties later.
    /// </summary>
    public class VmSettingsDialog : VmOkCancel
    {
        #region Options

        /// <summary>
        /// Backing field for Option; nothing in this class reads it except its property.
        /// </summary>
        private string _option;
        /// <summary>
        /// Backing fields for the four section visibilities; left at default(Visibility), which is
        /// Visible because Visible is the enum's zero value.
        /// </summary>
        private Visibility _saveEasimateOptionsVisibility;
        private Visibility _designOptionsVisibility;
        private Visibility _windowOptionsVisibility;
        private Visibility _restoreOptionsVisibility;

        /// <summary>
        /// Theme flags all start true, so a new instance passes the theme check in ExecuteOkCommand
        /// until every one of them is cleared.
        /// </summary>
        private bool _selectBlueTheme = true;
        private bool _selectPinkTheme = true;
        private bool _selectGrayTheme = true;
        private bool _selectOliveTheme = true;
        private bool _selectColorizedBlueTheme = true;
        private bool _selectRandomTheme = true;
        private bool _selectAmberTheme = true;

        /// <summary>
        /// Font size flags also start true, so the font check only fails once all four are false.
        /// </summary>
        private bool _selectVerySmallFont = true;
        private bool _selectSmallFont = true;
        private bool _selectMediumFont = true;
        private bool _selectLageFont = true;

        /// <summary>
        /// Toolbar text flags default to true, unlike the auto-properties such as
        /// InvertMainResourcesColor, which start false.
        /// </summary>
        private bool _arosToolBarButtonTextVisible = true;
        private bool _arosBottomToolBarButtonTextVisible = true;

        /// <summary>
        /// Columns of the BasicAndIndexes table; all start true, so the first recompute of each
        /// header for this table yields true.
        /// </summary>
        private bool _basicAndIndexesCostUnitAll = true;
        private bool _basicAndIndexesCostUnitSalaryWorker = true;
        private bool _basicAndIndexesCostUnitMachine = true;
        private bool _basicAndIndexesCostUnitSalaryMachinist = true;
        private bool _basicAndIndexesCostUnitMaterial = true;
        private bool _basicAndIndexesCostUnitEffotsWorker = true;
        private bool _basicAndIndexesCostAllEffotsWorker = true;
        private bool _basicAndIndexesCostUnitEffotsMachinist = true;
        private bool _basicAndIndexesCostAllEffotsMachinist = true;

        private bool _basicAndIndexesExecutor = true;
        private bool _basicAndIndexesNote = true;

        /// <summary>
        /// Belongs to the BasicAndIndexes table but to no header; only the confirmation check reads
        /// it.
        /// </summary>
        private bool _basicAndIndexesAverageDischargeWorkers = true;

        /// <summary>
        /// Header initial values are set directly; like all their columns they start true.
        /// </summary>
        private bool? _basicAndIndexesCostUnitAllTitle = true;
        private bool? _basicAndIndexesEffotsWorkerTitle = true;
        private bool? _basicAndIndexesEffotsMachinistTitle = true;
        private bool? _resourceCostTitle = true;

        /// <summary>
        /// First of the six resource columns that SetResourceCostTitle reads; like the rest it
        /// starts true.
        /// </summary>
        private bool _resourceVolumeByOne = true;

        private bool _resourceAverageDischargeWorkers = true;

        private bool _resourceBasicCostUnit = true;
        private bool _resourceBasicCostAll = true;

        private bool _resourceExecutor = true;
        private bool _resourceNote = true;

        /// <summary>
        /// The Sua header, like the resource header, starts true as its columns do.
        /// </summary>
        private bool? _suaEffotsWorkerTitle = true;
        private bool _suaVolumeByOne = true;

        private bool _suaCostUnit = true;
        private bool _suaCostUnitEffotsWorker = true;
        private bool _suaCostAllEffotsWorker = true;

        private bool _suaExecutor = true;
        private bool _suaNote = true;
        /// <summary>
        /// Act headers start true; ActTitle covers seven Act columns and ResteTitle three of them.
        /// </summary>
        private bool? _actTitle = true;
        private bool? _resteTitle = true;

        private bool _actEstimateCostUnit = true;
        private bool _actPercent = true;
        private bool _actCostUnit = true;
        private bool _actResteVolume = true;
        private bool _actResteCost = true;
        private bool _actCostUnitEffotsWorker = true;
        private bool _actCostUnitEffotsMachinist = true;

        private bool _actExecutor = true;
        private bool _actNote = true;


        /// <summary>
        /// Export format flags; nothing in this class reads them, and all start true.
        /// </summary>
        private bool _isWord = true;
        private bool _isExcel = true;
        private bool _isWriter = true;
        private bool _isCalc = true;
        private bool _isRtf = true;
        private bool _isXml = true;

        private bool _showConvertedEstimateTabInLocalEstimateList = true;

        /// <summary>
        /// Further format flags kept outside the templater group; they also start true.
        /// </summary>
        private bool _isWordDoc = true;
        private bool _isExcelXls = true;

        /// <summary>
        /// The field initializers above give way to the saved settings, which the constructor reads.
        /// </summary>
        public VmSettingsDialog()
        {
            _backupList = App.BackupList;
            ReadSettings();
        }

        /// <summary>
        /// The report columns of the dialog and their keys in 017's column store. The Sua table and
        /// ActEstimateCostUnit have no key of their own there (the Sua view shows the act's columns),
        /// so they are not kept.
        /// </summary>
        private static readonly (string Property, Guid Key)[] Columns =
        {
            (nameof(BasicAndIndexesCostUnitAll), KnownColumnsGuids.BasicAndIndexes.CostUnitTotal),
            (nameof(BasicAndIndexesCostUnitSalaryWorker), KnownColumnsGuids.BasicAndIndexes.CostUnitWorkSalary),
            (nameof(BasicAndIndexesCostUnitMachine), KnownColumnsGuids.BasicAndIndexes.CostUnitMachines),
            (nameof(BasicAndIndexesCostUnitSalaryMachinist), KnownColumnsGuids.BasicAndIndexes.CostUnitSalary),
            (nameof(BasicAndIndexesCostUnitMaterial), KnownColumnsGuids.BasicAndIndexes.CostUnitMaterials),
            (nameof(BasicAndIndexesCostUnitEffotsWorker), KnownColumnsGuids.BasicAndIndexes.UnitJobWorkers),
            (nameof(BasicAndIndexesCostAllEffotsWorker), KnownColumnsGuids.BasicAndIndexes.JobWorkers),
            (nameof(BasicAndIndexesCostUnitEffotsMachinist), KnownColumnsGuids.BasicAndIndexes.UnitJobMachinists),
            (nameof(BasicAndIndexesCostAllEffotsMachinist), KnownColumnsGuids.BasicAndIndexes.JobMachinists),
            (nameof(BasicAndIndexesAverageDischargeWorkers), KnownColumnsGuids.BasicAndIndexes.AverageDischargeWorkers),
            (nameof(BasicAndIndexesExecutor), KnownColumnsGuids.BasicAndIndexes.Executor),
            (nameof(BasicAndIndexesNote), KnownColumnsGuids.BasicAndIndexes.Notes),
            (nameof(ResourceVolumeByOne), KnownColumnsGuids.Resource.VolumeByOne),
            (nameof(ResourceAverageDischargeWorkers), KnownColumnsGuids.Resource.AverageDischargeWorkers),
            (nameof(ResourceBasicCostUnit), KnownColumnsGuids.Resource.BasicCostUnit),
            (nameof(ResourceBasicCostAll), KnownColumnsGuids.Resource.BasicCostAll),
            (nameof(ResourceExecutor), KnownColumnsGuids.Resource.Executor),
            (nameof(ResourceNote), KnownColumnsGuids.Resource.Notes),
            (nameof(ActPercent), KnownColumnsGuids.ActCommon.ActPercent),
            (nameof(ActCostUnit), KnownColumnsGuids.ActCommon.ActCostUnit),
            (nameof(ActResteVolume), KnownColumnsGuids.ActCommon.ActRestVolume),
            (nameof(ActResteCost), KnownColumnsGuids.ActCommon.ActRestCost),
            (nameof(ActCostUnitEffotsWorker), KnownColumnsGuids.ActCommon.JobWorkers),
            (nameof(ActCostUnitEffotsMachinist), KnownColumnsGuids.ActCommon.JobMachinists),
            (nameof(ActExecutor), KnownColumnsGuids.ActCommon.Executor),
            (nameof(ActNote), KnownColumnsGuids.ActCommon.Notes)
        };

        /// <summary>
        /// The theme and font flags with their keys in the theme manager (023), in the dialog's order;
        /// the first ticked is the choice, and an unknown key reads as the manager's fallback.
        /// </summary>
        private static (string Property, string Key)[] Themes => new[]
        {
            (nameof(SelectBlueTheme), CaltabexThemeManager.Blue), (nameof(SelectPinkTheme), CaltabexThemeManager.Pink),
            (nameof(SelectGrayTheme), CaltabexThemeManager.Gray), (nameof(SelectOliveTheme), CaltabexThemeManager.Olive),
            (nameof(SelectColorizedBlueTheme), CaltabexThemeManager.ColorizedBlue), (nameof(SelectRandomTheme), CaltabexThemeManager.Random),
            (nameof(SelectAmberTheme), CaltabexThemeManager.Amber)
        };

        private static (string Property, string Key)[] Fonts => new[]
        {
            (nameof(SelectVerySmallFont), CaltabexThemeManager.Fonts.VerySmall), (nameof(SelectSmallFont), CaltabexThemeManager.Fonts.Small),
            (nameof(SelectMediumFont), CaltabexThemeManager.Fonts.Medium), (nameof(SelectLageFont), CaltabexThemeManager.Fonts.Lage)
        };

        /// <summary>
        /// The window and print flags and the options that keep them (ArosSettingsList.SettingsOptions).
        /// </summary>
        private static readonly (string Property, Func<SettingsInterfaces.ISettingsOptionContainer, SettingsInterfaces.IOption<bool>> Option)[] Flags =
        {
            (nameof(ArosToolBarButtonTextVisible), o => o.ShowToolBarButtonsDescription),
            (nameof(ArosBottomToolBarButtonTextVisible), o => o.ShowBottomToolBarButtonsDescription),
            (nameof(InvertMainResourcesColor), o => o.InvertMainResourcesColor), (nameof(ShowGreenAutoHideMessages), o => o.ShowGreenAutoHideMessages),
            (nameof(UseClassicToggleSwitch), o => o.UseClassicToggleSwitch), (nameof(ShowEstimateNumber), o => o.ShowEstimateNumber),
            (nameof(AskBewforeExit), o => o.AskBewforeExit), (nameof(ShowConvertedEstimateTabInLocalEstimateList), o => o.ShowConvertedEstimateTab),
            (nameof(IsWordDoc), o => o.UseDocOrRtf), (nameof(IsExcelXls), o => o.UseXlsOrXml)
        };

        private bool Flag(string property) => (bool)GetType().GetProperty(property).GetValue(this);

        private void Flag(string property, bool value) => GetType().GetProperty(property).SetValue(this, value);

        /// <summary>
        /// Ticks the flag of the saved key only; with none matching, the fallback's (fallback).
        /// </summary>
        private void Choose((string Property, string Key)[] choices, string key, string fallback)
        {
            bool known = Array.Exists(choices, c => c.Key == key);
            foreach (var choice in choices)
                Flag(choice.Property, choice.Key == (known ? key : fallback));
        }

        private string Chosen((string Property, string Key)[] choices, string fallback) =>
            Array.Find(choices, c => Flag(c.Property)).Key ?? fallback;

        private void ReadSettings()
        {
            var o = ArosSettingsList.AllSettings.SettingsOptions;
            Choose(Themes, o.CurrentTheme.Value, CaltabexThemeManager.ColorizedBlue);
            Choose(Fonts, o.CurrentFont.Value, CaltabexThemeManager.Fonts.Small);
            foreach (var flag in Flags)
                Flag(flag.Property, flag.Option(o).Value);
            var store = DraraLixColumnsSerializer.LocalEstimateColumnsInfos;
            foreach (var column in Columns)
                if (store.TryGetValue(column.Key, out ColumnInfo info))
                    Flag(column.Property, info.Visible);
        }

        /// <summary>
        /// Writes the dialog's values to the settings and the column store, saves both, and applies
        /// the chosen theme and font.
        /// </summary>
        private void SaveSettings()
        {
            var o = ArosSettingsList.AllSettings.SettingsOptions;
            o.CurrentTheme.Value = Chosen(Themes, CaltabexThemeManager.ColorizedBlue);
            o.CurrentFont.Value = Chosen(Fonts, CaltabexThemeManager.Fonts.Small);
            foreach (var flag in Flags)
                flag.Option(o).Value = Flag(flag.Property);
            ArosSettingsList.AllSettings.Save();
            var store = DraraLixColumnsSerializer.LocalEstimateColumnsInfos;
            foreach (var column in Columns)
            {
                if (!store.TryGetValue(column.Key, out ColumnInfo info))
                    store[column.Key] = info = new ColumnInfo();
                info.Visible = Flag(column.Property);
            }
            store.Serialise();
            CaltabexThemeManager.SetTheme(o.CurrentTheme.Value, o.CurrentTablesTheme.Value);
            CaltabexThemeManager.SetFont(o.CurrentFont.Value);
        }

        /// <summary>
        /// A sequence of strings alongside Option, which holds a single string; this class neither
        /// fills the sequence nor checks that Option belongs to it.
        /// </summary>
        public IEnumerable<string> Options { get; set; }

        public string Option
        {
            get { return this._option; }
            set { this._option = value; }
        }

        /// <summary>
        /// The four visibility properties only store and return their values; no logic in this
        /// class switches between sections.
        /// </summary>
        public Visibility DesignOptionsVisibility
        {
            get { return this._designOptionsVisibility; }
            set { this._designOptionsVisibility = value; }
        }

        public Visibility SaveEasimateOptionsVisibility
        {
            get { return this._saveEasimateOptionsVisibility; }
            set { this._saveEasimateOptionsVisibility = value; }
        }

        public Visibility WindowOptionsVisibility
        {
            get { return this._windowOptionsVisibility; }
            set { this._windowOptionsVisibility = value; }
        }

        public Visibility RestoreOptionsVisibility
        {
            get { return this._restoreOptionsVisibility; }
            set { this._restoreOptionsVisibility = value; }
        }

        public bool SelectBlueTheme
        {
            get { return this._selectBlueTheme; }
            set { this._selectBlueTheme = value; }
        }

        public bool SelectPinkTheme
        {
            get { return this._selectPinkTheme; }
            set { this._selectPinkTheme = value; }
        }

        public bool SelectGrayTheme
        {
            get { return this._selectGrayTheme; }
            set { this._selectGrayTheme = value; }
        }

        public bool SelectOliveTheme
        {
            get { return this._selectOliveTheme; }
            set { this._selectOliveTheme = value; }
        }

        public bool SelectColorizedBlueTheme
        {
            get { return this._selectColorizedBlueTheme; }
            set { this._selectColorizedBlueTheme = value; }
        }

        public bool SelectRandomTheme
        {
            get { return this._selectRandomTheme; }
            set { this._selectRandomTheme = value; }
        }

        public bool SelectAmberTheme
        {
            get { return this._selectAmberTheme; }
            set { this._selectAmberTheme = value; }
        }

        public bool SelectVerySmallFont
        {
            get { return this._selectVerySmallFont; }
            set { this._selectVerySmallFont = value; }
        }

        public bool SelectSmallFont
        {
            get { return this._selectSmallFont; }
            set { this._selectSmallFont = value; }
        }

        public bool SelectMediumFont
        {
            get { return this._selectMediumFont; }
            set { this._selectMediumFont = value; }
        }

        public bool SelectLageFont
        {
            get { return this._selectLageFont; }
            set { this._selectLageFont = value; }
        }

        /// <summary>
        /// An auto-property, so it starts false, as do ShowGreenAutoHideMessages and
        /// UseClassicToggleSwitch.
        /// </summary>
        public bool InvertMainResourcesColor { get; set; }

        public bool ArosToolBarButtonTextVisible
        {
            get { return this._arosToolBarButtonTextVisible; }
            set { this._arosToolBarButtonTextVisible = value; }
        }

        public bool ArosBottomToolBarButtonTextVisible
        {
            get { return this._arosBottomToolBarButtonTextVisible; }
            set { this._arosBottomToolBarButtonTextVisible = value; }
        }

        public bool ShowGreenAutoHideMessages { get; set; }

        public bool UseClassicToggleSwitch { get; set; }
        #region Выбор таблицы расходов
        /// <summary>
        /// Assigning true or false sets the eight cost columns to it (their setters also refresh the
        /// effort headers) and tells the view that every value may have changed; the recompute
        /// then derives the header from the columns, so assigning null changes nothing.
        /// </summary>
        public bool? BasicAndIndexesCostUnitAllTitle
        {
            get { return this._basicAndIndexesCostUnitAllTitle; }//Цену за ед. из всех расходов
            set
            {
                this._basicAndIndexesCostUnitAllTitle = value;
                if (value.HasValue)
                {
                    BasicAndIndexesCostUnitSalaryWorker = BasicAndIndexesCostUnitMachine = BasicAndIndexesCostUnitSalaryMachinist = BasicAndIndexesCostUnitMaterial =
                        BasicAndIndexesCostUnitEffotsWorker = BasicAndIndexesCostAllEffotsWorker = BasicAndIndexesCostUnitEffotsMachinist = BasicAndIndexesCostAllEffotsMachinist = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetBasicAndIndexesCostUnitAllTitle();
            }
        }

        /// <summary>
        /// Same push-down and recompute, over the two worker effort columns.
        /// </summary>
        public bool? BasicAndIndexesEffotsWorkerTitle//Затраты труда рабочих
        {
            get { return this._basicAndIndexesEffotsWorkerTitle; }
            set
            {
                this._basicAndIndexesEffotsWorkerTitle = value;
                if (value.HasValue)
                {
                    BasicAndIndexesCostUnitEffotsWorker = BasicAndIndexesCostAllEffotsWorker = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetBasicAndIndexesEffotsWorkerTitle();
            }
        }

        /// <summary>
        /// Same pattern, over the two machinist effort columns.
        /// </summary>
        public bool? BasicAndIndexesEffotsMachinistTitle//Затраты труда машинистов 
        {
            get { return this._basicAndIndexesEffotsMachinistTitle; }
            set
            {
                this._basicAndIndexesEffotsMachinistTitle = value;
                if (value.HasValue)
                {
                    BasicAndIndexesCostUnitEffotsMachinist = BasicAndIndexesCostAllEffotsMachinist = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetBasicAndIndexesEffotsMachinistTitle();
            }
        }

        /// <summary>
        /// Derives the overall cost header from eight columns: the four unit cost columns and the
        /// four effort columns. BasicAndIndexesCostUnitAll, the average discharge column, Executor
        /// and Note take no part. It writes the backing field rather than the property, because the
        /// property setter calls this method again and would recurse without end. Example: seven
        /// columns true and BasicAndIndexesCostUnitMaterial false matches neither branch, so the
        /// header becomes null.
        /// </summary>
        private void SetBasicAndIndexesCostUnitAllTitle()//Цену за ед. из всех расходов
        {
            if (this.BasicAndIndexesCostUnitSalaryWorker == true &&
                this.BasicAndIndexesCostUnitMachine == true &&
                this.BasicAndIndexesCostUnitSalaryMachinist == true &&
                this.BasicAndIndexesCostUnitMaterial == true &&
                this.BasicAndIndexesCostUnitEffotsWorker == true &&
                this.BasicAndIndexesCostAllEffotsWorker == true &&
                this.BasicAndIndexesCostUnitEffotsMachinist == true &&
                this.BasicAndIndexesCostAllEffotsMachinist == true)
            {
                this._basicAndIndexesCostUnitAllTitle = true;
            }
            else if (this.BasicAndIndexesCostUnitSalaryWorker == false &&
                this.BasicAndIndexesCostUnitMachine == false &&
                this.BasicAndIndexesCostUnitSalaryMachinist == false &&
                this.BasicAndIndexesCostUnitMaterial == false &&
                this.BasicAndIndexesCostUnitEffotsWorker == false &&
                this.BasicAndIndexesCostAllEffotsWorker == false &&
                this.BasicAndIndexesCostUnitEffotsMachinist == false &&
                this.BasicAndIndexesCostAllEffotsMachinist == false)
            {
                this._basicAndIndexesCostUnitAllTitle = false;
            }
            else
            {
                this._basicAndIndexesCostUnitAllTitle = null;
            }

            // Raised on every call, even when the header value did not change, so a bound checkbox
            // always rereads the freshly derived state.
            OnPropertyChanged("BasicAndIndexesCostUnitAllTitle");
        }

        /// <summary>
        /// Derives the worker effort header from its two columns. Example: unit effort true and
        /// total effort false gives null; both false gives false.
        /// </summary>
        private void SetBasicAndIndexesEffotsWorkerTitle()//Затраты труда рабочих
        {
            if (this.BasicAndIndexesCostUnitEffotsWorker == true && this.BasicAndIndexesCostAllEffotsWorker == true)
            {
                this._basicAndIndexesEffotsWorkerTitle = true;
            }
            else if (this.BasicAndIndexesCostUnitEffotsWorker == false && this.BasicAndIndexesCostAllEffotsWorker == false)
            {
                this._basicAndIndexesEffotsWorkerTitle = false;
            }
            else
            {
                this._basicAndIndexesEffotsWorkerTitle = null;
            }

            OnPropertyChanged("BasicAndIndexesEffotsWorkerTitle");
        }

        /// <summary>
        /// Mirror of the worker header for the machinist effort columns, again writing the field so
        /// the setter is not re-entered.
        /// </summary>
        private void SetBasicAndIndexesEffotsMachinistTitle()//Затраты труда машинистов
        {
            if (this.BasicAndIndexesCostUnitEffotsMachinist == true && this.BasicAndIndexesCostAllEffotsMachinist == true)
            {
                this._basicAndIndexesEffotsMachinistTitle = true;
            }
            else if (this.BasicAndIndexesCostUnitEffotsMachinist == false && this.BasicAndIndexesCostAllEffotsMachinist == false)
            {
                this._basicAndIndexesEffotsMachinistTitle = false;
            }
            else
            {
                this._basicAndIndexesEffotsMachinistTitle = null;
            }

            OnPropertyChanged("BasicAndIndexesEffotsMachinistTitle");
        }
        #endregion

        #region Выбор таблицы базы и индексы

        //Цену за ед. из всех расходов
        public bool BasicAndIndexesCostUnitAll
        {
            // BasicAndIndexesCostUnitAll is not one of the eight columns the header reads, so
            // setting it leaves the derived header unchanged and only re-raises its notification.
            get { return this._basicAndIndexesCostUnitAll; }
            set { this._basicAndIndexesCostUnitAll = value; SetBasicAndIndexesCostUnitAllTitle(); }
        }
        /// <summary>
        /// Each of the four unit cost setters refreshes only the overall header, since none of them
        /// belongs to an effort sub-header.
        /// </summary>
        public bool BasicAndIndexesCostUnitSalaryWorker//Цена ед. зар. раб.
        {
            get { return this._basicAndIndexesCostUnitSalaryWorker; }
            set { this._basicAndIndexesCostUnitSalaryWorker = value; this.SetBasicAndIndexesCostUnitAllTitle(); }
        }

        public bool BasicAndIndexesCostUnitMachine//Цена ед. маш. раб.
        {
            get { return this._basicAndIndexesCostUnitMachine; }
            set { this._basicAndIndexesCostUnitMachine = value; this.SetBasicAndIndexesCostUnitAllTitle(); }
        }

        public bool BasicAndIndexesCostUnitSalaryMachinist//Цена ед. зар. маш.
        {
            get { return this._basicAndIndexesCostUnitSalaryMachinist; }
            set { this._basicAndIndexesCostUnitSalaryMachinist = value; this.SetBasicAndIndexesCostUnitAllTitle(); }
        }

        public bool BasicAndIndexesCostUnitMaterial//Цена ед. зар. мат.
        {
            get { return this._basicAndIndexesCostUnitMaterial; }
            set { this._basicAndIndexesCostUnitMaterial = value; this.SetBasicAndIndexesCostUnitAllTitle(); }
        }

        //Затраты труда рабочих
        public bool BasicAndIndexesCostUnitEffotsWorker //трудоемкость на 1 ед. раб.
        {
            // Effort column setters refresh two headers: the worker sub-header and the overall
            // header. Both read only column values, so the order of the two calls does not change
            // either result.
            get { return this._basicAndIndexesCostUnitEffotsWorker; }
            set { this._basicAndIndexesCostUnitEffotsWorker = value; this.SetBasicAndIndexesEffotsWorkerTitle(); SetBasicAndIndexesCostUnitAllTitle(); }
        }
        public bool BasicAndIndexesCostAllEffotsWorker //трудоемкость по расценке раб.
        {
            get { return this._basicAndIndexesCostAllEffotsWorker; }
            set { this._basicAndIndexesCostAllEffotsWorker = value; SetBasicAndIndexesEffotsWorkerTitle(); SetBasicAndIndexesCostUnitAllTitle(); }
        }

        //Затраты труда машинистов
        public bool BasicAndIndexesCostUnitEffotsMachinist //трудоемкость на 1 ед. маш.
        {
            get { return this._basicAndIndexesCostUnitEffotsMachinist; }
            set { this._basicAndIndexesCostUnitEffotsMachinist = value; this.SetBasicAndIndexesEffotsMachinistTitle(); SetBasicAndIndexesCostUnitAllTitle(); }
        }
        public bool BasicAndIndexesCostAllEffotsMachinist//трудоемкость по расценке маш.
        {
            get { return this._basicAndIndexesCostAllEffotsMachinist; }
            set { this._basicAndIndexesCostAllEffotsMachinist = value; SetBasicAndIndexesEffotsMachinistTitle(); SetBasicAndIndexesCostUnitAllTitle(); }
        }

        /// <summary>
        /// No header includes this column, so its setter runs no recompute.
        /// </summary>
        public bool BasicAndIndexesAverageDischargeWorkers//Средний разряд рабочих
        {
            get { return this._basicAndIndexesAverageDischargeWorkers; }
            set { this._basicAndIndexesAverageDischargeWorkers = value; }
        }

        /// <summary>
        /// Executor and Note of this table sit outside every header and are read only by the
        /// confirmation check.
        /// </summary>
        public bool BasicAndIndexesExecutor
        {
            get { return this._basicAndIndexesExecutor; }
            set { this._basicAndIndexesExecutor = value; }
        }
        public bool BasicAndIndexesNote
        {
            get { return this._basicAndIndexesNote; }
            set { this._basicAndIndexesNote = value; }
        }
        #endregion

        #region Выбор таблицы РĮĮ
        /// <summary>
        /// Derives the resource header from six columns, including ResourceExecutor and
        /// ResourceNote; every one of their setters calls it. Example: all six true except
        /// ResourceNote false gives null.
        /// </summary>
        private void SetResourceCostTitle()//вверху Цену за единицу из всех расходов
        {
            if (
                this.ResourceVolumeByOne == false &&
                this.ResourceAverageDischargeWorkers == false &&
                this.ResourceBasicCostUnit == false &&
                this.ResourceBasicCostAll == false &&
                this.ResourceExecutor == false &&
                this.ResourceNote == false
                )
            {
                this._resourceCostTitle = false;
            }

            else if (
                this.ResourceVolumeByOne == true &&
                this.ResourceAverageDischargeWorkers == true &&
                this.ResourceBasicCostUnit == true &&
                this.ResourceBasicCostAll == true &&
                this.ResourceExecutor == true &&
                this.ResourceNote == true
                )
            {
                this._resourceCostTitle = true;
            }
            else
            {
                this._resourceCostTitle = null;
            }
            OnPropertyChanged("ResourceCostTitle");
        }
        
        /// <summary>
        /// As with the other headers, true or false is pushed down to the six columns before the
        /// header is derived from them again.
        /// </summary>
        public bool? ResourceCostTitle//вверху Цену за единицу из всех расходов
        {
            get { return this._resourceCostTitle; }
            set
            {
                this._resourceCostTitle = value;
                if (value.HasValue)
                {
                    ResourceVolumeByOne = ResourceAverageDischargeWorkers = ResourceBasicCostUnit = ResourceBasicCostAll = ResourceExecutor = ResourceNote = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetResourceCostTitle();
            }
        }

        public bool ResourceVolumeByOne//Объем на 1
        {
            get { return this._resourceVolumeByOne; }
            set { this._resourceVolumeByOne = value; this.SetResourceCostTitle(); }
        }

        //Средний разряд рабочих
        public bool ResourceAverageDischargeWorkers
        {
            get { return this._resourceAverageDischargeWorkers; }
            set { this._resourceAverageDischargeWorkers = value; this.SetResourceCostTitle(); }
        }

        //Цена за ед. из всех расходов
        public bool ResourceBasicCostUnit
        {
            get { return this._resourceBasicCostUnit; }
            set { this._resourceBasicCostUnit = value; SetResourceCostTitle(); }
        }
        public bool ResourceBasicCostAll
        {
            get { return this._resourceBasicCostAll; }
            set { this._resourceBasicCostAll = value; SetResourceCostTitle(); }
        }

        /// <summary>
        /// SetResourceCostTitle reads this column, so its setter recomputes the header too.
        /// </summary>
        public bool ResourceExecutor
        {
            get { return this._resourceExecutor; }
            set { this._resourceExecutor = value; SetResourceCostTitle(); }
        }


        public bool ResourceNote
        {
            get { return this._resourceNote; }
            set { this._resourceNote = value; SetResourceCostTitle(); }
        }

        #endregion

        #region Выбор таблицы СУѰ
        /// <summary>
        /// Derives the Sua header from six columns, including SuaExecutor and SuaNote, with the
        /// same all-false, all-true, otherwise-null rule. As in the resource table, all six column
        /// setters call it. Example: SuaCostUnit true and the rest false gives null.
        /// </summary>
        private void SetSuaEffotsWorkerTitle()//вверху Цену за единицу из всех расходов
        {
            if (
                this.SuaVolumeByOne == false &&
                this.SuaCostUnit == false &&
                this.SuaCostUnitEffotsWorker == false &&
                this.SuaCostAllEffotsWorker == false &&
                this.SuaExecutor == false &&
                this.SuaNote == false
                )
            {
                this._suaEffotsWorkerTitle = false;
            }

            else if (
                this.SuaVolumeByOne == true &&
                this.SuaCostUnit == true &&
                this.SuaCostUnitEffotsWorker == true &&
                this.SuaCostAllEffotsWorker == true &&
                this.SuaExecutor == true &&
                this.SuaNote == true
                )
            {
                this._suaEffotsWorkerTitle = true;
            }
            else
            {
                this._suaEffotsWorkerTitle = null;
            }
            OnPropertyChanged("SuaEffotsWorkerTitle");
        }
        
        /// <summary>
        /// True or false is pushed down to the six Sua columns, then the header is derived again.
        /// </summary>
        public bool? SuaEffotsWorkerTitle//вверху Цену за единицу из всех расходов
        {
            get { return this._suaEffotsWorkerTitle; }
            set
            {
                this._suaEffotsWorkerTitle = value;
                if (value.HasValue)
                {
                    SuaVolumeByOne = SuaCostUnit = SuaCostUnitEffotsWorker = SuaCostAllEffotsWorker = SuaExecutor = SuaNote = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetSuaEffotsWorkerTitle();
            }
        }

        public bool SuaVolumeByOne//Объем на 1
        {
            get { return this._suaVolumeByOne; }
            set { this._suaVolumeByOne = value; this.SetSuaEffotsWorkerTitle(); }
        }

        //Цена за ед. из всех расходов
        public bool SuaCostUnit
        {
            get { return this._suaCostUnit; }
            set { this._suaCostUnit = value; SetSuaEffotsWorkerTitle(); }
        }
        public bool SuaCostUnitEffotsWorker
        {
            get { return this._suaCostUnitEffotsWorker; }
            set { this._suaCostUnitEffotsWorker = value; SetSuaEffotsWorkerTitle(); }
        }
        public bool SuaCostAllEffotsWorker
        {
            get { return this._suaCostAllEffotsWorker; }
            set { this._suaCostAllEffotsWorker = value; SetSuaEffotsWorkerTitle(); }
        }

        /// <summary>
        /// SetSuaEffotsWorkerTitle reads it, so its setter recomputes the header.
        /// </summary>
        public bool SuaExecutor
        {
            get { return this._suaExecutor; }
            set { this._suaExecutor = value; SetSuaEffotsWorkerTitle(); }
        }


        public bool SuaNote
        {
            get { return this._suaNote; }
            set { this._suaNote = value; SetSuaEffotsWorkerTitle(); }
        }

        #endregion

        #region Выбор таблицы Акта
        /// <summary>
        /// Derives ActTitle from seven columns; ActEstimateCostUnit and ActPercent are left out.
        /// Example: only ActNote false gives null; all seven false gives false.
        /// </summary>
        private void SetActTitle()//вверху Цену за единицу из всех расходов
        {
            if (
                this.ActCostUnit == false &&
                this.ActResteVolume == false &&
                this.ActResteCost == false &&
                this.ActCostUnitEffotsWorker == false &&
                this.ActCostUnitEffotsMachinist == false &&
                this.ActExecutor == false &&
                this.ActNote == false
                )
            {
                this._actTitle = false;
            }

            else if (
                this.ActCostUnit == true &&
                this.ActResteVolume == true &&
                this.ActResteCost == true &&
                this.ActCostUnitEffotsWorker == true &&
                this.ActCostUnitEffotsMachinist == true &&
                this.ActExecutor == true &&
                this.ActNote == true
                )
            {
                this._actTitle = true;
            }
            else
            {
                this._actTitle = null;
            }
            OnPropertyChanged("ActTitle");
        }
        /// <summary>
        /// Derives ResteTitle from just three columns: ActCostUnit, ActResteVolume and
        /// ActResteCost. ActResteVolume true with the other two false gives null here, while
        /// ActTitle can be null at the same moment because of a different column.
        /// </summary>
        private void SetResteTitle()//вверху Цену за единицу из всех расходов
        {
            if (
                this.ActCostUnit == false &&
                this.ActResteVolume == false &&
                this.ActResteCost == false
                )
            {
                this._resteTitle = false;
            }

            else if (
                this.ActCostUnit == true &&
                this.ActResteVolume == true &&
                this.ActResteCost == true
                )
            {
                this._resteTitle = true;
            }
            else
            {
                this._resteTitle = null;
            }
            OnPropertyChanged("ResteTitle");
        }

        /// <summary>
        /// Both Act header setters push true or false down to their columns (whose setters refresh
        /// both headers), then derive their own value again.
        /// </summary>
        public bool? ActTitle//вверху Цену за единицу из всех расходов
        {
            get { return this._actTitle; }
            set
            {
                this._actTitle = value;
                if (value.HasValue)
                {
                    ActCostUnit = ActResteVolume = ActResteCost = ActCostUnitEffotsWorker = ActCostUnitEffotsMachinist = ActExecutor = ActNote = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetActTitle();
            }
        }
        public bool? ResteTitle//вверху Цену за единицу из всех расходов
        {
            get { return this._resteTitle; }
            set
            {
                this._resteTitle = value;
                if (value.HasValue)
                {
                    ActCostUnit = ActResteVolume = ActResteCost = value.Value;
                    OnPropertyChanged(string.Empty);
                }
                this.SetResteTitle();
            }
        }

        /// <summary>
        /// ActEstimateCostUnit and ActPercent belong to no header and count only toward the
        /// confirmation check.
        /// </summary>
        public bool ActEstimateCostUnit//Сметная цена за единицу
        {
            get { return this._actEstimateCostUnit; }
            set { this._actEstimateCostUnit = value; }
        }
        public bool ActPercent//%
        {
            get { return this._actPercent; }
            set { this._actPercent = value; }
        }

        //Цена за ед. из всех расходов
        public bool ActCostUnit
        {
            get { return this._actCostUnit; }
            // Column setters in this table recompute both headers. For the two effort columns,
            // which ResteTitle does not read, the second call only re-raises ResteTitle's
            // notification with an unchanged value.
            set { this._actCostUnit = value; SetActTitle(); SetResteTitle(); }
        }
        public bool ActResteVolume//Объем остаток
        {
            get { return this._actResteVolume; }
            set { this._actResteVolume = value; this.SetActTitle(); this.SetResteTitle(); }
        }
        public bool ActResteCost//ст-ть остаток
        {
            get { return this._actResteCost; }
            set { this._actResteCost = value; this.SetActTitle(); this.SetResteTitle(); }
        }
        public bool ActCostUnitEffotsWorker//трудоемк 1 ед. раб.
        {
            get { return this._actCostUnitEffotsWorker; }
            set { this._actCostUnitEffotsWorker = value; SetActTitle(); SetResteTitle(); }
        }
        public bool ActCostUnitEffotsMachinist
        {
            get { return this._actCostUnitEffotsMachinist; }
            set { this._actCostUnitEffotsMachinist = value; SetActTitle(); SetResteTitle(); }
        }

        /// <summary>
        /// SetActTitle reads it (ResteTitle does not), so its setter recomputes ActTitle.
        /// </summary>
        public bool ActExecutor
        {
            get { return this._actExecutor; }
            set { this._actExecutor = value; SetActTitle(); }
        }

        public bool ActNote
        {
            get { return this._actNote; }
            set { this._actNote = value; SetActTitle(); }
        }

        #endregion

        /// <summary>
        /// Typed as object, so whatever the view supplies is kept as is; nothing in this class
        /// reads these selections.
        /// </summary>
        public object SelectedTableColor { get; set; }

        public object SelectedInterfaceSize { get; set; }

        public object SelectedDisplayButtonDescription { get; set; }

        public object SelectedTopToolBarDisplayMode { get; set; }
        public object SelectedCheckBoxStyle { get; set; }


        #region Templater

        /// <summary>
        /// Templater format flags are plain stored values that confirmation never checks, so all
        /// six may be false and the dialog still confirms.
        /// </summary>
        public bool IsWord
        {
            get { return this._isWord; }
            set { this._isWord = value; }
        }

        public bool IsExcel
        {
            get { return this._isExcel; }
            set { this._isExcel = value; }
        }

        public bool IsWriter
        {
            get { return this._isWriter; }
            set { this._isWriter = value; }
        }

        public bool IsCalc
        {
            get { return this._isCalc; }
            set { this._isCalc = value; }
        }

        public bool IsRtf
        {
            get { return this._isRtf; }
            set { this._isRtf = value; }
        }

        public bool IsXml
        {
            get { return this._isXml; }
            set { this._isXml = value; }
        }

        #endregion

        /// <summary>
        /// Also not checked on confirmation.
        /// </summary>
        public bool IsWordDoc
        {
            get { return this._isWordDoc; }
            set { this._isWordDoc = value; }
        }

        public bool IsExcelXls
        {
            get { return this._isExcelXls; }
            set { this._isExcelXls = value; }
        }

        public bool ShowConvertedEstimateTabInLocalEstimateList
        {
            get { return this._showConvertedEstimateTabInLocalEstimateList; }
            set { this._showConvertedEstimateTabInLocalEstimateList = value; }
        }
        /// <summary>
        /// Auto-properties that start false; ShowEstimateNumber and AskBewforeExit behave the same.
        /// </summary>
        public bool SendErrorReports { get; set; }

        public bool ShowEstimateNumber { get; set; }
        public bool AskBewforeExit { get; set; }

        /// <summary>
        /// The program's backup list (App.BackupList), which the dialog's backup page shows.
        /// </summary>
        private VmBackupList _backupList;

        public VmBackupList BackupList
        {
            get { return this._backupList; }
            set { this._backupList = value; }
        }

        /// <summary>
        /// Opens the picker of the local normative bases; the base picked there becomes the one in
        /// force. When the picker refuses, its reason is shown.
        /// </summary>
        public System.Windows.Input.ICommand NormativeBaseCommand =>
            new CaltabexCommonWpf.Commands.AbstractCommand("NormativeBaseCommand", o =>
            {
                VmNormativeBasesList picker;
                try { picker = new VmNormativeBasesList(); }
                catch (System.InvalidOperationException ex) { FrmMessageBox.ShowMessage(ex.Message); return; }
                DialogCreator.Instance.ShowDialog(picker);
                if (picker.SelectedBase.Id != System.Guid.Empty)
                    Models.Leader.Instance.ModelLeader.CurrentSettingsSpecification.IDBase = picker.SelectedBase.Id;
            });

        /// <summary>
        /// Runs the checks in a fixed order: theme, font size, then the BasicAndIndexes, resource,
        /// Sua and Act tables. The first group with nothing selected shows its message and returns
        /// false, so later groups are not checked. The checks read the column flags directly, so an
        /// indeterminate header has no effect. Example: with every font flag and every Act column
        /// cleared, only the font message appears; once a font is chosen, the next confirmation
        /// reports the Act table.
        /// </summary>
        protected override bool ExecuteOkCommand()
        {
            // SelectRandomTheme counts as a theme choice here, so it alone satisfies this check.
            if (
                SelectBlueTheme == false &&
                SelectPinkTheme == false &&
                SelectAmberTheme == false &&
                SelectColorizedBlueTheme == false &&
                SelectGrayTheme == false &&
                SelectOliveTheme == false &&
                SelectRandomTheme == false)
            {
                // The text asks for a colour to be chosen; returning right after it skips every
                // later check.
                FrmMessageBox.ShowMessage("                           Нужно выбрать цвет                                ");
                return false;
            }

            if (
                SelectVerySmallFont == false &&
                SelectSmallFont == false &&
                SelectMediumFont == false &&
                SelectLageFont == false)
            {
                // Shown only when all four font size flags are false.
                FrmMessageBox.ShowMessage("                           Нужно выбрать размер шрифта                                ");
                return false;
            }

            // Twelve flags count here, more than any header reads: CostUnitAll, the average
            // discharge column, Executor and Note each satisfy the check on their own.
            if (
                BasicAndIndexesCostUnitAll == false &&
                BasicAndIndexesCostUnitSalaryWorker == false &&
                BasicAndIndexesCostUnitMachine == false &&
                BasicAndIndexesCostUnitSalaryMachinist == false &&
                BasicAndIndexesCostUnitMaterial == false &&
                BasicAndIndexesCostUnitEffotsWorker == false &&
                BasicAndIndexesCostAllEffotsWorker == false &&
                BasicAndIndexesCostUnitEffotsMachinist == false &&
                BasicAndIndexesCostAllEffotsMachinist == false &&
                BasicAndIndexesAverageDischargeWorkers == false &&
                BasicAndIndexesExecutor == false &&
                BasicAndIndexesNote == false)
            {
                // The verbatim string doubles its quote marks to put the table name in quotation
                // marks within the message.
                FrmMessageBox.ShowMessage(@"Не выбранны необходимые показатели для ""База и индексы"" ");
                return false;
            }

            // All six resource columns count, including Executor and Note.
            if (
                ResourceVolumeByOne == false &&
                ResourceAverageDischargeWorkers == false &&
                ResourceBasicCostUnit == false &&
                ResourceBasicCostAll == false &&
                ResourceExecutor == false &&
                ResourceNote == false)
            {
                FrmMessageBox.ShowMessage(@"Не выбранны необходимые показатели для таблицы ""РĮĮ"" ");
                return false;
            }

            // All six Sua columns count, including Executor and Note.
            if (
                SuaVolumeByOne == false &&
                SuaCostUnit == false &&
                SuaCostUnitEffotsWorker == false &&
                SuaCostAllEffotsWorker == false &&
                SuaExecutor == false &&
                SuaNote == false)
            {
                FrmMessageBox.ShowMessage(@"Не выбранны необходимые показатели для таблицы ""СУѰ"" ");
                return false;
            }
            
            // Nine Act flags count, including ActEstimateCostUnit and ActPercent, which no header
            // covers.
            if (
                ActEstimateCostUnit == false &&
                ActPercent == false &&
                ActCostUnit == false &&
                ActResteVolume == false &&
                ActResteCost == false &&
                ActCostUnitEffotsWorker == false &&
                ActCostUnitEffotsMachinist == false &&
                ActExecutor == false &&
                ActNote == false)
            {
                FrmMessageBox.ShowMessage(@"Не выбранны необходимые показатели для таблицы ""Акта"" ");
                return false;
            }

            // Reached only when every group above has at least one flag set; export and backup
            // settings are not inspected. The backup page saves its own options.
            SaveSettings();
            return true;
        }
        #endregion
    }
}
