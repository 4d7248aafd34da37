/*
 * A multi-value converter that builds tooltip text. It expects values[0] as the tooltip and
 * values[1] as text that may end in a parenthesised shortcut, and it turns null entries into empty
 * strings. An empty tooltip returns the text without the shortcut; otherwise the shortcut is
 * appended to the tooltip.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VelraTro
{
	
	class ToolTipWithGestureTextConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string tooltipText = (values[0] ?? string.Empty).ToString();
			string text = (values[1] ?? string.Empty).ToString();
			if (tooltipText == string.Empty)
				return ClearToolTipText(text);
			else
				return GetTootipText(tooltipText, text);
		}

		private string GetTootipText(string toolipText, string text)
		{
			if (toolipText == string.Empty)
				return toolipText;
			// Находим в тексте, в скобках (сочетание клавиш), например: Вырезать (Ctrl+X)
			int start = text.IndexOf("(");
			int end = text.LastIndexOf(")");
			if (start == -1 || end < start)
				return toolipText;
			// For "Cut (Ctrl+X)", start is 4 and end is 11, so the length is 8 and the part taken
			// is "(Ctrl+X)".
			string gestureText = text.Substring(start, end - start + 1);
			if (gestureText == string.Empty)
				return string.Empty;
			// Text with no bracketed shortcut leaves the tooltip as it is.
			return $"{toolipText} {gestureText}";
		}

		private string ClearToolTipText(string text)
		{
			int start = text.IndexOf("(");
			if (start == -1)
				return text;
			else
			{
				int end = text.LastIndexOf(")");
				if (end < start)
					return text;
				string gestureText = text.Substring(start, end - start + 1);
				// For "Cut (Ctrl+X)" the bracketed part becomes a space and the trailing space is
				// trimmed, giving "Cut".
				return text.Replace(gestureText, " ").TrimEnd();
			}
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}
	}
}
