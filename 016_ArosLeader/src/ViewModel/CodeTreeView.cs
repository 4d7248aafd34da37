/*
 * A reference screen's code tree: the control that shows it; closing lets the control go.
 */
namespace ArosLeader.ViewModel
{
    public class CodeTreeView
    {
        public ICodeTreeControl Control { get; set; }

        public void Close()
        {
            Control = null;
        }
    }
}
