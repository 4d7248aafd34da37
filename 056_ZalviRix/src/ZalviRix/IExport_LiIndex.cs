/*
 * Contract for the monthly index export, run either for one month through Execute or directly on
 * given files through InternalGo.
 */
using System;
using System.Windows.Forms;

namespace ZalviRix
{
    interface IExport_LiIndex
    {
        void Execute(Guid key, Form owner, SExport_LiIndexMonth month, object[] guardants);

        object InternalGo(Form owner, string[] filenames);
    }
}
