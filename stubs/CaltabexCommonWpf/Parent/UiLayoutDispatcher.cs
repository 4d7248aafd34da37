// Stands in for the missing CaltabexCommonWpf library: the one dispatcher of the screens' layout
// schemes.
namespace CaltabexCommonWpf.Parent
{
    public class UiLayoutDispatcher
    {
        private static readonly UiLayoutDispatcher _layoutDispatcher = new UiLayoutDispatcher();

        public static UiLayoutDispatcher LayoutDispatcher
        {
            get { return _layoutDispatcher; }
        }

        public LayoutSheme LaloutSheme { get; } = new LayoutSheme();
    }
}
