// Stands in for the missing CaltabexDatabase library: machine records of 009's X_PATH by code (and code type) or id,
// and the rates of a machine path (the items of the code type under its group, division, style and, when given,
// specialization nodes).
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
            PathItem.Find<Item>(connection, "x_path", "code = @p0 AND type = @p1", code, (int)codeType);

        public static Item X_PATH_Find_Id(this ReferenceConnection connection, Guid id) =>
            PathItem.Find<Item>(connection, "x_path", "id = @p0", id);

        public static List<PathRate> X_PATH_Find_InfByPatch_Public_Cached(this ReferenceConnection connection, CostCode.enumType typeRate,
            string patch1, string patch2, string patch3, string patch4) =>
            PathItem.Rates(connection, "x_path", (int)typeRate, patch1, patch2, patch3, patch4);
    }
}
