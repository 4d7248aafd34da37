// Stands in for the missing DaDogovorRtf library: the shared RTF contract service, of which the
// program calls only the stop at shutdown. Nothing here starts work, so stopping only marks it.
namespace DaDogovorRtf.DaDogovor
{
    public class DaRtfDogovorService
    {
        private static readonly DaRtfDogovorService _service = new DaRtfDogovorService();

        public static DaRtfDogovorService RtfDogovorService
        {
            get { return _service; }
        }

        public bool IsStopped { get; private set; }

        public void Stop2()
        {
            IsStopped = true;
        }
    }
}
