// Stands in for the missing CaltabexDatabase library: machine records by code (and code type) or id (table x_path), and
// the rates of a machine path (table x_path_inf; no specialization matches an empty one).
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Records.Resources;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.X_PATH
{
    public static class X_PATH_Finders
    {
        public static Item X_PATH_Find_Code(this ReferenceConnection connection, string code) =>
            PathItem.Find<Item>(connection, "x_path", "code = @p0", code);

        public static Item X_PATH_Find_Code(this ReferenceConnection connection, string code, CostCode.enumType codeType) =>
            PathItem.Find<Item>(connection, "x_path", "code = @p0 AND code_type = @p1", code, (int)codeType);

        public static Item X_PATH_Find_Id(this ReferenceConnection connection, Guid id) =>
            PathItem.Find<Item>(connection, "x_path", "id = @p0", id);

        public static List<PathRate> X_PATH_Find_InfByPatch_Public_Cached(this ReferenceConnection connection, CostCode.enumType typeRate,
            string patch1, string patch2, string patch3, string patch4) =>
            connection.Select<PathRate>("SELECT * FROM x_path_inf WHERE type_rate = @p0 AND patch1 = @p1 AND patch2 = @p2 AND patch3 = @p3 " +
                "AND COALESCE(patch4, '') = @p4", (int)typeRate, patch1, patch2, patch3, patch4 ?? "");
    }
}
