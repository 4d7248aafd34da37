/*
 * Describes a region with an id, a name and its cities, plus a read-only Order and an IsSelectable
 * flag, which can be compared through IEquatable<IRegion>.
 */
using System;
using System.Collections.Generic;
namespace ElneRa.Regions
{
    public interface IRegion : IEquatable<IRegion>
    {
        #region --- Properties ---

        Guid Id { get; set; }

        string Name { get; set; }

        ICollection<ICity> Cities { get; }

        int Order { get; }

        bool IsSelectable { get; }

        #endregion --- Properties ---
    }
}
