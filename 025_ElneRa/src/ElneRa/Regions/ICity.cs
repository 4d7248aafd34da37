/*
 * Describes a city with a settable id, name and RegionId, which can be compared for equality
 * through IEquatable<ICity>.
 */
using System;
namespace ElneRa.Regions
{
    public interface ICity : IEquatable<ICity>
    {
        #region --- Properties ---

        Guid Id { get; set; }

        string Name { get; set; }

        Guid RegionId { get; set; }

        #endregion --- Properties ---
    }
}
