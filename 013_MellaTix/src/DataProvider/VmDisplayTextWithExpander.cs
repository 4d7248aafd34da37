/*
 * Extends the text cell with expand-all settings: the visibility of the control, the command to
 * run, its icon, and a numeric tree level. All are held as plain settable values.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace MellaTix.DataProvider
{
  public class VmDisplayTextWithExpander : VmDisplayText
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VmDisplayTextWithExpander(string name) : base(name)
    {
    }

    public Visibility ExpandAllVisibility
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// Stays null until assigned, and this class never creates or invokes the command itself.
    /// </summary>
    public ICommand ExpandAllCommand
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    /// <summary>
    /// Stored as a double, so fractional levels are accepted, and nothing here bounds it.
    /// </summary>
    public double Level
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

    public ImageSource ExpandAllImageSource
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
      [MethodImpl(MethodImplOptions.NoInlining)]
      set;
    }

  }
}
