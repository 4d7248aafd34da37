/*
 * Event data carrying an IRbRoot, set once in the constructor; the private setter keeps handlers
 * from replacing it.
 */
using EvtaVo.Rb.Public;

namespace ZalviRix
{
	public class TechnicalPartOpenEventArgs : System.EventArgs
	{
		public TechnicalPartOpenEventArgs(IRbRoot root)
		{
			Root = root;
		}
        public IRbRoot Root
    {   
            get {  return _root; }
    private
            set { _root = value; }
        }

        private IRbRoot _root;
    }
}
