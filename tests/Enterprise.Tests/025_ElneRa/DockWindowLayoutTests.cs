// 025: a dock window over its document in the dock host's layout: closing the tab asks the window,
// float and dock back, a new tab group beside its pane (split), and the rules that refuse them.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using BelsaTia.ViewModel;
using ElneRa;
using ElneRa.Interfaces;
using Xceed.Wpf.AvalonDock.Layout;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    public class DockWindowLayoutTests
    {
        /// <summary>
        /// Only CanFloat and CanSplit affect behaviour. Every other member returns null, false or
        /// an empty sequence, or does nothing.
        /// </summary>
        class Root : IVmDockRootWindow
        {
            /// <summary>
            /// One flag drives both split directions, so they cannot be tested apart.
            /// </summary>
            public bool CanFloat = true, CanSplit = true;
            public bool CanUserSplitHorizontal => CanSplit;
            public bool CanUserSplitVertical => CanSplit;
            public bool CanUserFloatCommand => CanFloat;
            public IVmDockRootWindow Parent => null;
            public ICaltabexDragable DragBuffer => null;
            public void AddDocument(IVmDockWindow dockWindow, bool isSelected = true) { }
            public IEnumerable<IVmDockWindow> Documents => new IVmDockWindow[0];
            public DockManagerViewModel DockManagerViewModel => null;
            public IVmDockWindowCreator DockWindowCreator => null;
            public bool PriceReferenceSelectedAndUserCanOpen => false;
            public bool MachineReferenceSelectedAndUserCanOpen => false;
            public bool MaterialReferenceSelectedAndUserCanOpen => false;
            public IEnumerable<T> GetDocuments<T>() => new T[0];
            public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter) => new T[0];
            public ILastOpenedEstimatesInfo LastOpenedEstimates => null;
            public void OpenEstimate(Guid id, Guid? folderId, bool isReadOnly, bool isTurbo, Guid? idAct, ArosCommon.IWaitDialog dialog) { }
            public IVmLocalEstimate FindByEstimateId(Guid id) => null;
            public IVM_Layer CreateLayer(IEstimateLocal estimate) => null;
        }

        /// <summary>
        /// With Veto set, BeforeUserCloseTab returns false.
        /// </summary>
        class Tab : DockWindowViewModel
        {
            public bool Veto;
            public Tab(IVmDockRootWindow root) : base(root) { }
            protected override bool BeforeUserCloseTab() => !Veto;
        }

        /// <summary>
        /// Each tab's LayoutDocument holds the tab itself as Content and is added to the given
        /// layout root.
        /// </summary>
        static Tab[] Open(LayoutRoot layout, Root root, int count)
        {
            return Enumerable.Range(0, count).Select(i =>
            {
                var tab = new Tab(root);
                tab.LayoutElement = new LayoutDocument { Content = tab };
                layout.Add(tab.LayoutElement);
                return tab;
            }).ToArray();
        }

        [Fact]
        public void ClosingTheTabClosesTheWindowUnlessItVetoes()
        {
            var layout = new LayoutRoot();
            var tabs = Open(layout, new Root(), 2);
            tabs[1].Veto = true;

            // The tabs are closed through their layout elements, as a tab close in the dock host
            // would do.
            tabs[0].LayoutElement.Close();
            tabs[1].LayoutElement.Close();

            Assert.True(tabs[0].IsClosed);
            Assert.False(tabs[1].IsClosed);
            // The vetoed tab stays open, and its element stays in the layout.
            Assert.NotNull(tabs[1].LayoutElement.Parent);
        }

        [Fact]
        public void FloatsAndDocksBack()
        {
            var layout = new LayoutRoot();
            var tab = Open(layout, new Root(), 1)[0];
            // A docked tab cannot be docked again.
            Assert.False(tab.DockAsDocumentCommand.CanExecute(null));

            tab.FloatCommand.Execute(null);

            Assert.True(tab.LayoutElement.IsFloating);
            Assert.Single(layout.FloatingWindows);
            // While the tab floats there is one floating window, and Float is disabled.
            Assert.False(tab.FloatCommand.CanExecute(null));

            tab.DockAsDocumentCommand.Execute(null);

            Assert.False(tab.LayoutElement.IsFloating);
            Assert.Empty(layout.FloatingWindows);
            // Docking back places the element in the layout's first document pane and removes the
            // floating window.
            Assert.Same(layout.FirstDocumentPane, tab.LayoutElement.Parent);
        }

        [Fact]
        public void SplitPutsTheTabInANewPaneBesideItsOwn()
        {
            var layout = new LayoutRoot();
            // All three tabs start in the same pane.
            var tabs = Open(layout, new Root(), 3);

            tabs[2].SplitVerticalCommand.Execute(null);
            tabs[1].SplitHorizontalCommand.Execute(null);

            // Splitting tab 2 vertically and then tab 1 horizontally gives one horizontal group
            // whose first child is a vertical group.
            var outer = Assert.IsType<LayoutDocumentPaneGroup>(Assert.Single(layout.Children));
            Assert.Equal(LayoutOrientation.Horizontal, outer.Orientation);
            var inner = Assert.IsType<LayoutDocumentPaneGroup>(outer.Children[0]);
            Assert.Equal(LayoutOrientation.Vertical, inner.Orientation);
            Assert.Equal(3, layout.Descendents().OfType<LayoutDocumentPane>().Count());
            Assert.All(tabs, tab => Assert.Single(((LayoutDocumentPane)tab.LayoutElement.Parent).Children));
            // Each tab ends in its own pane, three panes in all, and tab 2 keeps its selection.
            Assert.True(tabs[2].LayoutElement.IsSelected);
        }

        [Fact]
        public void NothingFloatsOrSplitsWhereTheRootOrThePaneForbids()
        {
            var layout = new LayoutRoot();
            var root = new Root { CanFloat = false, CanSplit = false };
            var tabs = Open(layout, root, 2);

            // With both flags false on the root, none of the three commands can run.
            Assert.False(tabs[0].FloatCommand.CanExecute(null));
            Assert.False(tabs[0].SplitVerticalCommand.CanExecute(null));
            Assert.False(tabs[0].SplitHorizontalCommand.CanExecute(null));

            root.CanSplit = true;
            // Closing the view model marks the tab closed. Closing its element then leaves tabs[0]
            // alone in its pane.
            tabs[1].Close();
            Assert.True(tabs[1].IsClosed);
            tabs[1].LayoutElement.Close();
            // Although the root now allows splitting, a tab that is alone in its pane cannot be
            // split.
            Assert.False(tabs[0].SplitVerticalCommand.CanExecute(null));
        }
    }
}
