// Stands in for the missing CaltabexDatabase library: the rates of a material path (table m_path_inf).
using System.Collections.Generic;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.M_PATH.Cached
{
    public static class M_PATH_CachedFinders
    {
        public static List<PathRate> M_PATH_Find_InfByPatch_Public_Cached(this ReferenceConnection connection, string patch1, string patch2, string patch3) =>
            connection.Select<PathRate>("SELECT * FROM m_path_inf WHERE patch1 = @p0 AND patch2 = @p1 AND patch3 = @p2", patch1, patch2, patch3);
    }
}
