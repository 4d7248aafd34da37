/*
 * The view an object estimate screen sits in: the program's main window, the estimate's header view
 * (UserControlObjectEstimate), whether the estimate tree beside it is shown, the estimate's name and
 * id; selecting it brings the screen forward. No print template is chosen for it (id 0).
 */
using System.Windows;
using ArosLeader.View;

namespace ArosLeader.ViewModel
{
    public class ObjectEstimateParentView : VmArosSmetaTreeItem
    {
        private readonly VmArosObjectEstimate _screen;
        private readonly ObjectEstimateGrid _grid;

        public ObjectEstimateParentView(VmArosObjectEstimate screen, ObjectEstimateGrid grid)
        {
            _screen = screen;
            _grid = grid;
        }

        public Window ArosWindow => Application.Current?.MainWindow;

        public object ArosView { get; } = new UserControlObjectEstimate();

        public Visibility TreeViewVisible { get; set; }

        public string LocalFormula => _grid.EstimateName;

        public string FullCode => _grid.Id.ToString();

        public int ServerTemplateGenerator => 0;

        public void SelectView()
        {
            _screen.IsSelected = true;
        }
    }
}
