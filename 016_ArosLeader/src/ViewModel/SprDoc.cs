/*
 * A row of the documents reference (SprDoc): its set, its user and its full code.
 */
namespace ArosLeader.ViewModel
{
    public class SprDoc
    {
        public long Id_Nabor { get; set; }

        public long Id_User { get; set; }

        public string FullCode { get; set; }
    }
}
