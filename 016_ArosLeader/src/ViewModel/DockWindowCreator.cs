/*
 * Implements IVmDockWindowCreator for the root window passed to the constructor. Every Create and
 * OpenNew factory here returns null, so callers must handle a null window. The three
 * SelectedAndUserCanOpen properties are fixed at true. Unlike DockWindowCreatorBase, this class is
 * not generic and keeps the root as the interface type.
 */
using System;
using ElneRa;
using ArosWpfControls.Controls;

namespace ArosLeader.ViewModel
{

    class DockWindowCreator: IVmDockWindowCreator
    {
        private IVmDockRootWindow _root;
        public DockWindowCreator(IVmDockRootWindow root)
        {
            Root = root;
        }


        /// <summary>
        /// Private, so neither subclasses nor outside code can reach the stored root.
        /// </summary>
        private IVmDockRootWindow Root
        {
            get { return _root; }
            set { _root = value; }
        }

        /// <summary>
        /// Optional-parameter defaults come from the static type at the call site. A call through
        /// IVmDockWindowCreator uses the interface's defaults, not the ones written here.
        /// </summary>
        public IVmDockPriceReferense CreatePriceReference(int? estimateZone = null, Guid? id = null)
        {
            return null;
        }

        public IVmDockWindow CreateIndexReference()
        {
            return null;
        }

        public IVmDockMaterialReferense CreateMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            return null;
        }

        public IVmDockMachineReferense CreateMachineReference(Guid? selectedId = null)
        {
            return null;
        }

        public IVmDockCodificatorReferense CreateCodificatorReference(Guid? codifId = null, object item = null)
        {
            return null;
        }

        public IVmDockWindow CreateEndingReference()
        {
            return null;
        }

        public IVmDockWindow CreateCoefficientCommonReference()
        {
            return null;
        }



        public IVmDockWindow CreateTakedownReference()
        {
            return null;
        }

        public IVmDockWindow CreateFormulaReference(Action<string> applyToEstimate = null)
        {
            return null;
        }

        public IVmDockWindow CreateSectionsReference()
        {
            return null;
        }

        public IVmCoefficientFromTechnicalPartReference CreateCoefficientFromTechnicalPartReference()
        {
            return null;
        }

        public IVmDockWindow CreateLocalEstimateList(bool openAsReference)
        {
            return null;
        }

        /// <summary>
        /// Each OpenNew variant takes the same arguments as its Create counterpart and likewise
        /// returns null.
        /// </summary>
        public IVmDockPriceReferense OpenNewPriceReference(int? estimateZone = null, Guid? id = null)
        {
            return null;
        }

        /// <summary>
        /// Fixed at true whatever the selection or user rights, so any check gated on it always
        /// passes.
        /// </summary>
        public bool PriceReferenceSelectedAndUserCanOpen => true;

        public IVmDockWindow OpenNewIndexReference()
        {
            return null;
        }

        public IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            return null;
        }

        public bool MaterialReferenceSelectedAndUserCanOpen => true;

        public IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null)
        {
            return null;
        }

        public bool MachineReferenceSelectedAndUserCanOpen => true;

        public IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, object item = null)
        {
            return null;
        }

        public IVmDockWindow OpenNewEndingReference()
        {
            return null;
        }

        public IVmDockWindow OpenNewCoefficientCommonReference()
        {
            return null;
        }

        public IVmDockWindow OpenNewTakedownReference()
        {
            return null;
        }

        public IVmDockWindow OpenNewFormulaReference(Action<string> applyToEstimate = null)
        {
            return null;
        }

        public IVmDockWindow OpenNewSectionsReference()
        {
            return null;
        }

        public IVmCoefficientFromTechnicalPartReference OpenNewCoefficientFromTechnicalPartReference()
        {
            return null;
        }

        public IVmDockWindow OpenNewLocalEstimateList(bool openAsReference)
        {
            return null;
        }
    }
}
