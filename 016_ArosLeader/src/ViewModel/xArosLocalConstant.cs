/*
 * The local print templates: the default one and the resource list by ESN.
 */
namespace ArosLeader.ViewModel
{
    public static class xArosLocalConstant
    {
        public enum ViewTemplate : long
        {
            LocalDefault,
            LocalResourceEsn
        }
    }
}
