/*
 * Implements the dock window creator contract for a local estimate, with a Create and an OpenNew
 * method for each reference window: prices, indexes, materials, machines, codificators, endings,
 * common coefficients, takedowns, formulas, sections, technical-part coefficients and estimate
 * lists. The windows open in the estimate's own dock host: OpenNew makes a new view model over the
 * estimate and hands it to it, Create selects the one already open there, else opens a new one,
 * and moves references to the requested record; the local estimate list is the main window's, whose
 * creator opens it. The price and ending references have no view model in the program, so those
 * factories return default (null). The constructor keeps the estimate as the root. The three SelectedAndUserCanOpen flags
 * always report true.
 */
using System;
using System.Linq;
using System.Windows;
using BelsaTia.ViewModel;
using ElneRa;

namespace ArosLeader.ViewModel
{
    class LocalEstimateDockWindowCreator : IVmDockWindowCreator
    {
        #region fields
        private IVmDockRootWindow _root;
        #endregion

        #region constructors
        /// <summary>
        /// The estimate is the root its windows open in.
        /// </summary>
        public LocalEstimateDockWindowCreator(IVmLocalEstimate root)
        {
            Root = root;
        }
        #endregion

        #region properties
        private IVmDockRootWindow Root
        {
            get
            {
                return _root;
            }
            set
            {
                _root = value;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// The window of type T already open in the estimate, selected, else the one openNew makes.
        /// </summary>
        private T Find<T>(Func<T> openNew) where T : IVmDockWindow
        {
            return DockWindowCreator.Find(Root, openNew);
        }

        private T Open<T>(T window) where T : IVmDockWindow
        {
            Root.AddDocument(window);
            return window;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Both optional arguments default to null; there is no price reference view model.
        /// </summary>
        public IVmDockPriceReferense CreatePriceReference(int? estimateZone = null, Guid? id = null)
        {
            return default;
        }

        public IVmDockWindow CreateIndexReference()
        {
            return Find<IVmDockIndexesReferense>(() => (IVmDockIndexesReferense)OpenNewIndexReference());
        }

        public IVmDockMaterialReferense CreateMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            var reference = Find(() => OpenNewMaterialReference());
            reference.UpdatePosition(selectedId, estimateZone);
            return reference;
        }

        public IVmDockMachineReferense CreateMachineReference(Guid? selectedId = null)
        {
            var reference = Find(() => OpenNewMachineReference());
            reference.UpdatePosition(selectedId);
            return reference;
        }

        public IVmDockCodificatorReferense CreateCodificatorReference(Guid? codifId = null, object item = null)
        {
            var reference = Find(() => OpenNewCodificatorReference());
            if (codifId != null)
                reference.UpdatePosition(codifId.Value, item);
            return reference;
        }

        public IVmDockWindow CreateEndingReference()
        {
            return default;
        }

        public IVmDockWindow CreateCoefficientCommonReference()
        {
            return Find<VmCoefficientCommonReference>(() => (VmCoefficientCommonReference)OpenNewCoefficientCommonReference());
        }

        public IVmDockWindow CreateTakedownReference()
        {
            return Find<VmTakedownReference>(() => (VmTakedownReference)OpenNewTakedownReference());
        }

        /// <summary>
        /// The formula reference has no place for applyToEstimate, so the callback is not kept.
        /// </summary>
        public IVmDockWindow CreateFormulaReference(Action<string> applyToEstimate = null)
        {
            return Find<IVmDockFormulaReferense>(() => (IVmDockFormulaReferense)OpenNewFormulaReference(applyToEstimate));
        }

        public IVmDockWindow CreateSectionsReference()
        {
            return Find<VmSectionsReference>(() => (VmSectionsReference)OpenNewSectionsReference());
        }

        public IVmCoefficientFromTechnicalPartReference CreateCoefficientFromTechnicalPartReference()
        {
            return Find(() => OpenNewCoefficientFromTechnicalPartReference());
        }

        public IVmDockWindow CreateLocalEstimateList(bool openAsReference)
        {
            return Root.Parent.DockWindowCreator.CreateLocalEstimateList(openAsReference);
        }

        /// <summary>
        /// The OpenNew methods take the same parameters and defaults as the matching Create methods
        /// and always make a new window.
        /// </summary>
        public IVmDockPriceReferense OpenNewPriceReference(int? estimateZone = null, Guid? id = null)
        {
            return default;
        }

        public IVmDockWindow OpenNewIndexReference()
        {
            return Open(new VmIndexesReferenсe(Root));
        }

        public IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            var reference = Open(new VmMaterialReferense(Root));
            reference.UpdatePosition(selectedId, estimateZone);
            return reference;
        }

        public IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null)
        {
            var reference = Open(new VmMachineReferense(Root));
            reference.UpdatePosition(selectedId);
            return reference;
        }

        public IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, object item = null)
        {
            var reference = Open(new VmDockCodificatorReference(Root));
            if (codifId != null)
                reference.UpdatePosition(codifId.Value, item);
            return reference;
        }

        public IVmDockWindow OpenNewEndingReference()
        {
            return default;
        }

        public IVmDockWindow OpenNewCoefficientCommonReference()
        {
            return Open(new VmCoefficientCommonReference(Root));
        }

        public IVmDockWindow OpenNewTakedownReference()
        {
            return Open(new VmTakedownReference(Root));
        }

        public IVmDockWindow OpenNewFormulaReference(Action<string> applyToEstimate = null)
        {
            return Open(new VmFormulaReference(Root));
        }

        public IVmDockWindow OpenNewSectionsReference()
        {
            return Open(new VmSectionsReference(Root));
        }

        public IVmCoefficientFromTechnicalPartReference OpenNewCoefficientFromTechnicalPartReference()
        {
            return Open(new VmCoefficientFromTechnicalPartReference(Root));
        }

        public IVmDockWindow OpenNewLocalEstimateList(bool openAsReference)
        {
            return Root.Parent.DockWindowCreator.OpenNewLocalEstimateList(openAsReference);
        }
        #endregion
        #region public properties

        /// <summary>
        /// This is a constant true that reads no selection or user state, so anything bound to it
        /// stays enabled.
        /// </summary>
        public bool PriceReferenceSelectedAndUserCanOpen
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always true, like the price flag above.
        /// </summary>
        public bool MachineReferenceSelectedAndUserCanOpen
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always true, so the three flags cannot differ.
        /// </summary>
        public bool MaterialReferenceSelectedAndUserCanOpen
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
