/*
 * The view model of the codificator library dialog: the library's items under a node of the code
 * tree (its children, or all its descendants for a search), shown for picking; OperatingData holds
 * the items picked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ArosLeader.ViewModel;
using CaltabexCommonWpf.BaseViewModel;

namespace ArosLeader.View.Reference
{
    public class VmCodificatorLibrary : SimpleVM
    {
        private readonly ICodeTreeItem _root;

        public VmCodificatorLibrary(ICodeTreeItem root, CodificatorLibraryMode mode, bool items)
        {
            _root = root;
        }

        public bool TechnicalViewMode { get; set; }

        public int HashCodeViewModel { get; set; }

        public Window Owner { get; set; }

        public string Title { get; set; }

        public ObservableCollection<ICodeTreeItem> Items { get; } = new ObservableCollection<ICodeTreeItem>();

        public List<ICodeTreeItem> OperatingData { get; } = new List<ICodeTreeItem>();

        public void LoadData()
        {
            Fill(_root.Children);
        }

        public void LoadFindData()
        {
            Fill(Descendants(_root));
        }

        private void Fill(IEnumerable<ICodeTreeItem> items)
        {
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);
        }

        private static IEnumerable<ICodeTreeItem> Descendants(ICodeTreeItem node)
        {
            return node.Children.SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
