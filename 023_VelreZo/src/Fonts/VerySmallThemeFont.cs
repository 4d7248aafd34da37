/*
 * Supplies the smallest preset. Its Name returns the manager's VerySmall key, and the base
 * constructor uses it to choose sizes such as 11.432 default and 9.864 small.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VelreZo.Fonts
{
    public class VerySmallThemeFont : BaseThemeFont
    {
        public VerySmallThemeFont()
        : base()
        {
        }
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";
        protected static readonly string Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        public override string Name => CaltabexThemeManager.Fonts.VerySmall;
    }
}
