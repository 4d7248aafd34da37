/*
 * Plugins implement IRbRoot, where GetTp produces an ITpStream from a form and LoadTp reads one
 * back.
 */
using System.Windows.Forms;

namespace EvtaVo.Rb.Public {
    public interface IRbRoot {
        string NAME { get; }
        ITpStream GetTp(Form form);
        bool LoadTp(Form form, Control control , ITpStream stream );
    }
}
