using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using CaltabexCommonWpf.BaseViewModel;

namespace VelreZo.Fonts
{
    public abstract class BaseThemeFont : SimpleVM, IThemeFont
    {
        protected BaseThemeFont()
        {
            switch (Name)
            {
                case "CaltabexVerySmallFont":
                    DefaultFontSize = 11.432;
                    SmallFontSize = 9.864;
                    MediumFontSize = 13.432;
                    BigFontSize = 16.232;
                    DefaultFontName = "Segoe UI";
                    DefaultFontWeight = FontWeights.Medium;
                    BoldFontWeight = FontWeights.Bold;
                    ButtonFontSize = 11.432;
                    break;
                case "CaltabexSmallFont":
                    DefaultFontSize = 13.432;
                    SmallFontSize = 10.432;
                    MediumFontSize = 15.432;
                    BigFontSize = 17.632;
                    DefaultFontName = "Segoe UI";
                    DefaultFontWeight = FontWeights.Medium;
                    BoldFontWeight = FontWeights.Bold;
                    ButtonFontSize = 13.432;
                    break;
                case "CaltabexMediumFont":
                    DefaultFontSize = 14.632;
                    SmallFontSize = 11.064;
                    MediumFontSize = 16.632;
                    BigFontSize = 19.232;
                    DefaultFontName = "Segoe UI";
                    DefaultFontWeight = FontWeights.Medium;
                    BoldFontWeight = FontWeights.Bold;
                    ButtonFontSize = 15.032;
                    break;
                case "CaltabexLageFont":
                    DefaultFontSize = 16.232;
                    SmallFontSize = 14.064;
                    MediumFontSize = 17.232;
                    BigFontSize = 19.632;
                    DefaultFontName = "Segoe UI";
                    DefaultFontWeight = FontWeights.Medium;
                    BoldFontWeight = FontWeights.Bold;
                    ButtonFontSize = 16.432;
                    break;
                default:
#if DEBUG
                    throw new Exception(Name + " Is Empty");
#endif
                    break;
            }
        }
        public virtual string Name { get; }
        private string _defaultFontName;
        private double _defaultFontSize;
        private double _smallFontSize;
        private double _mediumFontSize;
        private FontWeight _defaultFontWeight;
        private FontWeight _boldFontWeight;
        private double _bigFontSize;
        public string DefaultFontName { get { return _defaultFontName; } set { _defaultFontName = (string)SetValue(value); } }

        public double DefaultFontSize { get { return _defaultFontSize; } set { _defaultFontSize = (double)SetValue(value); } }
        public double SmallFontSize { get { return _smallFontSize; } set { _smallFontSize = (double)SetValue(value); } }
        public double MediumFontSize { get { return _mediumFontSize; } set { _mediumFontSize = (double)SetValue(value); } }
        public double BigFontSize { get { return _bigFontSize; } set { _bigFontSize = (double)SetValue(value); } }
        public FontWeight DefaultFontWeight { get { return _defaultFontWeight; } set { _defaultFontWeight = (FontWeight)SetValue(value); } }
        public FontWeight BoldFontWeight { get { return _boldFontWeight; } set { _boldFontWeight = (FontWeight)SetValue(value); } }
        private double _buttonFontSize;
        public double ButtonFontSize { get { return _buttonFontSize; } set { _buttonFontSize = (double)SetValue(value); } }

    }
}
