/*
 * View model of the template-based import into a composite estimate: the row to import under and
 * whether that row is a section (group) or a work.
 */
using CaltabexCommonWpf.BaseViewModel;

namespace ArosLeader.ViewModel.Import
{
    public class VmImportToCompositeEstimateTable : SimpleVM
    {
        public VmImportToCompositeEstimateTable(int rowId, bool isGroup)
        {
            RowId = rowId;
            IsGroup = isGroup;
        }

        public int RowId { get; private set; }

        public bool IsGroup { get; private set; }
    }
}
