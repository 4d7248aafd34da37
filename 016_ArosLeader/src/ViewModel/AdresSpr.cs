/*
 * The reference tables by their address.
 */
namespace ArosLeader.ViewModel
{
    public static class AdresSpr
    {
        public static SprPipe Spr_Pipe { get; } = new SprPipe();
    }
}
