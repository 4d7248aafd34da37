/*
 * Lets a search read the current root Guid and ask the owner to raise its CurrentGuidChangeEvent.
 */
using System;

namespace ZalviRix
{
    /// <summary>
    /// Информация о текущем родителе для поиска
    /// </summary>
    public interface ICurrentParentInformationForFind
    {
        event CurrentGuidChangeEventHandler CurrentGuidChangeEvent;

        Guid get_Current_Root();

        void call_Current_Guid_change_Event();
    }
}
