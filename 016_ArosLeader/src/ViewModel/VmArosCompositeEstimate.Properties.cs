/*
 * The rest of VmArosCompositeEstimate: the composite estimate it shows and its id, the user's name
 * and password for the print server, the cell under the cursor, the selected rows of the two
 * estimate lists, the printing choices (numbering by lines, the region and its type, the executor)
 * and the read-only mode, which refuses the commands that change the estimate.
 */
using System.Windows;

namespace ArosLeader.ViewModel
{
    public partial class VmArosCompositeEstimate
    {
        public IArosObjecctEstimate ArosObjecctEstimate { get; set; }

        public int ArosId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public Point CellPoint { get; set; }

        public int SelectedIndexUp { get; set; } = -1;

        public int SelectedIndexDown { get; set; } = -1;

        public bool LineNumeration { get; set; }

        public string SelectedRegion { get; set; }

        public string SelectedRegionType { get; set; }

        public ExecutorInfo CurrentExecutor { get; set; } = new ExecutorInfo();

        public bool IsReadOnlyMode { get; set; }
    }
}
