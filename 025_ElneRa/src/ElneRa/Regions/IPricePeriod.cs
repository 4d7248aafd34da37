/*
 * Describes a price period identified by a settable Guid and name.
 */
using System;
namespace ElneRa.Regions
{
    public interface IPricePeriod
    {
        #region --- Properties ---

        Guid Id { get; set; }

        string Name { get; set; }

        #endregion --- Properties ---
    }
}
