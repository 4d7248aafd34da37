/*
 * Holds the display settings for one table cell as plain auto-properties: the text, its font,
 * colours, wrapping, alignment, strike-through, image, visibility, and a set of terms to highlight
 * with their own background and case rule. Nothing here computes or checks a value, so each
 * property keeps whatever the caller last assigned. ToString returns Text, so the object shows as
 * its text wherever it is formatted as a string.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace MellaTix.DataProvider
{
  /// <summary>
  /// Implements IVmDisplayFormat with stored values only, so null brushes, null text or odd sizes
  /// pass through unchanged to whoever reads them.
  /// </summary>
  public class VmDisplayText : IVmDisplayFormat
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VmDisplayText()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VmDisplayText(string value)
    {
      this.Text = value;
    }

    public string Text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public Brush Foreground
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public Brush Background
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public string FontName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// Holds 0 until assigned, and no positive size is enforced here.
    /// </summary>
    public double FontSize
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public FontWeight FontWeight
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public FontStyle FontStyle
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public TextWrapping TextWrapping
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public TextAlignment TextAlignment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public bool IsStrikeThrough
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public ImageSource Image
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// When never set, this is Visibility.Visible, the enum's zero value, so a new cell starts out
    /// shown.
    /// </summary>
    public Visibility Visibility
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// Stores the caller's sequence by reference rather than copying it. It may be null or empty,
    /// and duplicate terms are kept as given. HighlightedBackground and HighlightedTextIgnoreCase
    /// are the settings that go with it.
    /// </summary>
    public IEnumerable<string> HighlightedText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public Brush HighlightedBackground
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// Holds false until assigned.
    /// </summary>
    public bool HighlightedTextIgnoreCase
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      // Returns null when Text was never set, so string formatting of the cell yields null rather
      // than an empty string.
      return this.Text;
    }
  }
}
