/*
 * The most records one print may hold.
 */
namespace ArosLeader.ViewModel
{
    public enum ArosMaxRecordsPrint
    {
        Level5000 = 5000
    }
}
