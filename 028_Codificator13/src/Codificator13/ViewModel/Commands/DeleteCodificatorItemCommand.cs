/*
 * Deletes a selection of classifier tree items, handling level 4 items as headers, level 3 items
 * as years and level 2 items as regions, in that order. Each item carries five IDs (ID_Int,
 * ID_Med, ID_Pens, ID_DD_1, ID_DD_2), and each ID is removed by its own DeleteHeader, DeleteYear
 * or DeleteRegion object working against the parent form's AllItems. When the form allows undo,
 * region and year deletions push an undo entry, and header deletions push the string "warning".
 * Execute then clears the form's undo and redo stacks and calls FillUndoRedo. CanExecuteChanged is
 * routed to CommandManager.RequerySuggested, so WPF re-queries the command when input or focus
 * changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ZalviRix;
using Codificator13.Localization;
using Codificator13.ViewModel.Commands.Logic;

namespace Codificator13.ViewModel.Commands
{
    public class DeleteCodificatorItemCommand : ICommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute(object parameter)
        {
            // The parameter must be an IVM_SimpleItem[]: any other type throws
            // InvalidCastException, and a null parameter makes Where throw ArgumentNullException.
            // CanDelete returns true for every item, so every selected item passes this filter.
            IVM_SimpleItem[] viewItems = ((IVM_SimpleItem[ ])parameter).Where(x => CanDelete(x)).ToArray();

            // Ask returns true for any array, so deletion goes ahead without a prompt.
            if (Ask(viewItems))
            {
                // Items are split by Level only. Levels 0 and 1 belong to none of the three groups
                // and are deleted by none of the calls below. For example, a selection with levels
                // {1, 2, 3, 4} yields one header, one year and one region, and the level 1 item is
                // not deleted.
                IVM_SimpleItem[ ] _headers = viewItems.Where(x => x.Level == 4).ToArray();
                IVM_SimpleItem[ ] _years = viewItems.Where(x => x.Level == 3).ToArray();
                IVM_SimpleItem[ ] _regions = viewItems.Where(x => x.Level == 2).ToArray();

                // Each helper takes its form from the first element of its own group. For an empty
                // group that form is null, but the helper's loop then runs over zero items and
                // never touches it.
                DeleteHeader(_headers);
                DeleteYears(_years);
                DeleteRegions(_regions);


                // Null when the selection is empty, but the loop below then has no items and never
                // reaches the null check.
                IVmCodificatorReference form = viewItems.FirstOrDefault()?.Owner as IVmCodificatorReference;

                // The body runs once per selected item of levels 0–4 and does the same work each
                // time, so the stacks end up the same after one pass as after many.
                foreach (IVM_SimpleItem viewItem in viewItems.Cast<IVM_SimpleItem>().Where(x => x.Level == 0 || x.Level == 1
                                                                               || x.Level == 2 || x.Level == 3 ||
                                                                               x.Level == 4))
                {
                    if (form == null)
                        throw new MyException(R.РодительскаяФормаОчиста);

                    // Both stacks are emptied, so the entries that DeleteRegions and DeleteYears
                    // just pushed do not stay on them; FillUndoRedo only tells the view that the
                    // stacks changed.
                    form.RedoStack.Clear();
                    form.UndoStack.Clear();

                    form.FillUndoRedo();
                }
            }
        }

        /// <summary>
        /// All regions are deleted inside one DoWithPackage call. Each of a region's five IDs gets
        /// a fresh DeleteRegion, whose constructor queries the database for the dependent IDs to
        /// delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteRegions(IVM_SimpleItem[] _regions)
        {
            IVM_SimpleItem[ ] viewItems = _regions;
            IVmCodificatorReference form = viewItems.FirstOrDefault()?.Owner as IVmCodificatorReference;

            DeleteHelper.DoWithPackage(
                               () =>
                               {
                                   // Cast<IVM_Codificator> throws InvalidCastException if a level
                                   // 2 item is of another type. ToArray takes a snapshot of the
                                   // items before any deletion runs.
                                   foreach (IVM_Codificator viewItem in viewItems.Cast<IVM_Codificator>().ToArray())
                                   {
                                       if (form == null)
                                           throw new MyException(R.РодительскаяФормаОчиста);

                                       new DeleteRegion(viewItem.ID_Int.Invoke(), viewItem.Name, form.AllItems).Delete();
                                       new DeleteRegion(viewItem.ID_Med.Invoke(), viewItem.Name, form.AllItems).Delete();
                                       new DeleteRegion(viewItem.ID_Pens.Invoke(), viewItem.Name, form.AllItems).Delete();
                                       new DeleteRegion(viewItem.ID_DD_1.Invoke(), viewItem.Name, form.AllItems).Delete();
                                       new DeleteRegion(viewItem.ID_DD_2.Invoke(), viewItem.Name, form.AllItems).Delete();

                                       // The undo kind is the item's Level, plus 800000 when MEOId
                                       // is set. For example, a region at Level 2 gives 800002
                                       // with an MEOId and 2 without one.
                                       if (form.CanUndo)
                                           form.AddUndo(new DeleteCodificator(viewItem.Level + (viewItem.MEOId == null ? 0 : 800000), viewItem.Name, viewItem.ID, viewItem.Locations, null, null));
                                   }
                               });
        }

        /// <summary>
        /// Unlike regions, each of a year's five deletions is wrapped in its own DoWithPackage
        /// call. DoWithPackage only invokes the action, so this grouping does not change behavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteYears(IVM_SimpleItem[] _years)
        {
            IVM_SimpleItem[ ] viewItems = _years;
            IVmCodificatorReference form = viewItems.FirstOrDefault()?.Owner as IVmCodificatorReference;

            foreach (IVM_Codificator viewItem in viewItems.Cast<IVM_Codificator>().ToArray())
            {
                if (form == null)
                    throw new MyException(R.РодительскаяФормаОчиста);

                DeleteHelper.DoWithPackage(() => new DeleteYear(viewItem.ID_Int.Invoke(), viewItem.Region, viewItem.Year, form.AllItems).Delete());
                DeleteHelper.DoWithPackage(() => new DeleteYear(viewItem.ID_Med.Invoke(), viewItem.Region, viewItem.Year, form.AllItems).Delete());
                DeleteHelper.DoWithPackage(() => new DeleteYear(viewItem.ID_Pens.Invoke(), viewItem.Region, viewItem.Year, form.AllItems).Delete());
                DeleteHelper.DoWithPackage(() => new DeleteYear(viewItem.ID_DD_1.Invoke(), viewItem.Region, viewItem.Year, form.AllItems).Delete());
                DeleteHelper.DoWithPackage(() => new DeleteYear(viewItem.ID_DD_2.Invoke(), viewItem.Region, viewItem.Year, form.AllItems).Delete());

                // Same kind code as for regions, but the undo entry is named by ComplexityClass. A
                // Level 3 year with an MEOId gives 800003.
                if (form.CanUndo)
                    form.AddUndo(new DeleteCodificator(viewItem.Level + (viewItem.MEOId == null ? 0 : 800000), viewItem.ComplexityClass, viewItem.ID, viewItem.Locations, null, null));
            }
        }

        /// <summary>
        /// As for regions and years, the form null check runs before any deletion, so an
        /// empty-form header throws MyException before any ID is deleted. The undo entry is the plain string "warning", not
        /// a DeleteCodificator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteHeader(IVM_SimpleItem[] _headers)
        {
            IVM_SimpleItem[ ] viewItems = _headers;
            IVmCodificatorReference form = viewItems.FirstOrDefault()?.Owner as IVmCodificatorReference;

            DeleteHelper.DoWithPackage(
                                             () =>
                                             {
                                                 foreach (IVM_Codificator viewItem in viewItems.Cast<IVM_Codificator>()
                                                                                            .ToArray())
                                                 {
                                                     if (form == null)
                                                         throw new MyException(R.РодительскаяФормаОчиста);


                                                     new DeleteHeader(viewItem.ID_Int.Invoke(), form.AllItems).Delete();
                                                     new DeleteHeader(viewItem.ID_Med.Invoke(), form.AllItems).Delete();
                                                     new DeleteHeader(viewItem.ID_Pens.Invoke(), form.AllItems).Delete();
                                                     new DeleteHeader(viewItem.ID_DD_1.Invoke(), form.AllItems).Delete();
                                                     new DeleteHeader(viewItem.ID_DD_2.Invoke(), form.AllItems).Delete();


                                                     if (form.CanUndo)
                                                         form.AddUndo("warning");
                                                 }
                                             });
        }

        /// <summary>
        /// Returns true for any parameter, so bound controls always stay enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanExecute(object parameter)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanDelete(IVM_SimpleItem _viewItem) { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Ask(IVM_SimpleItem[] viewItems) { return true; }


        /// <summary>
        /// Returns true for any count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Ask(int _count = 1) { return true; }

        /// <summary>
        /// Handlers are attached to CommandManager.RequerySuggested, which WPF raises on input and
        /// focus changes, so bound controls recheck CanExecute at those moments.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantDelegateCreation")]
        public event EventHandler CanExecuteChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { CommandManager.RequerySuggested += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
