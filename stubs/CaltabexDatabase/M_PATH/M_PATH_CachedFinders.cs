// Stands in for the missing CaltabexDatabase library: the rates of a material path (the items under its group,
// division and style nodes of 009's M_PATH).
using System.Collections.Generic;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.M_PATH.Cached
{
    public static class M_PATH_CachedFinders
    {
        public static List<PathRate> M_PATH_Find_InfByPatch_Public_Cached(this ReferenceConnection connection, string patch1, string patch2, string patch3) =>
            PathItem.Rates(connection, "m_path", null, patch1, patch2, patch3);
    }
}
