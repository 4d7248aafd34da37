/*
 * Extends the text cell with a sequence of arbitrary objects to choose from. The sequence is
 * stored by reference and stays null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MellaTix.DataProvider
{
  public class VmDisplayTextWithItemsSource : VmDisplayText
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VmDisplayTextWithItemsSource()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VmDisplayTextWithItemsSource(VmDisplayText text)
    {
      this.Text = text.Text;
      this.Foreground = text.Foreground;
      this.Background = text.Background;
      this.FontName = text.FontName;
      this.FontSize = text.FontSize;
      this.FontWeight = text.FontWeight;
      this.FontStyle = text.FontStyle;
      this.TextWrapping = text.TextWrapping;
      this.TextAlignment = text.TextAlignment;
      this.IsStrikeThrough = text.IsStrikeThrough;
      this.Image = text.Image;
      this.Visibility = text.Visibility;
      this.HighlightedText = text.HighlightedText;
      this.HighlightedBackground = text.HighlightedBackground;
      this.HighlightedTextIgnoreCase = text.HighlightedTextIgnoreCase;
    }

    public IEnumerable<object> ItemsSource
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }
  }
}
