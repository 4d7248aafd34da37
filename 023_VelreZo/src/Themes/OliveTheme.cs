/*
 * Sets up the olive family of docking themes: an abstract VectorTheme base and six subclasses that
 * differ only in BrushesResourcePath. SetMahAppsMetroTheme sets a white glow and points the menus
 * at the Colorise background images, the same ones BlueThemeColorise uses. It then applies two
 * olive accent colours, passes the instance to SetResources and finally calls SetImageSizes.
 */
using System.Windows.Media;

using CaltabexCommonWpf;
using System.Windows;
using System.Runtime.CompilerServices;

namespace VelreZo.Themes
{
  #region base class
  internal abstract class OliveTheme : VectorTheme
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected OliveTheme()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetMahAppsMetroTheme()
    {
      // Same white glow as the blue families.
      base.SetMahAppsMetroThemeGlow(Colors.White);

      // Colorise Background
      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStartColorise.png";
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStopColorise.png";

      // Like GrayTheme, the accents are set after the menu paths; both still come before
      // SetResources.
      base.SetMahAppsMetroThemeAccentColors(Color.FromRgb(0xa0, 0xad, 0x18),
                                            Color.FromRgb(0xc0, 0xc7, 0x4d));

      // Receives the instance once glow, menu paths and accents are all set.
      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// Not overridden by any olive subclass; the theme manager's key.
    /// </summary>
    public override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return "Olive"; }
    }
  }
  #endregion

  #region Olive/Blue
  /// <summary>
  /// Changes only the brush resource path; colours and images come from OliveTheme.
  /// </summary>
  internal class OliveBlueTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OliveBlueTheme()
    {
    }
  }
  #endregion

  #region Olive/Blue Colorise
  internal class OliveBlueColoriseTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OliveBlueColoriseTheme()
    {
    }
  }
  #endregion

  #region Olive/Pink
  internal class OlivePinkTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OlivePinkTheme()
    {
    }
  }
  #endregion

  #region Olive/Gray
  internal class OliveGrayTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    /// <summary>
    /// Fully qualified form of the same NoInlining attribute used elsewhere.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public OliveGrayTheme()
    {
    }
  }
  #endregion

  #region Olive/Olive
  internal class OliveOliveTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OliveOliveTheme()
    {
    }
  }
  #endregion

  #region Olive/Amber
  internal class OliveAmberTheme : OliveTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OliveAmberTheme()
    {
    }
  }
  #endregion
}
