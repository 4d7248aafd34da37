/*
 * Hosts a docking manager and hands a data context that supports multiple views a callback, so it
 * can send views to the application's window dispatcher. Each row of its grid takes the input
 * bindings its row view model gives (the Shift+click range mark).
 */
using System.Windows;
using System.Windows.Controls;
using ElneRa;
using MellaTix;
using ArosLeader.ServicesManager;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for LocalEstimatesControl.xaml
	/// </summary>
	public partial class LocalEstimateControl : UserControl
	{
		public LocalEstimateControl()
		{
			// Subscribing before InitializeComponent means a data context set while the markup
			// loads is also handled.
			DataContextChanged += OnDataContextChanged;
			InitializeComponent();
		}

		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			// Contexts that do not implement IMultipleViews are left untouched.
			if (dependencyPropertyChangedEventArgs.NewValue is IMultipleViews multipleView)
			{
				multipleView.WorkWithViews = m =>
				{
					// The dispatcher is read on each call rather than captured once.
					var windowsDispatcher = AppManager.WindowsDispatcher;
					windowsDispatcher.SetView(m);
				};
			}
		}

		void OnLoadingRow(object sender, DataGridRowEventArgs e)
		{
			// A row is used again for other items: it takes only the bindings of the one it shows now.
			e.Row.InputBindings.Clear();
			if (e.Row.Item is IRowInputBindings row)
				foreach (var binding in row.RowInputBindings)
					e.Row.InputBindings.Add(binding);
		}
	}
}
