/*
 * The event that asks the maintenance windows (a reference's technical part) to close.
 */
namespace ArosLeader.Event
{
    public class EventCloseMaintenanceApp
    {
    }
}
