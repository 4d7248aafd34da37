/*
 * Describes a layer that refreshes by RefreshViewMode, optionally with a source item or with a
 * current object plus an optional source. It also exposes its linked refreshable items and a
 * method that updates its global part.
 */
using System.Collections.Generic;
namespace ElneRa.Refreshable
{
    public interface IRefreshableLayer
    {
        RefreshViewMode Refresh(RefreshViewMode mode);

        RefreshViewMode Refresh(RefreshViewMode mode, IRefreshableItem source);

        RefreshViewMode RefreshWithCurrent(RefreshViewMode mode, object current, IRefreshableItem source = null);

        IEnumerable<IRefreshableItem> Links { get; }

        void UpdateGlobalPart();
    }
}
