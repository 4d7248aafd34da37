/*
 * Sets up the amber family of docking themes: an abstract VectorTheme base and six subclasses that
 * differ only in BrushesResourcePath. Calling SetMahAppsMetroTheme sets a tinted glow, then the
 * two amber accent colours, then the plain menu background images that BlueTheme also uses. It
 * then hands the instance to SetResources and finally calls SetImageSizes. Nothing here is sealed,
 * so a subclass may override either member.
 */
using System.Windows.Media;

using CaltabexCommonWpf;
using System.Windows;

using System.Runtime.CompilerServices;


namespace VelreZo.Themes
{
  #region base class
  internal abstract class AmberTheme : VectorTheme
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected AmberTheme()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetMahAppsMetroTheme()
    {
      // Unlike the blue and olive families, the glow is a fixed RGB colour rather than
      // Colors.White.
      base.SetMahAppsMetroThemeGlow(Color.FromRgb(0xFF, 0xCB, 0x99));

      // Amber
      base.SetMahAppsMetroThemeAccentColors(Color.FromRgb(0xfd, 0xb8, 0x5a),
                                            Color.FromRgb(0xe3, 0xb7, 0x7c));

      // These are the same non-Colorise assets that BlueTheme and PinkTheme use.
      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStart.png";
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStop.png";

      // Called only after glow, accents and both menu paths are set, so the instance it receives
      // is complete.
      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// Inherited unchanged by every amber subclass: the key the theme manager makes it from.
    /// </summary>
    public override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return "Amber"; }
    }
  }
  #endregion

  #region Amber/Blue
  /// <summary>
  /// Changes only the brush resource path; all colour and image settings come from AmberTheme.
  /// </summary>
  internal class AmberBlueTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmberBlueTheme()
    {
    }
  }
  #endregion

  #region Amber/Blue Colorise
  internal class AmberBlueColoriseTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmberBlueColoriseTheme()
    {
    }
  }
  #endregion

  #region Amber/Pink
  internal class AmberPinkTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmberPinkTheme()
    {
    }
  }
  #endregion

  #region Amber/Amber
  internal class AmberAmberTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmberAmberTheme()
    {
    }
  }
  #endregion

  #region Amber/Olive
  internal class AmberOliveTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmberOliveTheme()
    {
    }
  }
  #endregion

  #region Amber/Gray
  internal class AmberGrayTheme : AmberTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    /// <summary>
    /// This fully qualified attribute is the same MethodImpl NoInlining used elsewhere through the
    /// using directive, with no different effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public AmberGrayTheme()
    {
    }
  }
  #endregion
}
