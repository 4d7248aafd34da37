/*
 * Builds the column set of the resource grid view from the saved Resource column settings. For
 * each setting in order, ColumnFactory is asked for a column by field name. A returned column
 * takes the setting's caption, ReadOnly as the inverse of AllowEdit, width and frozen state;
 * UpdateView then runs and the column is appended to m_Columns.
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

    public class CvmResourseViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        protected IVM_Layer Model
        {
            get { return this.m_Model; }
            set { this.m_Model = value; }
        }

        public int FrozenColumnsCount => this.m_Columns.Count(c => c.IsFrozen);

        public bool IsMainView => true;

        public bool IsLetterRView => false;

        public bool IsElectroView => false;

        public bool IsAct => false;

        public bool IsBasicView => false;

        public bool IsResourceView => true;

        public bool IsSua => false;

        public bool IsActBasicView => false;

        public bool IsActResourceView => false;

        public bool IsActSua => false;

        protected IColumnInfoDictionary Serializer => DraraLixColumnsSerializer.LocalEstimateColumnsInfos;

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                return this.m_Columns;
            }
        }

        /// <summary>
        /// Columns exist only after this constructor finishes; it is the only place in this class
        /// that fills m_Columns.
        /// </summary>
        public CvmResourseViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this.m_Columns = new ObservableCollection<IVM_LayerColumn>();
            foreach (IColumnInfo columnInfo in this.Serializer.ResourceColumns)
            {
                // A null from the factory skips the setting, so the resulting column count can be
                // lower than the number of settings.
                IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                if (vm_LayerColumn != null)
                {
                    vm_LayerColumn.HeaderTextFormatted = columnInfo.CaptionFormatted;
                    vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                    vm_LayerColumn.Width = columnInfo.Width;
                    // Only a setting whose IsFrozen equals true pins the column; all other values
                    // leave it free.
                    vm_LayerColumn.IsFrozen = (columnInfo.IsFrozen == true);
                    vm_LayerColumn.UpdateView();
                    this.m_Columns.Add(vm_LayerColumn);
                }
            }
        }

        private IVM_Layer m_Model;

        private ObservableCollection<IVM_LayerColumn> m_Columns;
    }
}
