/*
 * Supplies the column set for the tree grid of estimate groups. CvmCaltabexWSPathColumns is a
 * SimpleVM view model that acts both as a layer-column source and as a tree-grid column provider,
 * and it keeps its columns in an ObservableCollection. Its view and act flags are fixed values.
 * DataGridHeaderFoBasicView is a tree-grid header that adds nothing beyond its base type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using CaltabexCommonWpf.BaseViewModel;
using MellaTix.Column;
using MellaTix.Columns;
using EvroNix.EstimateLocal.Columns;
using TreeDataGridCommon.Header;

namespace FenraZo.DataGridControl
{
    internal class CvmCaltabexWSPathColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        /// <summary>
        /// ObservableCollection raises change notifications on add, remove and replace, which WPF
        /// bindings use to refresh what they display.
        /// </summary>
        private ObservableCollection<IVM_LayerColumn> m_Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CvmCaltabexWSPathColumns()
        {
        }

        /// <summary>
        /// Zero means that no columns stay fixed while the grid scrolls horizontally.
        /// </summary>
        public int FrozenColumnsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => 0;
        }

        private IColumnInfoDictionary Serializer
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }

        /// <summary>
        /// This flag and each flag below return true unconditionally, so no view or act mode is
        /// ruled out.
        /// </summary>
        public bool IsMainView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsLetterRView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsElectroView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsAct
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsBasicView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsResourceView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsSua
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsActBasicView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsActResourceView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public bool IsActSua
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => true;
        }

        public IEnumerable<IVM_LayerColumn> Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }
    }
}

namespace FenraZo.DataGridControl.View
{
    public class DataGridHeaderFoBasicView : BaseTreeDataGridHeader
    {
        /// <summary>
        /// WPF creates controls declared in XAML through a public parameterless constructor, so
        /// this constructor must stay public.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataGridHeaderFoBasicView()
        {
        }
    }
}
