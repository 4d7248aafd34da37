/*
 * The long operations a screen starts: showing one sets the wait cursor until the work has run
 * (the dispatcher's next idle moment).
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace ArosLeader.ViewModel
{
    public class VmOperations
    {
        public enum Operation
        {
            COMPOSITE_ESTIMATE_EXPORT
        }

        public static VmOperations Instance { get; } = new VmOperations();

        public void ShowLongOperation(Operation operation)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)(() => Mouse.OverrideCursor = null));
        }
    }
}
