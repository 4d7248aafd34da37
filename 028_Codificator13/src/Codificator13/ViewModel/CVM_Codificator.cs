/*
 * Adds a region text and a year to the group view model; both are plain auto-properties, so
 * changing them marks nothing as modified and raises no notification.
 */
using Codificator13.Model;
using Codificator13.ViewModel.Commands;
using Codificator13.ViewModel.Messaging;
using xArosLib.General;

namespace Codificator13.ViewModel
{
    public class CVM_Codificator : CVM_Group, IVM_Codificator, IVM_Codificator_Commands, IVM_Codificator_View, IVM_SimpleItem, IVM_SimpleItem_View, IVM_SimpleItem_Commands
    {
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
