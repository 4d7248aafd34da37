/*
 * Holds the state of one drag or copy operation: a list of drag objects, an integer id, and an
 * ArrayList of copied items with a type string. The getters return the live collections, so
 * anything a caller adds or clears is seen by every other holder of this instance.
 */
using System.Collections.Generic;
using System.Collections;
using ArosCommon;
using ZalviRix;

namespace ArosLeader.ViewModel
{
    public class ArosDrag : ICaltabexDragable
    {
        readonly ArrayList _copyArray = new ArrayList();
        readonly List<ArosDragObject> _dragArray = new List<ArosDragObject>();
        /// <summary>
        /// Stays 0 until SetDragGuid is called.
        /// </summary>
        private int _id = 0;
        private string _xAros_CopyArrayType;

        #region ICaltabexDragable Members

        public List<ArosDragObject> GetDragArray()
        {
            return _dragArray;
        }

        public void AddToDragArray(ArosDragObject obj)
        {
            _dragArray.Add(obj);
        }

        public void ClearDragArray()
        {
            _dragArray.Clear();
        }

        public void SetDragGuid(int id)
        {
            _id = id;
        }

        public int xAros_GetDragGuid()
        {
            return _id;
        }

        public string xAros_CopyArrayType
        {
            get { return _xAros_CopyArrayType; }
            set { _xAros_CopyArrayType = value; }
        }

        public ArrayList xAros_CopyArray
        {
            get { return _copyArray; }
        }
        #endregion



    }
}
