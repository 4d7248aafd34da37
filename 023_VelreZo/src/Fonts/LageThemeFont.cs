/*
 * Supplies the largest preset. Its Name returns the manager's Lage key, and the base constructor
 * uses it to choose sizes such as 16.232 default and 19.632 big.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VelreZo.Fonts
{
    public class LageThemeFont : BaseThemeFont
    {
        public LageThemeFont()
        : base()
        {
        }
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";
        protected static readonly string Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        public override string Name => CaltabexThemeManager.Fonts.Lage;
    }
}
