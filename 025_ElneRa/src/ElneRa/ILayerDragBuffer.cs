/*
 * Carries estimate records being dragged, with a drag id, a mark type and flags for act and
 * clipboard origin.
 */
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ElneRa
{
    public interface ILayerDragBuffer
    {
        Guid DragId { get; }
        int MarkType { get; }
        bool FromAct { get; }
        bool FromClipboard { get; }
        List<IEstimateRecord> Items { get; }
    }
}
