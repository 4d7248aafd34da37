/*
 * The import plugins. The import from the old Arosw2000 database needs that database, which is not
 * here, so it is refused.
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
                throw new NotSupportedException("База Arosw2000 не подключена.");
            }
        }
    }
}
