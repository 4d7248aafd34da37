// The view's shared settings: the share of the owner form's height that the drag panel takes.
namespace Codificator13.View
{
    internal static class CommonSetting
    {
        /// <summary>
        /// A share in [0, 1); any other value, the one at first, lets the panel keep its fixed 560.
        /// </summary>
        public static double dragableHeightPercent = -1;
    }
}
