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
