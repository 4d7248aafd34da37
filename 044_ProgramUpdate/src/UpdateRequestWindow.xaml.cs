/*
 * Code-behind for the update request form that loads the XAML and puts keyboard focus on the first
 * field after rendering. It closes with a true DialogResult once its view model's OK has succeeded.
 */
using System;
using System.Windows;
using ArosCommon;
using MahApps.Metro.Controls;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace ProgramUpdate
{
    /// <summary>
    /// Interaction logic for UpdateRequestWindow.xaml
    /// </summary>
    public partial class UpdateRequestWindow : MetroWindow
    {
        public UpdateRequestWindow()
        {
            InitializeComponent();
            VmOkCancel.CloseOnOk(this);
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            FocusFirstField();
        }

        private void FocusFirstField()
        {
            // Focus goes to the first focusable control in tab order, and waiting for the first
            // render ensures those controls exist.
            MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }
    }
}
