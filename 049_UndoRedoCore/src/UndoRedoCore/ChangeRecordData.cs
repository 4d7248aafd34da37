// Progress of the record work of a database command list (missing from the first commit; UndoRedoCore):
// the bulk commands raise Percent per step, hide the progress display and leave a log line.
namespace UndoRedoCore
{
    public class ChangeRecordData
    {
        public double Percent { get; set; }

        public bool Visible { get; set; }

        public string Log { get; set; }
    }
}
