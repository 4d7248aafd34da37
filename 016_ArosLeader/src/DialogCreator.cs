/*
 * Wraps any view model in a dialog window owned by the main window, using one lazily created
 * shared instance. When a normative-base picker's window closes, the base the user picked is
 * copied into IncomingResults. The settings dialog and the about box have windows of their own.
 */
using System.Windows;
using CaltabexCommonWpf;
using ArosLeader.ServicesManager;
using ArosLeader.ViewModel;

namespace ArosLeader
{
    public class DialogCreator : AbstractDialogCreator
    {
        #region Static

        static DialogCreator _instance;

        public static DialogCreator Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DialogCreator();
                }
                return _instance;
            }
        }

        #endregion

        static Window Create(object vm)
        {
            // Making the main window the owner keeps the dialog above it and lets it close and
            // minimize along with it.
            var dialog = new Dialog
            {
                DataContext = vm,
                Owner = AppManager.MainWindow
            };
            return dialog;
        }

        protected override Window ViewModelToWindow(object vm)
        {
            // Специальная обработка для некоторых VM
            switch (vm)
            {
                case Settings.VmSettingsDialog _:
                    return new Settings.SettingsDialog { DataContext = vm, Owner = AppManager.MainWindow };
                case About.VmAboutDialog _:
                    return new About.AboutWindow { DataContext = vm, Owner = AppManager.MainWindow };
                case VmNormativeBasesList vm_nb:
                    var nbDialog = Create(vm);
                    nbDialog.Closed += (s, e) => IncomingResults = vm_nb.SelectedBase;
                    return nbDialog;
            }

            // Во всех остальных случаях
            var dialog = Create(vm);
            return dialog;
        }
    }
}
