// Stands in for the missing CaltabexDatabase library: material records by code (and ownership text or code type), by id,
// and the group record of a code type (table m_path).
using System;
using System.Linq;
using ArosCore.Interfaces.Records.Resources;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.M_PATH
{
    public static class M_PATH_Finders
    {
        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0", code);

        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code, string ownership) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0 AND ownership = @p1", code, ownership);

        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code, CostCode.enumType codeType) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0 AND code_type = @p1", code, (int)codeType);

        public static Item M_PATH_Find_Id(this ReferenceConnection connection, Guid id) =>
            PathItem.Find<Item>(connection, "m_path", "id = @p0", id);

        public static Item M_PATH_Find_Group(this ReferenceConnection connection, string group, CostCode.enumType codeType) =>
            connection.Select<Item>("SELECT * FROM m_path WHERE code = @p0 AND code_type = @p1", group, (int)codeType).FirstOrDefault();
    }
}
