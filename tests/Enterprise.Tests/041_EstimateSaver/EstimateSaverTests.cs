// Tests of 041_EstimateSaver: the autosave timer announces a timed save of its estimate, at the
// period it is given.
using System.Threading;
using Aros;
using EvtaVo.Estimate.Depository;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks that EstimateSaver's timer raises SaveOnTimerStartEvent with its estimate, whether
    /// the period comes from Settings or from ChangeSaveTimer.
    /// </summary>
    public class EstimateSaverTests
    {
        /// <summary>
        /// An estimate whose save methods do nothing, so a tick only raises the event.
        /// </summary>
        class Estimate : IzCaltabexEstimate
        {
            public bool IsSaving { get; set; }
            public bool UNSAVED_CHANGES { get; set; }
            public void SaveEstimateAsync(object form) { }
            public void SaveEstimateAsyncByActLink(ZalviRix.IzCaltabexEstimateMirror form) { }
            public IEstimateFileSecundomer EstimateFileSecundomer => null;
        }

        static IzCaltabexEstimate Announced(System.Action<EstimateSaver.EstimateSaver> start)
        {
            // The three static settings are kept here and put back after the run, since other code
            // reads the same statics.
            var held = (Settings.AutosaveEstimateFileOnExit, Settings.AutosaveEstimateFileOnFinite, Settings.EstimateFileAutosaveTimeout);
            Settings.AutosaveEstimateFileOnExit = false;
            Settings.AutosaveEstimateFileOnFinite = true;
            // A minute is far beyond the five-second wait below, so a tick can come only from the
            // shorter period that start sets.
            Settings.EstimateFileAutosaveTimeout = 60000;
            IzCaltabexEstimate announced = null;
            var ticked = new ManualResetEventSlim();
            var saver = new EstimateSaver.EstimateSaver(new Estimate());
            saver.SaveOnTimerStartEvent += e => { announced = e; ticked.Set(); };
            start(saver);
            // Waits up to five seconds for the first tick; if none comes, announced stays null and
            // IsType fails.
            ticked.Wait(5000);
            saver.StopSaveTimer();
            (Settings.AutosaveEstimateFileOnExit, Settings.AutosaveEstimateFileOnFinite, Settings.EstimateFileAutosaveTimeout) = held;
            return announced;
        }

        [Fact]
        public void EachTickAnnouncesASaveOfTheEstimate()
        {
            // SetSaveTimer takes its period from Settings, which is set to 20 ms here.
            Assert.IsType<Estimate>(Announced(saver => { Settings.EstimateFileAutosaveTimeout = 20; saver.SetSaveTimer(null); }));
        }

        [Fact]
        public void TheTimerRunsAtThePeriodItIsGiven()
        {
            // Settings still hold 60000 here, so a tick within the wait shows that the timer uses
            // the 20 ms passed in.
            Assert.IsType<Estimate>(Announced(saver => saver.ChangeSaveTimer(20)));
        }
    }
}
