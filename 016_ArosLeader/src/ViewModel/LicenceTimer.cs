/*
 * Groups a DispatcherTimer field, a connection field and a tick handler behind Start and Stop
 * entry points. The constructor, Start, Stop and TimerOnTick do nothing, and BeOrNotToBe always
 * returns true.
 */
using System;
using System.Windows.Threading;
using ArosCommon.Data;
using ElneRa;
using MahApps.Metro.Controls.Dialogs;
using Xceed.Wpf.AvalonDock.Layout;

namespace ArosLeader.ViewModel
{
    public class LicenceTimer
    {
        private DispatcherTimer _timer;
        private readonly EvtaVo.Data.IRbIndArosConnectionFull _connection;

        public LicenceTimer(MainDockWindow mainDockWindow)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
        }
        
        private bool BeOrNotToBe()
        {
            return true;
        }
    }
}
