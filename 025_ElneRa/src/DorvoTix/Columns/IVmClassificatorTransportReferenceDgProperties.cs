/*
 * Supplies per-row cell state for four grid columns: code, name, unit and basic cost. Each column
 * follows one pattern: a display value, a flag for whether editing is allowed, a settable editing
 * value and a merged-cell flag.
 */
using MellaTix.DataProvider;

namespace DorvoTix.Columns
{
    public interface IVmClassificatorTransportReferenceDgProperties
    {

        VmDisplayText DG_DisplayCode { get; }
        bool DG_CanEditCode { get; }
        VmDisplayText DG_CodeEditing { get; set; }
        bool DgIsMergedCode { get; }

        VmDisplayText DG_DisplayName { get; }
        bool DG_CanEditName { get; }
        VmDisplayText DG_NameEditing { get; set; }
        bool DgIsMergedDisplayName { get; }

        VmDisplayText DG_DisplayUnit { get; }
        bool DG_CanEditUnit { get; }
        VmDisplayText DG_UnitEditing { get; set; }
        bool DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayCostBasic { get; }
        bool DG_CanEditCostBasic { get; }
        VmDisplayText DG_CostBasicEditing { get; set; }
        bool DgIsMergedCostBasic { get; }
    }
}
