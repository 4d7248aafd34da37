/*
 * Adds a region text and a year to the group view model; both are plain auto-properties, so
 * changing them marks nothing as modified and raises no notification.
 */
using System;
using Codificator13.Model;
using Codificator13.ViewModel.Commands;

namespace Codificator13.ViewModel
{
    public class CVM_Codificator : CVM_Group, IVM_Codificator, IVM_Codificator_Commands, IVM_Codificator_View, IVM_SimpleItem, IVM_SimpleItem_View, IVM_SimpleItem_Commands
    {
        /// <summary>
        /// A free-standing element, such as the one a dialog fills before it is added.
        /// </summary>
        public CVM_Codificator()
        {
        }

        public CVM_Codificator(Guid id, IVM_SimpleGroup parent)
            : base(id, parent)
        {
        }

        public string Region
        {
            get;
            set;
        }

        public int Year
        {
            get;
            set;
        }
    } // end class
}
