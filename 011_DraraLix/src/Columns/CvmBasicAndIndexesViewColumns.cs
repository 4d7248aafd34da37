/*
 * Builds the column set of the base-prices-with-indexes grid view from the saved BasicAndIndexes
 * column settings, walking them in order and appending one column per setting. The one exception
 * is the MagazineFootnote setting, which is replaced by two generated footnote columns with fixed
 * captions; they take that setting's editability and width but are never frozen. Every other
 * setting goes through ColumnFactory by its own field name and copies caption, read-only flag,
 * width and frozen state before UpdateView.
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

    public class CvmBasicAndIndexesViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        protected IVM_Layer Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        public int FrozenColumnsCount => this._columns.Count(c => c.IsFrozen);

        public bool IsMainView => true;

        public bool IsLetterRView => false;

        public bool IsElectroView => false;

        public bool IsAct => false;

        public bool IsBasicView => true;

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

        public CvmBasicAndIndexesViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this._columns = new ObservableCollection<IVM_LayerColumn>();
            foreach (IColumnInfo columnInfo in this.Serializer.BasicAndIndexesColumns)
            {
                // MagazineFootnote never becomes a column itself; its entry only supplies the
                // position, width and edit permission for the two footnote columns.
                if (string.Equals(columnInfo.FieldName, "MagazineFootnote"))
                {
                    IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn("FootnoteFrizedMaterialCost");
                    if (vm_LayerColumn != null)
                    {
                        // The caption is a fixed string rather than the setting's
                        // CaptionFormatted, so changing the MagazineFootnote caption in settings
                        // does not change these headers.
                        vm_LayerColumn.HeaderTextFormatted = "Срезан. ср-ва ⓘ";
                        vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                        vm_LayerColumn.Width = columnInfo.Width;
                        vm_LayerColumn.IsFrozen = false;
                        vm_LayerColumn.UpdateView();
                        this._columns.Add(vm_LayerColumn);
                    }
                    // The second column is generated on its own, so it is still added when the
                    // first factory call returned null, and when both exist they share one width.
                    vm_LayerColumn = ColumnFactory.Instance.TryGenColumn("FootnoteUncalculatedMaterialCost");
                    if (vm_LayerColumn != null)
                    {
                        vm_LayerColumn.HeaderTextFormatted = "Не РЦ ⓘ";
                        vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                        vm_LayerColumn.Width = columnInfo.Width;
                        vm_LayerColumn.IsFrozen = false;
                        vm_LayerColumn.UpdateView();
                        this._columns.Add(vm_LayerColumn);
                    }
                }
                else
                {
                    IVM_LayerColumn vm_LayerColumn = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                    if (vm_LayerColumn != null)
                    {
                        vm_LayerColumn.HeaderTextFormatted = columnInfo.CaptionFormatted;
                        vm_LayerColumn.ReadOnly = !columnInfo.AllowEdit;
                        vm_LayerColumn.Width = columnInfo.Width;
                        // Only an exact true freezes the column; any other value leaves it
                        // scrollable.
                        vm_LayerColumn.IsFrozen = (columnInfo.IsFrozen == true);
                        vm_LayerColumn.UpdateView();
                        this._columns.Add(vm_LayerColumn);
                    }
                }
            }
        }

        private IVM_Layer _model;

        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
