/*
 * Builds the column set of the letter-R grid view from the saved LetterR column settings. Settings
 * are walked in order, and each field name is turned into a column by ColumnFactory. A produced
 * column copies caption, editability (as its inverse, ReadOnly), width and frozen state from the
 * setting, then calls UpdateView before being appended.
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

    public class CvmLetterRViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        protected IVM_Layer Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public int FrozenColumnsCount => this._columns.Count(c => c.IsFrozen);

        public bool IsMainView => false;

        public bool IsLetterRView => true;

        public bool IsElectroView => false;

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
        /// All columns are produced in the constructor; the collection is created first so the loop
        /// has somewhere to append.
        /// </summary>
        public CvmLetterRViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this._columns = new ObservableCollection<IVM_LayerColumn>();
            foreach (IColumnInfo columnInfo in this.Serializer.LetterRColumns)
            {
                // A null from the factory skips that setting; for example, three settings with one
                // the factory returns null for give two columns.
                IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                if (vm_LayerColumn != null)
                {
                    vm_LayerColumn.HeaderTextFormatted = columnInfo.CaptionFormatted;
                    vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                    vm_LayerColumn.Width = columnInfo.Width;
                    // The column is frozen only when the setting's IsFrozen equals true. All
                    // properties are set before UpdateView so it sees the final values.
                    vm_LayerColumn.IsFrozen = (columnInfo.IsFrozen == true);
                    vm_LayerColumn.UpdateView();
                    this._columns.Add(vm_LayerColumn);
                }
            }
        }

        private IVM_Layer _model;

        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
