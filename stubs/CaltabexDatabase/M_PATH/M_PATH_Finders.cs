// Stands in for the missing CaltabexDatabase library: material records of 009's M_PATH by code (and ownership text or
// code type), by id, and the group node of a code type.
using System;
using ArosCore.Interfaces.Records.Resources;
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.M_PATH
{
    public static class M_PATH_Finders
    {
        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0", code);

        // Made up: M_PATH has no ownership column; the ownership text ("в соб", "в поль") is kept in CODE_FORMATTED_PS.
        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code, string ownership) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0 AND code_formatted_ps = @p1", code, ownership);

        public static Item M_PATH_Find_Code(this ReferenceConnection connection, string code, CostCode.enumType codeType) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0 AND type = @p1", code, (int)codeType);

        public static Item M_PATH_Find_Id(this ReferenceConnection connection, Guid id) =>
            PathItem.Find<Item>(connection, "m_path", "id = @p0", id);

        public static Item M_PATH_Find_Group(this ReferenceConnection connection, string group, CostCode.enumType codeType) =>
            PathItem.Find<Item>(connection, "m_path", "code = @p0 AND type = @p1 AND COALESCE(is_group, false)", group, (int)codeType);
    }
}
