/*
 * Describes an item with an id that offers two pairs of methods, GetRefreshMode and Refresh. Each
 * method maps a requested RefreshViewMode to a returned one and has an overload that also takes a
 * source IRefreshableItem.
 */
using System;
namespace ElneRa.Refreshable
{
    public interface IRefreshableItem
    {
        #region --- Properties ---

        Guid Id { get; }

        #endregion --- Properties ---

        RefreshViewMode GetRefreshMode(RefreshViewMode mode);

        RefreshViewMode GetRefreshMode(RefreshViewMode mode, IRefreshableItem source);

        RefreshViewMode Refresh(RefreshViewMode mode);

        RefreshViewMode Refresh(RefreshViewMode mode, IRefreshableItem source);
    }
}
