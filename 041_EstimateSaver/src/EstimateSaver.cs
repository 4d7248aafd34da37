/*
 * Drives automatic saving of an estimate with a System.Threading.Timer and the estimate's
 * stopwatch. SetSaveTimer either hooks the finished-save handlers onto the stopwatch's
 * StateChanged event or starts a periodic timer whose callback, SaveOnTimer, raises the start
 * event on each tick. StopSaveTimer sets TimerStoped and disposes the timer under
 * _saveThreadLocker. A tick that is already queued then sees the flag and raises the finished
 * event, depending on the autosave style. Timer callbacks run on thread-pool threads, so the flag
 * and the timer are shared across threads.
 */
using System;
using System.Threading;
using Aros;
using ZalviRix;
using EvtaVo.Estimate.Depository;
using Logger;

namespace EstimateSaver
{
    public partial class EstimateSaver
    {
        #region Declarations
        public bool FormClosed = false;
        /// <summary>
        /// Makes AutoSave read as true whatever the stored exit setting holds.
        /// </summary>
        private static readonly bool AutoSaveAlways = true;
        /// <summary>
        /// Created by SetSaveTimer or ChangeSaveTimer, and disposed by StopSaveTimer or by
        /// SaveOnTimer once TimerStoped is set.
        /// </summary>
        private Timer _saveTimer = null;
        /// <summary>
        /// Serialises disposal and rescheduling of _saveTimer between the caller's thread and the
        /// timer callbacks.
        /// </summary>
        private readonly object _saveThreadLocker = new object();
        /// <summary>
        /// Set before disposal so that a tick that still arrives takes the finishing branch of
        /// SaveOnTimer instead of raising another start event.
        /// </summary>
        public bool TimerStoped;
        private readonly IzCaltabexEstimate _estimate;
        #endregion

        /// <summary>
        /// The same value serves as both due time and period, in milliseconds, for every timer
        /// created here. Setting it does not reschedule a running timer; ChangeSaveTimer does that.
        /// </summary>
        public static int AutoSavePeriod
        {
            get
            {
                return Settings.EstimateFileAutosaveTimeout;
            }

            set
            {
                Settings.EstimateFileAutosaveTimeout = value;
            }
        }

        public static bool AutoSave
        {
            get
            {
                // Because AutoSaveAlways is true, this returns true in every case; the setter
                // still writes the setting.
                return AutoSaveAlways || Settings.AutosaveEstimateFileOnExit;
            }

            set
            {
                Settings.AutosaveEstimateFileOnExit = value;
            }
        }

        #region Timer Events
        public event SaveChangeDelegate SaveOnTimerFinishedEvent; 
        public event SaveChangeDelegate SaveOnTimerStartEvent;
        #endregion
        //----------------------------------------------------------
        #region Constructors
        public EstimateSaver(IzCaltabexEstimate estimate)
        {
            _estimate = estimate;
        }
        #endregion

        #region Constructor Methods

        #endregion
        //----------------------------------------------------------
        #region Class Methods


        public void SetSaveTimer(IzCaltabexEstimateMirror _ownerForm)
        {
            //если включено автосохранение запускаем таймер
            //пишу производную от секундомера
            if (Settings.AutosaveEstimateFileOnExit)
            {
                // Attaches only the handlers subscribed to SaveOnTimerFinishedEvent at this
                // moment. Handlers added later are not attached to the stopwatch, and if none are
                // subscribed yet, nothing is attached.
                _estimate.EstimateFileSecundomer.StateChanged += SaveOnTimerFinishedEvent;
            }
            if (Settings.AutosaveEstimateFileOnFinite)
            {
                TimerStoped = false;
                // The first tick comes after one timeout and then repeats every timeout. The owner
                // form is passed to SaveOnTimer as its state.
                this._saveTimer = new Timer(this.SaveOnTimer, _ownerForm, Settings.EstimateFileAutosaveTimeout, Settings.EstimateFileAutosaveTimeout);
            }
        }

        //поду можно при закрытии формы сохранить данные
        //выключить таймер 
        public void StopSaveTimer()
        {
            if (Settings.AutosaveEstimateFileOnFinite && FormClosed == false)
            {
                lock (this._saveThreadLocker)
                {
                    TimerStoped = true;
                    this._saveTimer?.Dispose();
                }
            }
        }

        public void ChangeSaveTimer(int Period)
        {
            //если включено автосохранение сохраняем данные через интервал времени period
            if (Settings.AutosaveEstimateFileOnFinite)
            {
                lock (this._saveThreadLocker)
                {
                    if (_saveTimer != null)
                    {
                        try
                        {
                            // Reschedules to Period. On a timer already disposed
                            // by StopSaveTimer or SaveOnTimer, Change throws
                            // ObjectDisposedException, which is only logged, so the timer stays
                            // stopped.
                            _saveTimer.Change(Period, Period);
                        }
                        catch (ObjectDisposedException ode)
                        {
                            MarkLog.AddInfo(ode.Message);
                        }
                    }
                    else
                    {
                        // Only here is the timer bound to SaveEstimateOnTimer with the estimate
                        // itself as state, rather than to SaveOnTimer with the form.
                        _saveTimer = new Timer(SaveEstimateOnTimer, _estimate, Period, Period);
                        TimerStoped = false;
                    }
                }
            }
        }

        private void SaveEstimateOnTimer(object _form)
        {
            // Copying the delegate first keeps a handler that is removed between the null check
            // and the call from causing a null invocation.
            var startHandler = SaveOnTimerStartEvent;
            if (startHandler != null)
            {
                startHandler((IzCaltabexEstimate)_form);
            }
            Settings.IzingDataEstimate = (IzCaltabexEstimate)_form;
            CommandsWindow.AddMessage(Strings.CommandWindowAutoCaption + ": " +
                                      Strings.TimerForAutoSaveFinishes);
        }
        #endregion
        //----------------------------------------------------------
        #region Private methods



        private void SaveOnTimer(object _form)
        {
            LogInfo.Write("Тук колат");
                // Timer callbacks can still run after Dispose, so a tick that arrives after
                // StopSaveTimer lands here.
                if (TimerStoped)
                {
                    lock (this._saveThreadLocker)
                    {
                        // If StopSaveTimer already disposed the timer, this second Dispose has no
                        // further effect.
                        this._saveTimer.Dispose();
                    }

                    if (AutoSave)
                    {
                        var finishedHandler = SaveOnTimerFinishedEvent;
                        // Style values other than 0 and 1 raise nothing.
                        switch (Settings.EstimateFileAutosaveStyle)
                        {
                            case 0:
                                //чисто запуск события сохранить данные как только отработает таймер
                                if (finishedHandler != null)
                                {
                                    finishedHandler(_estimate);
                                }
                                break;

                            case 1:
                                //отработал таймер и проверяем не закончилась ли работа
                                //если работа закончена (вызывался другой обработчик) сохраняем если нет то ждём
                                if (((IzCaltabexEstimateMirror)_form).SecundomerStarted == false && finishedHandler != null)
                                {
                                    finishedHandler(_estimate);
                                }
                                break;
                        }
                    }

                    return;
                }

                // On a normal tick this announces that a timed save of the estimate is starting.
                var startHandler = SaveOnTimerStartEvent;
                if (startHandler != null)
                {
                    startHandler(_estimate);
                }
        }
        #endregion
    }
}
