/*
 * Per-column grid contract for a resource statement row. Each column repeats the same four
 * members: a DG_Display text, a DG_CanEdit flag, an editing value that can be set and a DgIsMerged
 * flag, so cell templates can bind the same way for every column. The columns run from Npp, Code
 * and Name, through Volume, Unit, GrossMass and CargoClass, to Franco, CostOpt, the Zsr pair, two
 * transport and two loading columns, AverageCost and TransportCharge.
 */
using MellaTix.DataProvider;
namespace ElneRa.ResourceStatement
{
    public interface IVmResourceStatementItemAverageDgProperties
    {
        /// <summary>
        /// Display and editing values share the VmDisplayText type, so an edit can be bound and
        /// shown with the same converter or template.
        /// </summary>
        VmDisplayText DG_DisplayNpp { get; }
        bool DG_CanEditNpp { get; }
        VmDisplayText DG_NppEditing { get; set; }
        bool DgIsMergedNpp { get; }

        VmDisplayText DG_DisplayCode { get; }
        bool DG_CanEditCode { get; }
        VmDisplayText DG_CodeEditing { get; set; }
        bool DgIsMergedCode { get; }

        VmDisplayText DG_DisplayName { get; }
        bool DG_CanEditName { get; }
        VmDisplayText DG_NameEditing { get; set; }
        /// <summary>
        /// The merged-flag names are not uniform: some keep "Display" (DgIsMergedDisplayName) and
        /// others drop it (DgIsMergedCode), so bindings must use each name exactly as declared.
        /// </summary>
        bool DgIsMergedDisplayName { get; }

        /// <summary>
        /// Unlike most display texts, DG_DisplayVolume also has a setter, so it can be assigned
        /// directly as well as through DG_VolumeEditing.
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

        VmDisplayText DG_DisplayTransportFirst { get; }
        bool DG_CanEditTransportFirst { get; }
        VmDisplayText DG_TransportFirstEditing { get; set; }
        bool DgIsMergedTransportFirst { get; }

        VmDisplayText DG_DisplayTransportSecond { get; }
        bool DG_CanEditTransportSecond { get; }
        VmDisplayText DG_TransportSecondEditing { get; set; }
        bool DgIsMergedTransportSecond { get; }

        VmDisplayText DG_DisplayLoadingAndUnLoadingFirst { get; }
        bool DG_CanEditLoadingAndUnLoadingFirst { get; }
        VmDisplayText DG_LoadingAndUnLoadingFirstEditing { get; set; }
        bool DgIsMergedLoadingAndUnLoadingFirst { get; }

        VmDisplayText DG_DisplayLoadingAndUnLoadingSecond { get; }
        bool DG_CanEditLoadingAndUnLoadingSecond { get; }
        VmDisplayText DG_LoadingAndUnLoadingSecondEditing { get; set; }
        bool DgIsMergedLoadingAndUnLoadingSecond { get; }

        VmDisplayText DG_DisplayAverageCost { get; }
        bool DG_CanEditAverageCost { get; }
        VmDisplayText DG_AverageCostEditing { get; set; }
        bool DgIsMergedAverageCost { get; }

        /// <summary>
        /// DG_DisplayTransportCharge is settable like the volume text, and its edit flag is
        /// declared as DG_CanEdiTransportCharge, so a binding path must use that exact spelling to
        /// resolve.
        /// </summary>
        VmDisplayText DG_DisplayTransportCharge { get; set; }
        bool DG_CanEdiTransportCharge { get; }
        VmDisplayText DG_TransportChargeEditing { get; set; }
        bool DgIsMergedTransportCharge { get; }
    }
}
