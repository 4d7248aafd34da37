/*
 * Sets up the plain blue family of docking themes: an abstract VectorTheme base and six subclasses
 * that each supply only a BrushesResourcePath. SetMahAppsMetroTheme applies the shared settings in
 * a fixed order: glow, accent colours, menu background paths, SetResources on the instance, then
 * SetImageSizes. Both this method and Name are sealed in the base, so no subclass can change the
 * colours, images or name.
 */
using System.Windows.Media;
using System.Drawing;

using CaltabexCommonWpf;
using System.Windows;

using System.Runtime.CompilerServices;



namespace VelreZo.Themes
{
  #region base class
  internal abstract class BlueTheme : VectorTheme
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BlueTheme()
    {
    }

    /// <summary>
    /// Sealed, so every blue subclass runs exactly this sequence; only the brushes path the base
    /// reads can differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public sealed override void SetMahAppsMetroTheme()
    {
      base.SetMahAppsMetroThemeGlow(System.Windows.Media.Colors.White);

      // Normal Blue colors
      base.SetMahAppsMetroThemeAccentColors(System.Windows.Media.Color.FromRgb(0x21, 0xa1, 0xe7),
                                            System.Windows.Media.Color.FromRgb(0x64, 0xc3, 0xff));

      // The file name is appended straight onto AvalonDock's Theme.AssetLocation with no separator
      // added, so that prefix has to end where the file name begins.
      menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStart.png";
      menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStop.png";

      // Runs after both menu fields are set, so the instance passed in already carries the
      // non-Colorise paths.
      base.SetResources(this);

      // demand call 
      base.SetImageSizes();
    }

    /// <summary>
    /// Sealed, so all six subclasses give the key the theme manager makes them from.
    /// </summary>
    public sealed override string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return "Blue"; }
    }
  }
  #endregion

  #region Blue/Blue
  /// <summary>
  /// Adds only its own brush resource path; everything else comes from the sealed base.
  /// </summary>
  internal class BlueBlueTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Blue"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueBlueTheme()            
    {
    }
  }
  #endregion

  #region Blue/Blue Colorise
  internal class BlueBlueColoriseTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("BlueColorise"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueBlueColoriseTheme()    
    {
    }
  }
  #endregion

  #region Blue/Pink
  internal class BluePinkTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Pink"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BluePinkTheme()        
    {
    }
  }
  #endregion

  #region Blue/Gray
  internal class BlueGrayTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Gray"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueGrayTheme()        
    {
    }
  }
  #endregion

  #region Blue/Olive
  internal class BlueOliveTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Olive"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueOliveTheme()
    
    {
    }
  }
  #endregion

  #region Blue/Amber
  internal class BlueAmberTheme : BlueTheme
  {
    protected override string BrushesResourcePath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return TableBrushesPath("Amber"); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BlueAmberTheme()
    {
    }
  }
  #endregion
}
