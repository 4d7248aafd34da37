namespace ZalviRix
{
    using System;

    /// <summary>
    /// Интерфейс содержит в себе свойства для предоставления информации о версии программы  
    /// </summary>
    public interface ICaltabexVersionInfoManager
    {
        /// <summary>
        /// Версия программы
        /// </summary>
        string VersionForUserInterface { get;}

        /// <summary> 
        /// Версия программы для печати
        /// </summary>
        string VersionForPrint { get;}

        /// <summary>
        /// Старший номер версии
        /// </summary>
        int High { get;}

        /// <summary>
        /// Младший номер версии
        /// </summary>
        int Low { get;}

        /// <summary>
        /// Номер сборки версии
        /// </summary>
        int Build { get;}

        /// <summary>
        /// Флаг текущей версии Бета
        /// </summary>
        bool Beta { get;}

        /// <summary>
        /// Дата сборки
        /// </summary>
        string BuildDate { get;}

        /// <summary>
        /// Отформатированная версия
        /// </summary>
        string Formatted { get;}

        /// <summary>
        /// Название программы
        /// </summary>
        string ProgramName { get;}

        /// <summary>
        /// ID гвардианта
        /// </summary>
        UInt32 GuardantID { get; }

        /// <summary>
        /// Режим гвардианта
        /// </summary>
        string GuardanMode { get; }

        /// <summary>
        /// Программный код
        /// </summary>
        Guid ProgramId { get; }
    }
}
