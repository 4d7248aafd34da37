/*
 * A composite estimate's derived value entity (a total computed from other rows), which cannot be
 * edited, copied or deleted.
 */
namespace ArosLeader.ViewModel
{
    public class DAval
    {
    }
}
