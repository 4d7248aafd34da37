/*
 * Logo window that hands itself to WpfHelpers.SetFocusToControl each time it is deactivated, but
 * only while its RestructImage panel is visible.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using CaltabexCommonWpf;

namespace ArosLeader.Logo
{
    /// <summary>
    ///     Логика взаимодействия для ArosLogoWindow.xaml
    /// </summary>
    public partial class ArosLogoWindow : Window
    {
        /// <summary>
        ///     Конструктор
        /// </summary>
        public ArosLogoWindow()
        {
            InitializeComponent();

            Deactivated += ArosLogoWindow_OnDeactivated;
        }

        private void ArosLogoWindow_OnDeactivated(object sender, EventArgs e)
        {
            // Once RestructImage is hidden, deactivation is ignored and the window lets other
            // windows keep the focus.
            if (RestructImage.IsVisible) WpfHelpers.SetFocusToControl(this);
        }
    }
}
