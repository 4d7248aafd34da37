/*
 * Identifies a dragged item by its Guid and, optionally, by the Guid of its root. It is marked
 * Serializable so it can travel inside drag-and-drop data, and private setters fix both ids after
 * construction.
 */
using System;

namespace ZalviRix
{
    [Serializable]
    public class ArosDragObject
    {
        #region Поля

        /// <summary>
        /// This constructor leaves ID_ROOT unassigned, so a root id is supplied only through the
        /// two-argument constructor.
        /// </summary>
        public ArosDragObject(Guid id)
        {
            ID = id;
        }
        public ArosDragObject(Guid id, Guid id_root)
        {
            ID = id;
            ID_ROOT = id_root;
        }
        public Guid ID
        {   
            get {  return _id; }
            private set { _id = value; }
        }

        public Guid ID_ROOT
        {   
            get {  return _idRoot; }
            private set { _idRoot = value; }
        }

        private Guid _id;
        private Guid _idRoot;
        #endregion
    }
}
