/*
 * Implements IVmDockWindowCreator for the root window passed to the constructor: the factory that
 * opens the program's screens in that root. Each OpenNew factory makes a new view model over the
 * root and hands it to the root's dock host; each Create factory selects the one already open,
 * else opens a new one, and moves references to the requested record. A reference screen it opens
 * hands it its «Вставить перенесенное», which goes into the current local estimate. The price and ending
 * references have no view model in the program, so those factories still return null. The three
 * SelectedAndUserCanOpen properties are fixed at true.
 * Unlike DockWindowCreatorBase, this class is not generic and keeps the root as the interface type.
 * The screens outside the IVmDockWindowCreator contract (lists, screens and the other references)
 * are opened here too.
 */
using System;
using System.Linq;
using BelsaTia.ViewModel;
using ElneRa;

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
        /// The window of type T already open in the root, selected, else the one openNew makes.
        /// </summary>
        private T Find<T>(Func<T> openNew) where T : IVmDockWindow
        {
            return Find(Root, openNew);
        }

        internal static T Find<T>(IVmDockRootWindow root, Func<T> openNew) where T : IVmDockWindow
        {
            var window = root.GetDocuments<T>().FirstOrDefault();
            if (window == null)
                return openNew();
            window.IsSelected = true;
            return window;
        }

        /// <summary>
        /// Hands a new window to the root's dock host, selected. The root takes the
        /// «Вставить перенесенное» of a reference screen (InsertByDragArray) until the screen closes.
        /// </summary>
        private T Open<T>(T window) where T : IVmDockWindow
        {
            Root.AddDocument(window);
            var reference = window as IInsertableReference;
            if (reference != null)
            {
                reference.InsertByDragArray += InsertIntoEstimate;
                window.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsClosed" && window.IsClosed)
                        reference.InsertByDragArray -= InsertIntoEstimate;
                };
            }
            return window;
        }

        /// <summary>
        /// Inserts the rows of the screen's drag buffer into the local estimate screen current in the
        /// dock (the selected one, else the one opened last), at its current row. The rows of the
        /// screens other than materials, machines and sections have no place in the record tables.
        /// </summary>
        private void InsertIntoEstimate(object sender, EventArgs e)
        {
            if (!(sender is VmMaterialReferense || sender is VmMachineReferense || sender is VmSectionsReference))
            {
                ReferenceRowsInsert.RefuseScreen(((IVmDockWindow)sender).Title);
                return;
            }
            var estimates = Root.GetDocuments<VmLocalEstimate>().ToList();
            var estimate = estimates.LastOrDefault(screen => screen.IsSelected) ?? estimates.LastOrDefault();
            var buffer = ((IInsertableReference)sender).DragBuffer;
            ReferenceRowsInsert.Insert(estimate?.Work, estimate?.Layer?.CurrentItem,
                buffer == null ? Enumerable.Empty<Guid>() : buffer.GetDragArray().Select(item => item.ID));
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
            return null;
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
            return Find(() => (LocalEstimateListWindow)OpenNewLocalEstimateList(openAsReference));
        }

        /// <summary>
        /// Each OpenNew variant takes the same arguments as its Create counterpart and always makes
        /// a new window.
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
            return Open(new VmIndexesReferenсe(Root));
        }

        public IVmDockMaterialReferense OpenNewMaterialReference(int? estimateZone = null, Guid? selectedId = null)
        {
            var reference = Open(new VmMaterialReferense(Root));
            reference.UpdatePosition(selectedId, estimateZone);
            return reference;
        }

        public bool MaterialReferenceSelectedAndUserCanOpen => true;

        public IVmDockMachineReferense OpenNewMachineReference(Guid? selectedId = null)
        {
            var reference = Open(new VmMachineReferense(Root));
            reference.UpdatePosition(selectedId);
            return reference;
        }

        public bool MachineReferenceSelectedAndUserCanOpen => true;

        public IVmDockCodificatorReferense OpenNewCodificatorReference(Guid? codifId = null, object item = null)
        {
            var reference = Open(new VmDockCodificatorReference(Root));
            if (codifId != null)
                reference.UpdatePosition(codifId.Value, item);
            return reference;
        }

        public IVmDockWindow OpenNewEndingReference()
        {
            return null;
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
            return Open(new LocalEstimateListWindow(Root, openAsReference));
        }

        #region The screens outside IVmDockWindowCreator

        public IVmDockWindow CreateTypeSystemReference()
        {
            return Find(() => Open(new TypeSystemReferense(Root)));
        }

        public IVmDockWindow CreateDogovorsWindow()
        {
            return Find(() => Open(new VmArosDogovorsWindow(Root)));
        }

        public IVmDockWindow CreateExecutorsReference()
        {
            return Find(() => Open(new ExecutorsReference(Root)));
        }

        public IVmDockWindow CreateCustomersReference()
        {
            return Find(() => Open(new VmCustomersReferense(Root)));
        }

        public IVmDockWindow CreateContractorsReference()
        {
            return Find(() => Open(new VmContractorsReferense(Root)));
        }

        public IVmDockWindow CreateCompositeEstimateList()
        {
            return Find(() => Open(new CompositeEstimateListWindow(Root)));
        }

        public IVmDockWindow CreateObjectEstimateList()
        {
            return Find(() => Open(new ObjectEstimateListWindow(Root)));
        }

        /// <summary>
        /// Each composite or object estimate opens in a screen of its own.
        /// </summary>
        public IVmDockWindow OpenNewCompositeEstimate()
        {
            return Open(new VmArosCompositeEstimate(Root));
        }

        public IVmDockWindow OpenNewObjectEstimate()
        {
            return Open(new VmArosObjectEstimate(Root));
        }

        #endregion
    }
}
