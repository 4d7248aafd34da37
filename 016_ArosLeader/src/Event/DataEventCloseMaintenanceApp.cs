/*
 * What EventCloseMaintenanceApp carries: nothing beyond the request itself.
 */
namespace ArosLeader.Event
{
    public class DataEventCloseMaintenanceApp
    {
    }
}
