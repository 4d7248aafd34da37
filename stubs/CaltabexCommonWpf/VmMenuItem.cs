// Stands in for the missing CaltabexCommonWpf library: an item of a command's drop-down menu: its
// caption, the value it carries and its icon; running it runs its delegate with the parameter.
using System;

namespace CaltabexCommonWpf.Commands
{
    public class VmMenuItem : AbstractCommand
    {
        public VmMenuItem(string caption, Action<object> execute, Func<object, bool> canExecute, object param)
            : base(caption, execute, canExecute)
        {
            MenuItemCaption = caption;
            Param = param;
        }

        public string MenuItemCaption { get; private set; }

        public object Param { get; private set; }

        /// <summary>The name of the menu item's style in the view.</summary>
        public string NameToWpf { get; set; }

        public object Icon { get; set; }
    }
}
