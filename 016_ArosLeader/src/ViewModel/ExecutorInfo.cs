/*
 * The executor an estimate is printed for: the name and post of its head.
 */
namespace ArosLeader.ViewModel
{
    public class ExecutorInfo
    {
        public string BossName { get; set; }

        public string BossPost { get; set; }
    }
}
