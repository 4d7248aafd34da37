/*
 * Holds the image size settings for toolbars and context menus as six plain double properties
 * behind IThemeImageSizes. BaseImageSizes can only be created through a subclass; the three
 * presets below add no members and only set their sizes (toolbar, context menu, reference
 * toolbar: 32, 16, 24 normal; 24, 16, 20 small; 16 throughout very small).
 */
using CaltabexCommonWpf;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  internal class BaseImageSizes : CaltabexCommonWpf.BaseViewModel.SimpleVM, IThemeImageSizes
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

  internal class NormalImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public NormalImageSizes()
    {
      ToolBarImageSizeWidth = ToolBarImageSizeHeight = 32;
      ContextMenuImageSizeWidth = ContextMenuImageSizeHeight = 16;
      ToolBarReferenceImageSizeWidth = ToolBarReferenceImageSizeHeight = 24;
    }
  }

  internal class SmallImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SmallImageSizes()
    {
      ToolBarImageSizeWidth = ToolBarImageSizeHeight = 24;
      ContextMenuImageSizeWidth = ContextMenuImageSizeHeight = 16;
      ToolBarReferenceImageSizeWidth = ToolBarReferenceImageSizeHeight = 20;
    }
  }

  internal class VerySmallImageSizes : BaseImageSizes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VerySmallImageSizes()
    {
      ToolBarImageSizeWidth = ToolBarImageSizeHeight = 16;
      ContextMenuImageSizeWidth = ContextMenuImageSizeHeight = 16;
      ToolBarReferenceImageSizeWidth = ToolBarReferenceImageSizeHeight = 16;
    }
  }
}
