/*
 * Holds the state of one drag or copy operation: a list of drag objects, a drag handle, and an
 * ArrayList of copied items with a type string. The getters return the live collections, so
 * anything a caller adds or clears is seen by every other holder of this instance.
 */
using System;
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
        private IntPtr _id = IntPtr.Zero;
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

        public void SetDragGuid(IntPtr id)
        {
            _id = id;
        }

        public IntPtr xCaltabex_GetDragGuid()
        {
            return _id;
        }

        public string xCaltabex_CopyArrayType
        {
            get { return _xAros_CopyArrayType; }
            set { _xAros_CopyArrayType = value; }
        }

        public ArrayList xCaltabex_CopyArray
        {
            get { return _copyArray; }
        }

        /// <summary>
        /// The buffer has no settings panel of its own: unchecked, and the height it is given.
        /// </summary>
        public System.Windows.Forms.CheckState CheckState
        {
            get { return System.Windows.Forms.CheckState.Unchecked; }
        }

        public int CurrentHeight { get; set; }
        #endregion



    }
}
