/*
 * Carries estimate records being dragged or pasted between estimate layers, with a drag
 * identifier, a numeric mark type and flags telling whether they came from an act or the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ElneRa
{
    public class LayerDragBuffer : ILayerDragBuffer
    {
        private Guid _dragId;
        private int _markType;

        private bool _fromAct;
        private bool _fromClipboard;
        private List<IEstimateRecord> _records;

        public LayerDragBuffer()
        {
        }

        public Guid DragId
        {
            get { return _dragId; }
            set { _dragId = value; }
        }

        public int MarkType
        {
            get { return _markType; }
            set { _markType = value; }
        }

        public bool FromAct
        {
            get { return _fromAct; }
            set { _fromAct = value; }
        }


        public bool FromClipboard
        {
            get
            {
                return _fromClipboard;
            }
            set
            {
                _fromClipboard = value;
            }
        }

        /// <summary>
        /// Stays null until assigned, because the constructor sets nothing; the setter keeps the
        /// caller's list object itself, so later changes to that list show through here.
        /// </summary>
        public List<IEstimateRecord> Items
        {
            get
            {
                return _records;
            }
            set
            {
                _records = value;
            }
        }
    }
}
