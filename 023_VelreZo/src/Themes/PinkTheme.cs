/*
 * Sets up the pink family of docking themes: an abstract VectorTheme base and six subclasses.
 * SetMahAppsMetroTheme sets a tinted glow, two pink accent colours and the plain menu background
 * images, then passes the instance to SetResources and finally calls SetImageSizes. Unlike the
 * other family bases, PinkTheme also overrides BrushesResourcePath itself. Each subclass overrides
 * it again, so the base version is never the one used by these six types.
 */
using System.Windows.Media;

using CaltabexCommonWpf;
using System.Windows;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  #region base class
  internal abstract class PinkTheme : VectorTheme
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected PinkTheme()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetMahAppsMetroTheme()
    {
      // A fixed RGB glow, like the amber and gray families, rather than Colors.White.
      base.SetMahAppsMetroThemeGlow(Color.FromRgb(0xE2, 0xC0, 0xC0));

      base.SetMahAppsMetroThemeAccentColors(Color.FromRgb(0xae, 0x4a, 0x4a),
                                            Color.FromRgb(0xd2, 0xa0, 0xa0));

      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStart.png";
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStop.png";

      // Runs after glow, accents and menu paths are set, so the instance passed in already carries
      // the pink settings.
      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// Because the base supplies this override, a new pink subclass would compile without one. The
    /// six subclasses below all replace it with their own getter.
    /// </summary>
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return null; }
    }

    /// <summary>
    /// Shared by all pink subclasses; the theme manager's key.
    /// </summary>
    public override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return "Pink"; }
    }
  }
  #endregion

  #region Pink/Blue
  /// <summary>
  /// Overrides the base's BrushesResourcePath; everything else is inherited from PinkTheme.
  /// </summary>
  internal class PinkBlueTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkBlueTheme()
    {
    }
  }
  #endregion

  #region Pink/Blue Colorise
  internal class PinkBlueColoriseTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkBlueColoriseTheme()
    {
    }
  }
  #endregion

  #region Pink/Pink
  internal class PinkPinkTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkPinkTheme()
    {
    }
  }
  #endregion

  #region Pink/Gray
  internal class PinkGrayTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkGrayTheme()
    {
    }
  }
  #endregion

  #region Pink/Olive
  internal class PinkOliveTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkOliveTheme()
    {
    }
  }
  #endregion

  #region Pink/Amber
  internal class PinkAmberTheme : PinkTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PinkAmberTheme()
    {
    }
  }
  #endregion
}
