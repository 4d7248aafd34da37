/*
 * Enumerates the three message-box handling modes, with no behaviour of its own: showing,
 * deferring or suppressing happens elsewhere.
 */
using CommonTypes;
using BriveTix;
using ArosCore;
using System.Windows.Forms;
using SolroTro;
using System.Data.SqlClient;
using CaltabexDatabase;
using ArosCommon;
using BrisaZo;
using LanreMex;

namespace GarteDex
{
    public enum MessageBoxMode
    {
        Immediately,
        /// <summary>
        /// Unlike Never, the message is kept to be shown later.
        /// </summary>
        Delay,
        Never
    }
}
