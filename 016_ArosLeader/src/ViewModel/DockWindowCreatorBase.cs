/*
 * Abstract base for IVmDockWindowCreator implementations bound to a concrete root type T. Derived
 * classes supply every Create and OpenNew factory except CreateIndexReference, which is fixed here:
 * it selects the index reference already open in the root, else opens a new one through
 * OpenNewIndexReference. They get Root typed as T without casting. The three
 * SelectedAndUserCanOpen properties are non-virtual and always true.
 */
using System;
using BelsaTia.ViewModel;
using ElneRa;

namespace ArosLeader.ViewModel
{

    abstract class DockWindowCreatorBase<T> : IVmDockWindowCreator where T : IVmDockRootWindow
    {
        private T _root;
        public abstract IVmDockPriceReferense CreatePriceReference(int? estimateZone = null, Guid? id = null);

        public IVmDockWindow CreateIndexReference()
        {
            return DockWindowCreator.Find<IVmDockIndexesReferense>(Root, () => (IVmDockIndexesReferense)OpenNewIndexReference());
        }

        /// <summary>
        /// The parameter here is named id, so a named argument through this base type must use id.
        /// DockWindowCreator names the same parameter selectedId.
        /// </summary>
        public abstract IVmDockMaterialReferense CreateMaterialReference(int? estimateZone = null, Guid? id = null);

        public abstract IVmDockMachineReferense CreateMachineReference(Guid? selectedId = null);

        public abstract IVmDockCodificatorReferense CreateCodificatorReference(Guid? codifId = null, object item = null);

        public abstract IVmDockWindow CreateEndingReference();

        public abstract IVmDockWindow CreateCoefficientCommonReference();

        public abstract IVmDockWindow CreateTakedownReference();


        public abstract IVmDockWindow CreateFormulaReference(Action<string> applyToEstimate = null);

        public abstract IVmDockWindow CreateSectionsReference();

        public abstract IVmCoefficientFromTechnicalPartReference CreateCoefficientFromTechnicalPartReference();

        public abstract IVmDockWindow CreateLocalEstimateList(bool openAsReference);
        public abstract IVmDockPriceReferense OpenNewPriceReference(int? estimateZone = null, Guid? id = null);

        /// <summary>
        /// Non-virtual and fixed at true, so derived classes cannot override it and every creator
        /// built on this base reports it can open.
        /// </summary>
        public bool PriceReferenceSelectedAndUserCanOpen => true;

        public abstract IVmDockWindow OpenNewIndexReference();

        public abstract IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? id = null);

        public bool MaterialReferenceSelectedAndUserCanOpen => true;

        public abstract IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null);

        public bool MachineReferenceSelectedAndUserCanOpen => true;

        public abstract IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, object item = null);

        public abstract IVmDockWindow OpenNewEndingReference();

        public abstract IVmDockWindow OpenNewCoefficientCommonReference();

        public abstract IVmDockWindow OpenNewTakedownReference();

        public abstract IVmDockWindow OpenNewFormulaReference(Action<string> applyToEstimate = null);

        public abstract IVmDockWindow OpenNewSectionsReference();

        public abstract IVmCoefficientFromTechnicalPartReference OpenNewCoefficientFromTechnicalPartReference();

        public abstract IVmDockWindow OpenNewLocalEstimateList(bool openAsReference);

        /// <summary>
        /// Protected, so only derived creators construct this class and must pass their root up. A
        /// null root is stored as is.
        /// </summary>
        protected DockWindowCreatorBase(T root)
        {
            Root = root;
        }


        /// <summary>
        /// The setter is protected, so a derived creator can swap in another root after
        /// construction.
        /// </summary>
        protected T Root
        {
            get { return _root; }
            set { _root = value; }
        }
    }
}
