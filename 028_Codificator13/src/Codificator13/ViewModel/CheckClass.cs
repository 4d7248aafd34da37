/*
 * A WPF ICommand that carries a WhatShow choice, All or Major, which callers set through
 * WhatToShow.
 */
using System;
using System.Windows.Input;

namespace Codificator13.ViewModel
{
    public class CheckClass : ICommand
    {
        /// <summary>
        /// WhatToShow defaults to All, the first member, when it is never set.
        /// </summary>
        public enum WhatShow { All, Major }

        #region Equality Members

        public override bool Equals(Object obj)
        {
            return obj is CheckClass && Equals((CheckClass)obj);
        }

        protected bool Equals(CheckClass other)
        {
            return WhatToShow == other.WhatToShow;
        }

        public override int GetHashCode()
        {
            return (int)WhatToShow;
        }
        #endregion

        public WhatShow WhatToShow { get; set; }
        /// <summary>
        /// True stands for showing the major entries only.
        /// </summary>
        public static bool operator ==(CheckClass a, bool b)
        { return (!ReferenceEquals(a, null) && a.WhatToShow == WhatShow.Major) == b; }
        public static bool operator !=(CheckClass a, bool b)
        { return !(a == b); }
        public void Execute(object parameter) { }
        /// <summary>
        /// Always true, so a bound control is never disabled by this command.
        /// </summary>
        public bool CanExecute(object parameter) { return true; }

        public event EventHandler CanExecuteChanged;
    }
}
