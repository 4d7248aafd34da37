/*
 * Supplies the small preset that unknown keys fall back to. Its Name returns the Small key, which
 * gives 13.432 default and 10.432 small sizes.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VelreZo.Fonts
{
    public class SmallThemeFont : BaseThemeFont
    {
        public SmallThemeFont()
       : base()
        {
        }
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";
        protected static readonly string Assembly = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        public override string Name => CaltabexThemeManager.Fonts.Small;
    }
}
