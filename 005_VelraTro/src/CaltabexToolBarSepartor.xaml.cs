/*
 * A Border used as a toolbar separator. The static constructor points style lookup at this type,
 * and the constructor loads the empty markup, so the separator's look comes only from a theme
 * style.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTro
{
	/// <summary>
	/// Логика взаимодействия для CaltabexToolBarSepartor.xaml
	/// </summary>
	public partial class CaltabexToolBarSepartor : Border
	{
		static CaltabexToolBarSepartor()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CaltabexToolBarSepartor), new FrameworkPropertyMetadata(typeof(CaltabexToolBarSepartor)));
		}

		public CaltabexToolBarSepartor()
		{
			InitializeComponent();
		}
	}
}
