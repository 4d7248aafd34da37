/*
 * A value converter declared for VmPrintServer-to-ImageSource bindings. Convert ignores its
 * arguments and returns null for every input. ConvertBack throws NotSupportedException, so a
 * binding that writes back from target to source fails.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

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
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			CultureInfo culture)
		{
			throw new NotSupportedException("Exception ConvertBack not supported!");
		}

		#endregion
	}
}
