// Stands in for the missing Aros library: the estimate editor's autosave settings, kept in memory.
using EvtaVo.Estimate.Depository;

namespace Aros
{
    public static class Settings
    {
        /// <summary>The autosave interval, in milliseconds.</summary>
        public static int EstimateFileAutosaveTimeout { get; set; }

        public static bool AutosaveEstimateFileOnExit { get; set; }

        public static bool AutosaveEstimateFileOnFinite { get; set; }

        /// <summary>0: save when the timer is stopped; 1: save then only if the work is over.</summary>
        public static int EstimateFileAutosaveStyle { get; set; }

        /// <summary>The estimate a timed save was last announced for.</summary>
        public static IzCaltabexEstimate IzingDataEstimate { get; set; }
    }
}
