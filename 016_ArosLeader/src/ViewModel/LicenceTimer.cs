/*
 * Checks the licence once a minute while the main docking host lives. The check passes only when
 * the program is not a demo (ArosProgramRight, which stays a demo while no key is found); at the
 * first failed check the timer stops and the user is told that the program runs as a demo.
 */
using System;
using System.Windows.Threading;
using ElneRa;
using System.Windows;
using Xceed.Wpf.AvalonDock.Layout;
using ZalviRix;

namespace ArosLeader.ViewModel
{
    public class LicenceTimer
    {
        private DispatcherTimer _timer;
        private readonly EvtaVo.Data.IRbIndArosConnectionFull _connection;

        public LicenceTimer(MainDockWindow mainDockWindow)
        {
            _timer = new DispatcherTimer { Interval = TimeSpan.FromMinutes(1) };
            _timer.Tick += TimerOnTick;
        }

        public void Start()
        {
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            if (BeOrNotToBe())
                return;
            Stop();
            MessageBox.Show(@"Ключ защиты не найден. Программа работает в демонстрационном режиме.", @"Лицензия");
        }
        
        private bool BeOrNotToBe()
        {
            return !ArosProgramRight.GetArosRight().IsDemo;
        }
    }
}
