/*
 * Sets up the gray family of docking themes: an abstract VectorTheme base and six subclasses that
 * differ only in BrushesResourcePath. SetMahAppsMetroTheme sets a light gray glow, the Gray
 * variants of the menu background images and two gray accent colours. It then passes the instance
 * to SetResources and finally calls SetImageSizes. This is the only family here whose base gives a
 * non-null Name, which every subclass shares.
 */
using System.Windows.Media;

using CaltabexCommonWpf;
using System.Windows;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  #region base class
  internal abstract class GrayTheme : VectorTheme
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected GrayTheme()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetMahAppsMetroTheme()
    {
      // A fixed light gray RGB glow, not Colors.White as in the blue and olive families.
      base.SetMahAppsMetroThemeGlow(Color.FromRgb(0xe3, 0xe3, 0xe3));                                            

      // Colorise Background
      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStartGray.png";
      // Here the menu paths are set before the accent colours, the reverse of the blue, amber and
      // pink families; both still come before SetResources.
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStopGray.png";

      // colors are basically the same as for white, only the background varines
      base.SetMahAppsMetroThemeAccentColors(Color.FromRgb(0x88, 0x88, 0x88),
                                            Color.FromRgb(0xd5, 0xd7, 0xda));

      // Runs after glow, menu paths and accents are all in place.
      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// Returns the constant "Gray" for all six subclasses, since none of them overrides it.
    /// </summary>
    public override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get 
      { 
        return "Gray"; 
      }
    }
  }
  #endregion

  #region Gray/Blue
  /// <summary>
  /// Changes only the brush resource path; glow, accents, images and the "Gray" name are inherited.
  /// </summary>
  internal class GrayBlueTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GrayBlueTheme()
    {
    }
  }
  #endregion
    
  #region Gray/Blue Colorise
  internal class GrayBlueColoriseTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GrayBlueColoriseTheme()
    {
    }
  }
  #endregion

  #region Gray/Pink
  internal class GrayPinkTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GrayPinkTheme()
    {
    }
  }
  #endregion

  #region Gray/Gray
  internal class GrayGrayTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    /// <summary>
    /// Fully qualified form of the same NoInlining attribute; it behaves the same as the short
    /// form.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public GrayGrayTheme()
    {
    }
  }
  #endregion

  #region Gray/Olive
  internal class GrayOliveTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GrayOliveTheme()
    {
    }
  }
  #endregion

  #region Gray/Amber
  internal class GrayAmberTheme : GrayTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GrayAmberTheme()
    {
    }
  }
  #endregion
}
