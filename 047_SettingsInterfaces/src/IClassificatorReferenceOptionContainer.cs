/*
 * Keeps one splitter position and four default Guid selections. Every property has a setter, so a
 * caller can swap the whole option object, not only its Value.
 */
using System;

namespace SettingsInterfaces
{
    public interface IClassificatorReferenceOptionContainer : IOptionContainer
    {
        IOption<double> VericalSplitterPercent { get; set; }

        IOption<Guid> DefaultClassificatorId { set; get; }

        IOption<Guid> DefaultPricePeriodId { set; get; }

        IOption<Guid> DefaultRegionId { set; get; }

        IOption<Guid> DefaultCityId { set; get; }
    }
}
