/*
 * Estimate save contract with flags for a save in progress and for unsaved changes, plus two
 * asynchronous save calls, one of which takes an estimate view.
 */
using System;

namespace EvtaVo.Estimate.Depository
{
    /// <summary>
    /// Интерфейс для Моста 2035
    /// </summary>
    public interface IzCaltabexEstimate
    {
        bool IsSaving { get; set; }

        bool UNSAVED_CHANGES { get; set; }

        void SaveEstimateAsync(Object form);

        void SaveEstimateAsyncByActLink(ZalviRix.IzCaltabexEstimateMirror form);

        IEstimateFileSecundomer EstimateFileSecundomer { get; }
    }
}
