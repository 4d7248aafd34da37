/*
 * Implements the dock window creator contract for a local estimate, with a Create and an OpenNew
 * method for each reference window: prices, indexes, materials, machines, codificators, endings,
 * common coefficients, takedowns, formulas, sections, technical-part coefficients and estimate
 * lists. Every factory method returns default, which is null for each interface return type, so
 * callers get null whichever method they call and whatever arguments they pass. The constructor
 * keeps nothing from its argument, and the private Root property writes _root while its getter
 * returns default. The three SelectedAndUserCanOpen flags always report true.
 */
using System;
using System.Windows;
using ArosLeader.BackupProcess;
using ElneRa;
using DanetCodificator;
using DatabaseContent;
using XArosTemplateGenerator;

namespace ArosLeader.ViewModel
{
    class LocalEstimateDockWindowCreator : IVmDockWindowCreator
    {
        #region fields
        private IVmDockRootWindow _root;
        #endregion

        #region constructors
        /// <summary>
        /// Takes the estimate but assigns no field, so _root and Root both stay null after
        /// construction.
        /// </summary>
        public LocalEstimateDockWindowCreator(IVmLocalEstimate root)
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// The getter returns default and does not read _root, so reads give null even after the
        /// setter has stored a value.
        /// </summary>
        private IVmDockRootWindow Root
        {
            get
            {
                return default;
            }
            set
            {
                _root = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Both optional arguments default to null, and the result is null whether or not a zone or
        /// id is given.
        /// </summary>
        public IVmDockPriceReferense CreatePriceReference(int? estimateZone = null, Guid? id = null)
        {
            return default;
        }

        public IVmDockWindow CreateIndexReference()
        {
            return default;
        }

        public IVmDockMaterialReferense CreateMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            return default;
        }

        public IVmDockMachineReferense CreateMachineReference(Guid? selectedId = null)
        {
            return default;
        }

        /// <summary>
        /// The result is null for any codifId and any item, including a null item.
        /// </summary>
        public IVmDockCodificatorReferense CreateCodificatorReference(Guid? codifId = null, object item = null)
        {
            return default;
        }

        public IVmDockWindow CreateEndingReference()
        {
            return default;
        }

        public IVmDockWindow CreateCoefficientCommonReference()
        {
            return default;
        }

        public IVmDockWindow CreateTakedownReference()
        {
            return default;
        }

        /// <summary>
        /// The result is null with or without an applyToEstimate callback.
        /// </summary>
        public IVmDockWindow CreateFormulaReference(Action<string> applyToEstimate = null)
        {
            return default;
        }

        public IVmDockWindow CreateSectionsReference()
        {
            return default;
        }

        public IVmCoefficientFromTechnicalPartReference CreateCoefficientFromTechnicalPartReference()
        {
            return default;
        }

        /// <summary>
        /// Returns null for both values of openAsReference.
        /// </summary>
        public IVmDockWindow CreateLocalEstimateList(bool openAsReference)
        {
            return default;
        }

        /// <summary>
        /// The OpenNew methods take the same parameters and defaults as the matching Create methods
        /// and also return null.
        /// </summary>
        public IVmDockPriceReferense OpenNewPriceReference(int? estimateZone = null, Guid? id = null)
        {
            return default;
        }

        public IVmDockWindow OpenNewIndexReference()
        {
            return default;
        }

        public IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            return default;
        }

        public IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null)
        {
            return default;
        }

        public IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, object item = null)
        {
            return default;
        }

        public IVmDockWindow OpenNewEndingReference()
        {
            return default;
        }

        public IVmDockWindow OpenNewCoefficientCommonReference()
        {
            return default;
        }

        public IVmDockWindow OpenNewTakedownReference()
        {
            return default;
        }

        public IVmDockWindow OpenNewFormulaReference(Action<string> applyToEstimate = null)
        {
            return default;
        }

        public IVmDockWindow OpenNewSectionsReference()
        {
            return default;
        }

        public IVmCoefficientFromTechnicalPartReference OpenNewCoefficientFromTechnicalPartReference()
        {
            return default;
        }

        public IVmDockWindow OpenNewLocalEstimateList(bool openAsReference)
        {
            return default;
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
