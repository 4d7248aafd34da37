/*
 * Keeps the drag-and-drop payload of a component. It holds a list of ArosDragObject items
 * filled by AddToDragArray and emptied by ClearDragArray, a drag handle set and read as an IntPtr,
 * and a copy ArrayList tagged by a type string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZalviRix
{
    public interface ICaltabexDragable
    {
        // Операции над движениями объектов используемых при DragDrop 
        // эти операции не зависят от имени компонента
        List<ArosDragObject> GetDragArray();
        void AddToDragArray(ArosDragObject obj);
        void ClearDragArray();
        // метод 1100-*******-0076
        void SetDragGuid(IntPtr id);
        // метод 1100-*******-0077
        IntPtr xCaltabex_GetDragGuid();
        // для CopyArray двух типов массивов
        string xCaltabex_CopyArrayType { get; set; }
        /// <summary>
        /// Get-only, so callers change the copy list in place through the returned reference rather
        /// than swapping it.
        /// </summary>
        ArrayList xCaltabex_CopyArray { get;}
        /// <summary>
        /// Whether the panel's settings are shown, and the panel's height, which the codificator's
        /// container sets from the owner form's height.
        /// </summary>
        System.Windows.Forms.CheckState CheckState { get; }
        int CurrentHeight { get; set; }
    }
}
