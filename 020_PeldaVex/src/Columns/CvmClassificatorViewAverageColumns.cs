/*
 * Builds the single column of the averages view and keeps its visibility and width in step with a
 * settings file. Setting Model creates the column, hooks its change events, registers it in the
 * shared ColumnInfoes store if absent, copies the stored values back onto it and saves. Later
 * IsVisible or Width changes go through the handler, which updates the stored entry and saves again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CaltabexCommonWpf.BaseViewModel;
using MellaTix.Column;
using MellaTix.Columns;
using EvroNix;
using EvroNix.EstimateLocal.Columns;
using ElneRa.ResourceStatement;
using ColumnBase = PeldaVex.Column.CvmClassificatorViewAverageColumn;

namespace PeldaVex.Columns
{
    public class CvmClassificatorViewAverageColumns: SimpleVM, IVM_LayerColumns,ITreeDataGridColumnsProvider
    {
        private static readonly ColumnInfoes ColumnInfoes = new ColumnInfoes(Serializer);
        private IResourceStatementLocal _context;
        private ObservableCollection<IVM_LayerColumn> m_Columns;
        public CvmClassificatorViewAverageColumns(IResourceStatementLocal context)
        {
            Model = context;
        }

        protected IResourceStatementLocal Model
        {
            get { return _context; }
            set
            {
                _context = value;
                m_Columns = new ObservableCollection<IVM_LayerColumn>();
                m_Columns.Add(new ColumnBase(_context));
                // The handler is attached before stored values are applied, so any change notice
                // raised by the assignments below already reaches it.
                foreach (var column in m_Columns)
                    column.PropertyChanged += CvmLayerColumnOnPropertyChanged;
                // Only columns with no stored entry are added, using their current visibility and
                // width, so settings saved in an earlier run are kept.
                m_Columns.Where(x => !ColumnInfoes.Columns.ContainsKey(x.Columnsubtype)).ToList().ForEach(y => ColumnInfoes.Columns.Add(y.Columnsubtype, new ColumnInfo(y.Columnsubtype, y.IsVisible, y.Width)));
                // Stored values overwrite the column's defaults; for a column registered just
                // above, this writes back the same values.
                m_Columns.ToList().ForEach(y =>
                {
                    y.IsVisible = ColumnInfoes.Columns[y.Columnsubtype].Visible;
                    y.Width = ColumnInfoes.Columns[y.Columnsubtype].Width;
                });
                Serializer.Serialize(ColumnInfoes);
            }
        }

        public int FrozenColumnsCount { get { return 0; } }
        /// <summary>
        /// Combines the settings root, this type's namespace folder and columns_settings_{id}.dat,
        /// and asks ColumnInfoesIOAssoc for the serializer tied to that file on every read.
        /// </summary>
        private static IColumnInfoDictionary Serializer
        {
            get
            {
                return ColumnInfoesIOAssoc.GetOrCreateSerializer(
                    new FileInfo(Path.Combine(
                        Configuration.LeaderSettingsRootPath,
                        typeof(CvmClassificatorViewAverageColumns).Namespace,
                        string.Format("columns_settings_{0}.dat", ColumnInfoes.IoIdentifier()))));
            }
        }
        public IEnumerable<IVM_LayerColumn> Columns
        {
            get { return m_Columns; }
        }

        public bool IsMainView { get { return false; } }
        public bool IsLetterRView { get { return false; } }
        public bool IsElectroView { get { return false; } }
        public bool IsAct { get { return false; } }
        public bool IsBasicView { get { return false; } }
        public bool IsResourceView { get { return false; } }
        public bool IsSua { get { return true; } }
        public bool IsActBasicView { get { return false; } }
        public bool IsActResourceView { get { return false; } }
        public bool IsActSua { get { return false; } }
        private void CvmLayerColumnOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only IsVisible and Width are persisted; other property changes are ignored and cause
            // no save.
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "IsVisible":
                case "Width":
                    // The value is read by reflection through the property named in the event; if
                    // the column has no such property, the entry stays unchanged but Serialize
                    // still runs.
                    var propertyInfo = sender.GetType().GetProperty(propertyChangedEventArgs.PropertyName);
                    if (propertyInfo != null)
                        ColumnInfoes.Columns[((IVM_LayerColumn)(sender)).Columnsubtype].SetType(propertyInfo.PropertyType, propertyInfo.GetValue(sender),
                                                                   ((Column.CvmClassificatorViewAverageColumn)sender).RegistryFieldName);
                    Serializer.Serialize(ColumnInfoes);
                    return;
            }
        }
    }
}
