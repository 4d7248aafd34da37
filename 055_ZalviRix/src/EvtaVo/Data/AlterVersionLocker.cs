using System.Runtime.CompilerServices;

namespace EvtaVo.Data
{
    /// <summary>
    /// Класс-оболочка блокировки версии структуры.
    /// </summary>
    public class AlterVersionLocker
    {
        /// <summary>true, если поток, создавший блокировку, уже работает.</summary>
        internal bool MainThreadExists;

        /// <summary>Конструктор.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlterVersionLocker()
        {
        }
    }

}
