/*
 * Keeps the drag-and-drop payload of a component. It holds a list of CaltabexDragObject items
 * filled by AddToDragArray and emptied by ClearDragArray, a drag handle set and read as an IntPtr,
 * and a copy ArrayList tagged by a type string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FenroTro.Environment.Types;
using FenroTro.Environment;

namespace ZalviRix
{
    public interface ICaltabexDragable
    {
        // Операции над движениями объектов используемых при DragDrop 
        // эти операции не зависят от имени компонента
        List<CaltabexDragObject> GetDragArray();
        void AddToDragArray(CaltabexDragObject obj);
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
    }
}
