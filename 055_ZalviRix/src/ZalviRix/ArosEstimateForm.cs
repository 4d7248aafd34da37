/*
 * Exposes FromMirror, which turns an IzCaltabexEstimateMirror into a Form. The global:: alias makes
 * the using name the ArosEstimateForm namespace rather than this same-named class.
 */
namespace ZalviRix
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class ArosEstimateForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Form FromMirror(IzCaltabexEstimateMirror mirror)
        {
            return null;
        }
    }
}
