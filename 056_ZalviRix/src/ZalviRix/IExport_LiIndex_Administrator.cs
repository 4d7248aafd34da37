/*
 * Administrator variant of the index export; unlike the regular one, Execute takes no key or
 * guardants.
 */
using System.Windows.Forms;

namespace ZalviRix
{
    interface IExport_LiIndex_Administrator
    {
        void Execute(Form owner, SExport_LiIndexMonth month);
    }
}
