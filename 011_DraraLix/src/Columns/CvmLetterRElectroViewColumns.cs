/*
 * Builds the column set of the combined letter-R and electrical grid view from the saved
 * LetterRElectro column settings. Each setting is passed by field name to ColumnFactory. Every
 * column returned receives the setting's caption, read-only flag, width and frozen state, is
 * refreshed with UpdateView and is appended in settings order.
 */
namespace DraraLix.Columns
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using CaltabexCommonWpf.BaseViewModel;
    using CaltabexCommonWpf.TreeDataGrid.Column;
    using MellaTix.Column;
    using MellaTix.Columns;
    using EvroNix.EstimateLocal.Columns;
    using ElneRa.Interfaces;

    public class CvmLetterRElectroViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        protected IVM_Layer Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public int FrozenColumnsCount => this._columns.Count(c => c.IsFrozen);

        public bool IsMainView => false;

        public bool IsLetterRView => true;

        public bool IsElectroView => true;

        public bool IsAct => false;

        public bool IsBasicView => false;

        public bool IsResourceView => false;

        public bool IsSua => false;

        public bool IsActBasicView => false;

        public bool IsActResourceView => false;

        public bool IsActSua => false;

        protected IColumnInfoDictionary Serializer => DraraLixColumnsSerializer.LocalEstimateColumnsInfos;

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                return this._columns;
            }
        }

        /// <summary>
        /// The columns are built once here; nothing in this class adds or removes them afterwards.
        /// </summary>
        public CvmLetterRElectroViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this._columns = new ObservableCollection<IVM_LayerColumn>();
            foreach (IColumnInfo columnInfo in this.Serializer.LetterRElectroColumns)
            {
                // Settings whose field name yields a null column are dropped, so the view can hold
                // fewer columns than there are settings.
                IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                if (vm_LayerColumn != null)
                {
                    vm_LayerColumn.HeaderTextFormatted = columnInfo.CaptionFormatted;
                    vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                    vm_LayerColumn.Width = columnInfo.Width;
                    // Only an exact true freezes the column; false leaves it scrollable.
                    vm_LayerColumn.IsFrozen = columnInfo.IsFrozen == true;
                    vm_LayerColumn.UpdateView();
                    this._columns.Add(vm_LayerColumn);
                }
            }
        }

        private IVM_Layer _model;

        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
