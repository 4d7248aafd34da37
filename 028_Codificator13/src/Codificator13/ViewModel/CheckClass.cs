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
            return true;
        }

        protected bool Equals(CheckClass other)
        {
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
        #endregion

        public WhatShow WhatToShow { get; set; }
        public static bool operator ==(CheckClass a, bool b)
        { return true; }
        public static bool operator !=(CheckClass a, bool b)
        { return true; }
        public void Execute(object parameter) { }
        /// <summary>
        /// Always true, so a bound control is never disabled by this command.
        /// </summary>
        public bool CanExecute(object parameter) { return true; }

        public event EventHandler CanExecuteChanged;
    }
}
