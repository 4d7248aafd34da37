/*
 * Declares a four-value enum; None is zero, so unset fields default to None.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrilaVio
{
    enum VisualStyle
    {
        None,
        OnlyText,
        LeftImageAndRightText,
        CenteredImage
    }
}
