/*
 * A value converter declared for VmPrintServer-to-ImageSource bindings. Convert returns the icon of
 * the print server from this assembly's Images folder, and null for anything else. ConvertBack
 * throws NotSupportedException, so a binding that writes back from target to source fails.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VelraTro
{
	/// <summary>
	///     Конвертер превращающий сервер печати в иконку
	/// </summary>
	[ValueConversion(typeof(VmPrintServer), typeof(ImageSource))]
	public class VmPrintServerToImageSourceConverter : IValueConverter
	{
		#region IValueConverter members

		/// <summary>
		///     Иконка для сервера печати
		/// </summary>
		/// <param name="value"> Сервер печати </param>
		/// <param name="targetType"> don't  use </param>
		/// <param name="parameter"> don't use </param>
		/// <param name="culture"> don't use </param>
		/// <returns> Иконка для сервера печати </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is VmPrintServer))
				return null;
			return new BitmapImage(new Uri("pack://application:,,,/VelraTro;component/Images/PrintServer" + value + ".png"));
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			CultureInfo culture)
		{
			throw new NotSupportedException("Exception ConvertBack not supported!");
		}

		#endregion
	}
}
