/*
 * Describes the resource statement as a whole, which is both a statement item and a full layer, so
 * it carries every IVM_Layer member. On top of that it adds main and support material groups and
 * two grouping flags. It also adds the selected region, price period and classificator, and a
 * TransportPlanViewMode.
 */
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Transport;
using ElneRa.Classificators;
using ElneRa.Interfaces;
using ArosCore.Classes.Acts.Interfaces;
using ArosCommon.Interfaces;
using ElneRa.Regions;
using ElneRa.Refreshable;
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementLocal : IResourceStatementItem, IVM_Layer, IRefreshableLayer
    {
        IResourceStatementGroup MainMaterialsGroup { get; }

        IResourceStatementGroup SupportMaterialsGroup { get; }

        bool NeedGroupMaterials { get; }

        bool NeedGroupMaterialsBySubSections { get; }

        IRegion SelectedRegion { get; }

        IPricePeriod SelectedPricePeriod { get; }

        IClassificator SelectedClassificator { get; }

        TransportPlanViewMode ViewMode { get; }
    }
}
