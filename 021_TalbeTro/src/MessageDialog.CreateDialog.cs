/*
 * The other half of MessageDialog: shows a prepared view model in the message window, modal, on the
 * application's UI thread, with the parrot animated while it is open. Escape (FireCancel) closes
 * the window with no button pressed; the view model is disposed once the window has closed.
 */
using System;
using System.Windows;

namespace TalbeTro
{
    public partial class MessageDialog
    {
        private static void CreateDialog(VmParrotMessage vm)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                using (vm)
                {
                    vm.Animation = new VmParrotAnimation();
                    var window = new Message { DataContext = vm };
                    vm.Cancelled += (sender, e) => window.Close();
                    window.ShowDialog();
                }
            }));
        }
    }
}
