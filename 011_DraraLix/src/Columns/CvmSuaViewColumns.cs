/*
 * Builds the column set of the SUA grid view: one fixed indicator-mask column first, followed by a
 * column for each saved act SUA setting that ColumnFactory can produce. The fixed column is
 * editable, unfrozen and 600 wide, with a hard-coded caption independent of settings. The
 * setting-driven columns copy caption, editability, width and frozen state from their setting.
 * Each column gets UpdateView before it is appended, so the fixed column always sits ahead of the
 * settings columns when both exist.
 */
namespace DraraLix.Columns
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using CaltabexCommonWpf.BaseViewModel;
    using CaltabexCommonWpf.TreeDataGrid.Column;
    using MellaTix.Column;
    using MellaTix.Columns;
    using EvroNix.EstimateLocal.Columns;
    using ElneRa.Interfaces;

    internal class CvmSuaViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider, IVmLayerSuaColumns
    {
        protected IVM_Layer Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public int FrozenColumnsCount => this._columns.Count(c => c.IsFrozen);

        public bool IsElectroView => false;

        public bool IsAct => false;

        public bool IsBasicView => false;

        public bool IsResourceView => false;

        public bool IsSua => true;

        public bool IsActBasicView => false;

        public bool IsActResourceView => false;

        public bool IsActSua => false;

        public bool IsMainView => false;

        public bool IsLetterRView => false;

        protected IColumnInfoDictionary Serializer => DraraLixColumnsSerializer.LocalEstimateColumnsInfos;

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                return this._columns;
            }
        }

        /// <summary>
        /// mode defaults to 1 and is only stored here; the column building below does not depend on
        /// it.
        /// </summary>
        public CvmSuaViewColumns(IVM_Layer context, int mode = 1)
        {
            this.Model = context;
            this._mode = mode;
            this._columns = new ObservableCollection<IVM_LayerColumn>();
            // The indicator-mask column is built before the settings loop so it comes first. If
            // the factory returns null it is left out, and the settings columns start the list.
            IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn("IndicatorMask");
            if (vm_LayerColumn != null)
            {
                vm_LayerColumn.HeaderTextFormatted = "Показывать и требовать <Вид СУА> ⓘ";
                // Editability, width and frozen state are fixed here rather than read from
                // settings, so saved column settings cannot change this column.
                vm_LayerColumn.ReadOnly = false;
                vm_LayerColumn.Width = 600;
                vm_LayerColumn.IsFrozen = false;
                vm_LayerColumn.UpdateView();
                this._columns.Add(vm_LayerColumn);
            }
            // These are the same ActSuaColumns settings the act view reads, but here every setting
            // is tried, with no field-name filtering and no forced freezing of Code.
            foreach (IColumnInfo columnInfo in this.Serializer.ActSuaColumns)
            {
                IVM_LayerColumn vm_LayerColumn2 = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                if (vm_LayerColumn2 != null)
                {
                    vm_LayerColumn2.HeaderTextFormatted = columnInfo.CaptionFormatted;
                    vm_LayerColumn2.ReadOnly = !columnInfo.AllowEdit;
                    vm_LayerColumn2.Width = columnInfo.Width;
                    // Only an exact true in the setting freezes the column.
                    vm_LayerColumn2.IsFrozen = (columnInfo.IsFrozen == true);
                    vm_LayerColumn2.UpdateView();
                    this._columns.Add(vm_LayerColumn2);
                }
            }
        }

        public int StageMode
        {
            get { return this._mode; }
            private set { this._mode = value; }
        }

        private IEnumerable<IVM_SuaLayerColumn> GetStageModeColumns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook1Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook2Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook3Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook4Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook5Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook6Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook7Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook8Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook9Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private static IEnumerable<IVM_SuaLayerColumn> Sourcebook16Columns()
        {
            IEnumerable<IVM_SuaLayerColumn> result;
            result = null;
            return result;
        }

        private IVM_Layer _model;

        private ObservableCollection<IVM_LayerColumn> _columns;

        /// <summary>
        /// Holds the constructor's mode argument, 1 when the caller omits it.
        /// </summary>
        private int _mode;
    }
}
