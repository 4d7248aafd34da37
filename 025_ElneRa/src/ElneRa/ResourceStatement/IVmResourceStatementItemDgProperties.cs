/*
 * Defines what one row of the resource statement data grid exposes. Each column has four members:
 * a display value, a flag for whether the cell may be edited, a read-write value used while
 * editing, and a flag for whether the cell is merged. Display and editing values share the
 * VmDisplayText type, and the flags are read-only booleans. Adding a column means adding all four
 * members to every implementing row.
 */
using MellaTix.DataProvider;

namespace ElneRa.ResourceStatement
{
    /// <summary>
    /// All members are required, so a row type must answer for every column even when it has no
    /// value for it.
    /// </summary>
    public interface IVmResourceStatementItemDgProperties
    {
        #region РЕСУРС

        /// <summary>
        /// Display members are getter-only, so the grid can show them but cannot write through
        /// them. Edits go to the matching editing member, which has a setter.
        /// </summary>
        VmDisplayText DG_DisplayNpp { get; }

        bool DG_CanEditNpp { get; }

        VmDisplayText DG_NppEditing { get; set; }

        /// <summary>
        /// Merge flags have no setter, so the row decides merging and the grid cannot change it
        /// through this contract.
        /// </summary>
        bool DgIsMergedNpp { get; }


        VmDisplayText DG_DisplayCode { get; }

        bool DG_CanEditCode { get; }

        VmDisplayText DG_CodeEditing { get; set; }

        bool DgIsMergedCode { get; }


        VmDisplayText DG_DisplayName { get; }

        bool DG_CanEditName { get; }

        VmDisplayText DG_NameEditing { get; set; }

        bool DgIsMergedDisplayName { get; }


        /// <summary>
        /// Unlike most display members, this one has a setter, so implementers must handle a write
        /// to the shown volume as well as to the editing value.
        /// </summary>
        VmDisplayText DG_DisplayVolume { get; set; }

        bool DG_CanEditVolume { get; }

        VmDisplayText DG_VolumeEditing { get; set; }

        bool DgIsMergedDisplayVolume { get; }


        VmDisplayText DG_DisplayUnit { get; }

        bool DG_CanEditUnit { get; }

        VmDisplayText DG_UnitEditing { get; set; }

        bool DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayGrossMass { get; }

        bool DG_CanEditGrossMass { get; }

        VmDisplayText DG_GrossMassEditing { get; set; }

        bool DgIsMergedGrossMass { get; }

        VmDisplayText DG_DisplayCargoClass { get; }

        bool DG_CanEditCargoClass { get; }

        VmDisplayText DG_CargoClassEditing { get; set; }

        bool DgIsMergedCargoClass { get; }

        VmDisplayText DG_DisplayFranco { get; }

        bool DG_CanEditFranco { get; }

        VmDisplayText DG_FrancoEditing { get; set; }

        bool DgIsMergedFranco { get; }

        VmDisplayText DG_DisplayCostOpt { get; }

        bool DG_CanEditCostOpt { get; }

        VmDisplayText DG_CostOptEditing { get; set; }

        bool DgIsMergedCostOpt { get; }

        VmDisplayText DG_DisplayZsrCoeff { get; }

        bool DG_CanEditZsrCoeff { get; }

        VmDisplayText DG_ZsrCoeffEditing { get; set; }

        bool DgIsMergedZsrCoeff { get; }

        VmDisplayText DG_DisplayZsrCost { get; }

        bool DG_CanEditZsrCost { get; }

        VmDisplayText DG_ZsrCostEditing { get; set; }

        bool DgIsMergedZsrCost { get; }

        VmDisplayText DG_DisplayTransport { get; }

        bool DG_CanEditTransport { get; }

        VmDisplayText DG_TransportEditing { get; set; }

        bool DgIsMergedTransport { get; }

        VmDisplayText DG_DisplayLoadingAndUnLoading { get; }

        bool DG_CanEditLoadingAndUnLoading { get; }

        VmDisplayText DG_LoadingAndUnLoadingEditing { get; set; }

        bool DgIsMergedLoadingAndUnLoading { get; }

        VmDisplayText DG_DisplayDirectCost { get; }

        bool DG_CanEditDirectCost { get; }

        VmDisplayText DG_DirectCostEditing { get; set; }

        bool DgIsMergedDirectCost { get; }

        VmDisplayText DG_DisplayShema { get; }

        bool DG_CanEditShema { get; }

        VmDisplayText DG_ShemaEditing { get; set; }

        bool DgIsMergedShema { get; }

        VmDisplayText DG_DisplayDistance { get; }

        bool DG_CanEditDistance { get; }

        VmDisplayText DG_DistanceEditing { get; set; }

        bool DgIsMergedDistance { get; }

        /// <summary>
        /// Like the volume column, this display member also has a setter.
        /// </summary>
        VmDisplayText DG_DisplayTransportCharge { get; set; }

        /// <summary>
        /// Bindings must use this exact member name.
        /// </summary>
        bool DG_CanEdiTransportCharge { get; }

        VmDisplayText DG_TransportChargeEditing { get; set; }

        bool DgIsMergedTransportCharge { get; }
        #endregion
    }
}
