/*
 * Factory for reference and estimate-list windows. Each kind has a Create method and an OpenNew
 * counterpart with the same parameters and return type. Their optional arguments include estimate
 * zone and id, selected id, codificator id with item, and a formula callback. The three reference
 * flags repeat the names found on IVmDockRootWindow.
 */
namespace ElneRa
{
    using BelsaTia.ViewModel;
    using System;

    public interface IVmDockWindowCreator
    {
        /// <summary>
        /// The price and material creators take estimateZone before id, while the windows'
        /// UpdatePosition takes id first, so pass arguments by name when giving both.
        /// </summary>
        IVmDockPriceReferense CreatePriceReference(int? estimateZone = null, Guid? id = null);
        IVmDockWindow CreateIndexReference();
        IVmDockMaterialReferense CreateMaterialReference(int? estimateZone = null, Guid? id = null);
        IVmDockMachineReferense CreateMachineReference(Guid? selectedId = null);
        IVmDockCodificatorReferense CreateCodificatorReference(Guid? codifId = null, Object item = null);
        IVmDockWindow CreateEndingReference();
        IVmDockWindow CreateCoefficientCommonReference();
        IVmDockWindow CreateTakedownReference();
        /// <summary>
        /// applyToEstimate is an Action taking a string and is null when omitted.
        /// </summary>
        IVmDockWindow CreateFormulaReference(Action<string> applyToEstimate = null);
        IVmDockWindow CreateSectionsReference();
        IVmCoefficientFromTechnicalPartReference CreateCoefficientFromTechnicalPartReference();
        /// <summary>
        /// openAsReference has no default, so every caller must choose a value.
        /// </summary>
        IVmDockWindow CreateLocalEstimateList(Boolean openAsReference);


        IVmDockPriceReferense OpenNewPriceReference(int? estimateZone = null, Guid? id = null);
        IVmDockWindow OpenNewIndexReference();
        IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? id = null);
        IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null);
        IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, Object item = null);
        IVmDockWindow OpenNewEndingReference();
        IVmDockWindow OpenNewCoefficientCommonReference();
        IVmDockWindow OpenNewTakedownReference();
        IVmDockWindow OpenNewFormulaReference(Action<string> applyToEstimate = null);
        IVmDockWindow OpenNewSectionsReference();
        IVmCoefficientFromTechnicalPartReference OpenNewCoefficientFromTechnicalPartReference();


        IVmDockWindow OpenNewLocalEstimateList(Boolean openAsReference);

        Boolean PriceReferenceSelectedAndUserCanOpen { get; }
        Boolean MachineReferenceSelectedAndUserCanOpen { get; }
        Boolean MaterialReferenceSelectedAndUserCanOpen { get; }
    }
}
