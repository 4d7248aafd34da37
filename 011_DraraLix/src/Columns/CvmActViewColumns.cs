/*
 * Builds the column set of the act grid view from the saved act and SUA column settings, but only
 * when the layer's base data is marked as monolith; otherwise the collection stays empty. Each
 * kept setting's field name is handed to ColumnFactory. Any column it returns gets the setting's
 * caption, read-only flag, width and frozen state, is refreshed with UpdateView and is appended in
 * settings order. In resource-view mode the list is cut down to the Code column alone.
 */
namespace DraraLix.Columns
{
    using System;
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
    using Logger;

    public class CvmActViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        protected IVM_Layer Model
        {
            get { return this.m_Model; }
            set { this.m_Model = value; }
        }

        public int FrozenColumnsCount => this.m_Columns.Count(c => c.IsFrozen);

        public bool IsMainView => false;

        public bool IsLetterRView => false;

        public bool IsElectroView => false;

        public bool IsAct => true;

        public bool IsBasicView => false;

        public bool IsResourceView => false;

        public bool IsSua => false;

        public bool IsActBasicView => !this.m_UseResourceView;

        public bool IsActResourceView => this.m_UseResourceView;

        public bool IsActSua => false;

        protected IColumnInfoDictionary Serializer
        {
            get
            {
                return DraraLixColumnsSerializer.LocalEstimateColumnsInfos;
            }
        }

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                return this.m_Columns;
            }
        }


        /// <summary>
        /// useResourceView defaults to false. It is copied into the read-only field before anything
        /// else because the loop below reads it to filter settings.
        /// </summary>
        public CvmActViewColumns(IVM_Layer context, bool useResourceView = false)
        {
            this.m_UseResourceView = useResourceView;
            Model = context;
            this.m_Columns = new ObservableCollection<IVM_LayerColumn>();
            if (context.VmBaseData.IsMonolith)
            {
                IVM_LayerColumn col = null;
                Func<string, bool> func = null;
                foreach (IColumnInfo columnInfo in this.Serializer.ActSuaColumns)
                {
                    // With resource view on, every setting except Code falls to the continue
                    // branch, so Code is the only column that can be built.
                    if (this.m_UseResourceView == false || string.Equals(columnInfo.FieldName, "Code"))
                    {
                        if (func == null)
                        {
                            // The lambda is created once, on first use, and returns true for every
                            // field name except Descr. For example, Name gives true and Descr
                            // gives false, so Descr is never shown.
                            func = ((string content) => string.Equals(content, "Code") || string.Equals(content, "Name") || !(content == "Descr"));
                        }
                        if (func(columnInfo.FieldName))
                        {
                            // A null result from the factory drops the setting without an error.
                            col = ColumnFactory.Instance.TryGenColumn(columnInfo.FieldName);
                            if (col != null)
                            {
                                col.HeaderTextFormatted = columnInfo.CaptionFormatted;
                                col.ReadOnly = !columnInfo.AllowEdit;
                                col.Width = columnInfo.Width;
                                // Code is frozen whatever its setting says; other columns follow
                                // their setting only outside resource view.
                                col.IsFrozen = ((this.m_UseResourceView == false && columnInfo.IsFrozen == true) || string.Equals(columnInfo.FieldName, "Code"));
                                col.UpdateView();
                                this.m_Columns.Add(col);
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
        }

        private IVM_Layer m_Model;

        private ObservableCollection<IVM_LayerColumn> m_Columns;

        private readonly bool m_UseResourceView;
    }
}
