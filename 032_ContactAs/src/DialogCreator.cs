/*
 * Builds and shows the contact request dialog. ShowDialog wraps the options in a new view model
 * and maps it to a window through the overridden ViewModelToWindow. It then sets the window's
 * owner to the host's main service window and blocks in a modal ShowDialog. Create is the only
 * mapping and accepts just VmContactAsRequest.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using ArosCommon;
using ContactAs.Properties;
using CaltabexCommonWpf;
using SettingsInterfaces;

namespace ContactAs
{
    public class DialogCreator : AbstractDialogCreator
    {
        private static DialogCreator _instance = null;
        public static DialogCreator Instance
        {
            // Synchronized locks the getter, so concurrent first calls still get one shared
            // instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (_instance == null)
                {
                    _instance = new DialogCreator();
                }
                return _instance;
            }
        }

        private static Window Create(object vm)
        {
            if (vm is VmContactAsRequest)
            {
                var window = new ContactAsRequestWindow();
                window.Title = ((VmContactAsRequest)vm).Title;
                window.DataContext = vm;
                return window;
            }
            
            // Any other view model type fails here. A null vm skips the type test and throws
            // NullReferenceException on GetType instead.
            throw new NotSupportedException("Viewmodel " + vm.GetType() + " is not supported!");
        }

        protected override Window ViewModelToWindow(object vm)
        {
            return Create(vm);
        }

        public void ShowDialog(IContactAsOptionContainer options, IWaitDialog waitDialog = null)
        {
            var viewModel = new VmContactAsRequest(options, TalbeTrosManager.GetSingleton());
            var wnd = ViewModelToWindow(viewModel);
            // A null lookup result leaves the window without an owner. A result that is not a
            // Window throws InvalidCastException.
            wnd.Owner = (Window)TalbeTrosManager.GetSingleton().FindWindow(Resources.ContactAsMainServiceName);
            wnd.ShowDialog();
        }
    }
}
