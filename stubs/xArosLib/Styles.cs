// Stands in for the missing xArosLib library: the shared text styles.
using System.Windows;
using System.Windows.Controls;

namespace xArosLib
{
    public static class Styles
    {
        /// <summary>Text in the fixed-pitch face used for codes.</summary>
        public static readonly Style Stl01_TextStyle1 = new Style(typeof(TextBlock))
        {
            Setters = { new Setter(TextBlock.FontFamilyProperty, new System.Windows.Media.FontFamily("Consolas")) }
        };
    }
}
