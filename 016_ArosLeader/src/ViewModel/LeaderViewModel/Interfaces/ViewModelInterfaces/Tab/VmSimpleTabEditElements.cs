/*
 * The interfaces an estimate tab (EditElements) can be activated with; NONE activates it plainly.
 */
namespace ArosLeader.ViewModel.LeaderViewModel.Interfaces.ViewModelInterfaces.Tab
{
    public static class VmSimpleTabEditElements
    {
        public enum InterfaceEnum
        {
            NONE
        }
    }
}
