/*
 * A table cell control that exposes a border thickness and a border brush for its style to draw.
 * The static constructor registers both properties and makes the type its own default style key,
 * so a theme style keyed by this type supplies the template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelraTro
{
	/// <summary>
	/// Класс для создания контрола-ячейки таблицы 
	/// с рамкой изменяемой толщины и цвета
	/// </summary>
	public class GridCellControl : UserControl
	{
		public static readonly DependencyProperty ShadowBorderThicknessProperty;
		public static readonly DependencyProperty ShadowBorderBrushProperty;

		static GridCellControl()
		{
			// A thickness of 0 on every side means the cell draws no border until one is set.
			ShadowBorderThicknessProperty
				= DependencyProperty.Register("ShadowBorderThickness", typeof(Thickness), typeof(GridCellControl), new PropertyMetadata(new Thickness(0)));
			
			// With an empty metadata the brush defaults to null. Plain PropertyMetadata carries no
			// layout flags, so changing either value does not by itself invalidate measure or
			// arrange.
			ShadowBorderBrushProperty
				= DependencyProperty.Register("ShadowBorderBrush", typeof(Brush), typeof(GridCellControl), new PropertyMetadata());

			DefaultStyleKeyProperty.OverrideMetadata(typeof(GridCellControl), new FrameworkPropertyMetadata(typeof(GridCellControl)));
		}

		public Brush ShadowBorderBrush {
			get {
				return (Brush)GetValue(ShadowBorderBrushProperty);
			}
			set {
				SetValue(ShadowBorderBrushProperty, value);
			}
		}

		public Thickness ShadowBorderThickness {
			get {
				return (Thickness)GetValue(ShadowBorderThicknessProperty);
			}
			set {
				SetValue(ShadowBorderThicknessProperty, value);
			}
		}
	}
}
