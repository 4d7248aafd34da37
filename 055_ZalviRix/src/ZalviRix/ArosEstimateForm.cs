/*
 * Exposes FromMirror, which turns an IzArosEstimateMirror into a Form. The global:: alias makes
 * the using name the ArosEstimateForm namespace rather than this same-named class.
 */
namespace ZalviRix
{
    using global::ArosEstimateForm;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class ArosEstimateForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Form FromMirror(IzArosEstimateMirror mirror)
        {
            return null;
        }
    }
}
