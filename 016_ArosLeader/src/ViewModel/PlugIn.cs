/*
 * The import plugins. The import from the old Arosw2000 database needs that database, which is not
 * here, so it is refused through 021's message dialog.
 */
using System;

namespace ArosLeader.ViewModel
{
    public static class PlugIn
    {
        public static class BarrelPlugin<T>
        {
            public static void ImportArosw2000(Guid? parentId)
            {
                TalbeTro.MessageDialog.ShowInformation("База Arosw2000 не подключена.");
            }
        }
    }
}
