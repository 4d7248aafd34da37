/*
 * Runs work while the wait dialog shows a title and a message.
 */
using System;
using ArosCommon;
using GarviTix;

namespace ArosLeader.ViewModel
{
    public static class DispatcherDispose
    {
        public static void ShowWaitDialog(string title, string message, Action<IWaitDialog> action)
        {
            AsyncWait.Exucute(dialog =>
            {
                dialog.Message = title + " " + message;
                action(dialog);
            });
        }
    }
}
