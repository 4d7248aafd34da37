/*
 * Code-behind for the update notice window that only loads the XAML, while its hyperlinks bind to
 * commands on the DataContext.
 */
using System.Windows;
using ArosCommon;
using MahApps.Metro.Controls;
using CaltabexCommonWpf;
using System.Windows.Controls;

namespace ProgramUpdate
{
    /// <summary>
    /// Interaction logic for ProgramUpdateNotifyWindow.xaml
    /// </summary>
    public partial class ProgramUpdateNotifyWindow : MetroWindow
    {
        public ProgramUpdateNotifyWindow()
        {
            InitializeComponent();
        }
    }
}
