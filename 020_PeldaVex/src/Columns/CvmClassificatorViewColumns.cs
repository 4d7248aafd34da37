/*
 * Supplies the column list for the classification view and mirrors each column's visibility and
 * width to a settings file. Setting Model rebuilds the collection, subscribes to its columns, adds
 * missing entries to the shared ColumnInfoes store, applies stored values and saves. The handler
 * then saves again on each IsVisible or Width change. There is one column per resource statement
 * column key (KnownColumnsGuids.ResourceStatement).
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using CaltabexCommonWpf.BaseViewModel;
using MellaTix.Column;
using MellaTix.Columns;
using EvroNix;
using EvroNix.EstimateLocal.Columns;
using ElneRa.ResourceStatement;
using ColumnBase = PeldaVex.Column.CvmClassificatorViewColumn;
using System.Collections;
using MellaTix.Tools;
using System.Linq;
using System.Reflection;
using System;


namespace PeldaVex.Columns
{
    public class CvmClassificatorViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        private static readonly ColumnInfoes ColumnInfoes = new ColumnInfoes(Serializer);
        private IResourceStatementLocal _context;
        private ObservableCollection<IVM_LayerColumn> m_Columns;
        public CvmClassificatorViewColumns(IResourceStatementLocal context)
        {
            Model = context;
        }

        protected IResourceStatementLocal Model
        {
            get { return _context; }
            set
            {
                _context = value;
                m_Columns = new ObservableCollection<IVM_LayerColumn>(
                    typeof(KnownColumnsGuids.ResourceStatement).GetProperties(BindingFlags.Public | BindingFlags.Static)
                        .Select(key => new ColumnBase(key.Name, (Guid)key.GetValue(null))));
                foreach (var column in m_Columns)
                    column.PropertyChanged += CvmLayerColumnOnPropertyChanged;
                // ToList runs the filter over every column before any Add, so each Columnsubtype
                // must be unique; two columns sharing one would both reach Add with the same key.
                m_Columns.Where(x => !ColumnInfoes.Columns.ContainsKey(x.Columnsubtype)).ToList().ForEach(y => ColumnInfoes.Columns.Add(y.Columnsubtype, new ColumnInfo(y.Columnsubtype, y.IsVisible, y.Width, false)));
                m_Columns.ToList().ForEach(y =>
                {
                    y.IsVisible = ColumnInfoes.Columns[y.Columnsubtype].Visible;
                    y.Width = ColumnInfoes.Columns[y.Columnsubtype].Width;
                });
                // Serialize is called on every Model assignment, even when no entry was added or
                // changed.
                Serializer.Serialize(ColumnInfoes);
            }
        }

        /// <summary>
        /// Zero frozen columns, so none stay pinned while the grid scrolls horizontally.
        /// </summary>
        public int FrozenColumnsCount { get { return 0; } }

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

        /// <summary>
        /// Both column providers live in the PeldaVex.Columns namespace, so they resolve to the same
        /// folder and, for an equal IoIdentifier, the same file.
        /// </summary>
        private static IColumnInfoDictionary Serializer
        {
            get
            {
                return ColumnInfoesIOAssoc.GetOrCreateSerializer(
                    new FileInfo(Path.Combine(
                        Configuration.LeaderSettingsRootPath,
                        typeof(CvmClassificatorViewColumns).Namespace,
                        string.Format("columns_settings_{0}.dat", ColumnInfoes.IoIdentifier()))));
            }
        }
        /// <summary>
        /// Exposes the live collection, so callers see the columns created by the last Model
        /// assignment.
        /// </summary>
        public IEnumerable<IVM_LayerColumn> Columns
        {
            get { return m_Columns; }
        }

        private void CvmLayerColumnOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "IsVisible":
                case "Width":
                    // The property named in the event is read by reflection. Its value and the
                    // column's RegistryFieldName go into the entry keyed by Columnsubtype. The
                    // cast to CvmClassificatorViewColumn holds because only such columns are
                    // subscribed.
                    var propertyInfo = sender.GetType().GetProperty(propertyChangedEventArgs.PropertyName);
                    if (propertyInfo != null)
                        ColumnInfoes.Columns[((IVM_LayerColumn)(sender)).Columnsubtype].SetType(propertyInfo.PropertyType, propertyInfo.GetValue(sender),
                                                                   ((ColumnBase)(sender)).RegistryFieldName);
                    Serializer.Serialize(ColumnInfoes);
                    return;
            }
        }
    }
}
