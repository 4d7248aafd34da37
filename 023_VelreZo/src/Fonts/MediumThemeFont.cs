/*
 * Supplies the medium preset. Its Name returns the manager's Medium key, and the base constructor
 * uses it to choose sizes such as 14.632 default and 15.032 buttons.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VelreZo.Fonts
{
    public class MediumThemeFont : BaseThemeFont
    {
        public MediumThemeFont()
        : base()
        {
        }
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";
        protected static readonly string Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        public override string Name => CaltabexThemeManager.Fonts.Medium;
    }
}
