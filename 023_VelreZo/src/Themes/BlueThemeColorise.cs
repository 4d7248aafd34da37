/*
 * Sets up the blue colorise family of docking themes. An abstract base derived from VectorTheme
 * fixes the window glow, the accent colours and the menu background images. Six concrete
 * subclasses change only the BrushesResourcePath override. Applying a theme means calling
 * SetMahAppsMetroTheme, which writes the glow, the two accents and the two menu image paths, then
 * passes the instance to SetResources and ends with SetImageSizes. The accents are the same as
 * BlueTheme's; only the menu images come from the Colorise assets.
 */
using System.Windows.Media;
using System.Drawing;

using CaltabexCommonWpf;
using System.Windows;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  #region base class
  internal abstract class BlueThemeColorise : VectorTheme
  {
    /// <summary>
    /// Protected, so instances exist only through the six subclasses below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BlueThemeColorise()
    {
    }

    /// <summary>
    /// Not sealed, unlike BlueTheme's version, so a subclass could replace this whole sequence. The
    /// menu paths are assigned before SetResources(this), so the instance it receives already holds
    /// the Colorise image paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetMahAppsMetroTheme()
    {
      base.SetMahAppsMetroThemeGlow(System.Windows.Media.Colors.White);

      // Normal Blue colors
      base.SetMahAppsMetroThemeAccentColors(System.Windows.Media.Color.FromRgb(0x21, 0xa1, 0xe7),
                                            System.Windows.Media.Color.FromRgb(0x64, 0xc3, 0xff));

      // Colorise Background
      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStartColorise.png";
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStopColorise.png";

      // Same image sizes as Blue, no need to assign new one

      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// No subclass here overrides this, so all six share this getter and its key.
    /// </summary>
    public override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return "ColorizedBlue"; }
    }
  }
  #endregion

  #region <base class>/Blue/Base Blue colorise
  /// <summary>
  /// Takes its glow, accents and menu images from the base; only the brush resource path getter
  /// belongs to this class.
  /// </summary>
  internal class BlueColoriseBlueTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColoriseBlueTheme()
    {
    }
  }
  #endregion

  #region <base class>/Blue/Blue-Colorise
  internal class BlueColoriseBlueColoriseTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColoriseBlueColoriseTheme()
    {
    }
  }
  #endregion

  #region <base class>/Blue/Pink
  internal class BlueColorisePinkTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColorisePinkTheme()
    {
    }
  }
  #endregion

  #region <base class>/Blue/Gray
  internal class BlueColoriseGrayTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColoriseGrayTheme()
    {
    }
  }
  #endregion

  #region <base class>/Blue/Olive
  internal class BlueColoriseOliveTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColoriseOliveTheme()
    {
    }
  }
  #endregion

  #region <base class>/Blue/Amber
  internal class BlueColoriseAmberTheme : BlueThemeColorise
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueColoriseAmberTheme()
    {
    }
  }
  #endregion
}
