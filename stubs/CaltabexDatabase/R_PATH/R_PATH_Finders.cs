// Stands in for the missing CaltabexDatabase library: rate records by code or id, and the public list of a type system (table r_path).
using System;
using System.Collections.Generic;
using System.Linq;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.R_PATH
{
    public static class R_PATH_Finders
    {
        public static Item R_PATH_Find_Code(this ReferenceConnection connection, string code) =>
            connection.Select<Item>("SELECT * FROM r_path WHERE code = @p0", code).FirstOrDefault();

        public static Item R_PATH_Find_Id(this ReferenceConnection connection, Guid id) =>
            connection.Select<Item>("SELECT * FROM r_path WHERE id = @p0", id).FirstOrDefault();

        public static List<R_PATH_PackAll> R_PATH_All_Public(this ReferenceConnection connection, int typeSystem) =>
            connection.Select<R_PATH_PackAll>("SELECT * FROM r_path WHERE type_system = @p0", typeSystem);
    }
}
