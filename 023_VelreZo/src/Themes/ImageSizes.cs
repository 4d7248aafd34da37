/*
 * Holds the image size settings for toolbars and context menus as six plain double properties
 * behind IThemeImageSizes. BaseImageSizes can only be created through a subclass, and the three
 * presets below add no members and set no values. Every size therefore starts at 0.0 until some
 * caller assigns it through the setters.
 */
using CaltabexCommonWpf;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  internal class BaseImageSizes : BaseViewModel.SimpleVM, IThemeImageSizes
  {
    /// <summary>
    /// Backing fields for the six properties; each keeps the default 0.0 until its setter is
    /// called.
    /// </summary>
    private double _toolBarImageSizeWidth;
    private double _toolBarImageSizeHeight;
    private double _contextMenuImageSizeWidth;
    private double _contextMenuImageSizeHeight;
    private double _toolBarReferenceImageSizeWidth;
    private double _toolBarReferenceImageSizeHeight;

    /// <summary>
    /// Protected, so only the preset subclasses can be instantiated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BaseImageSizes()
    {
    }

    #region ContextMenus
    /// <summary>
    /// The getter and setter only read and write the backing field. The value is not checked, so
    /// zero or negative widths are stored as given.
    /// </summary>
    public double ToolBarImageSizeWidth
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _toolBarImageSizeWidth;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _toolBarImageSizeWidth = value;
      }
    }

    public double ToolBarImageSizeHeight
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _toolBarImageSizeHeight;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _toolBarImageSizeHeight = value;
      }
    }

    public double ContextMenuImageSizeWidth
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _contextMenuImageSizeWidth;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _contextMenuImageSizeWidth = value;
      }
    }

    public double ContextMenuImageSizeHeight
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _contextMenuImageSizeHeight;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _contextMenuImageSizeHeight = value;
      }
    }

    public double ToolBarReferenceImageSizeWidth
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _toolBarReferenceImageSizeWidth;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _toolBarReferenceImageSizeWidth = value;
      }
    }

    public double ToolBarReferenceImageSizeHeight
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _toolBarReferenceImageSizeHeight;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _toolBarReferenceImageSizeHeight = value;
      }
    }
    #endregion
  }

  /// <summary>
  /// Neither this preset nor the two below has a constructor body, so they start with the same
  /// all-zero sizes as the base.
  /// </summary>
  internal class NormalImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public NormalImageSizes()
    {
    }
  }

  internal class SmallImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SmallImageSizes()
    {
    }
  }

  internal class VerySmallImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VerySmallImageSizes()
    {
    }
  }
}
