/*
 * Marks a reference whose lock state can be read and changed.
 */
using ArosCommon;
using System.Runtime.CompilerServices;


namespace ElneRa
{
    public interface ILockableReference
    {
        bool IsLocked { get; set; }
    }
}
