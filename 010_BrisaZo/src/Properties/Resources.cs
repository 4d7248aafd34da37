/*
 * The SQL texts the reference lists read and write, in place of the absent resource file. Staff and
 * sections are 1C catalogs of the year database (_Reference166, _Reference205, type systems
 * _Reference384), with the columns the lists' inserts write; line-ending schemes are the
 * LI_ENDING_SCHEME table. {0} in UpdateActiveLineEndingByIdSql is the scheme's id as hex digits.
 */
namespace BrisaZo.Properties
{
    internal static class Resources
    {
        internal const string StaffSelectSql =
            "SELECT [_IDRRef] ID, [_Fld1005] NAME, [_Marked] DELETED FROM [_Reference166]";

        internal const string SectionSelectSql =
            "SELECT s.[_IDRRef] ID, s.[_Description] NAME, t.[_Code] TYPE_SYSTEM, s.[_Marked] DELETED " +
            "FROM [_Reference205] s LEFT JOIN [_Reference384] t ON t.[_IDRRef] = s.[_Fld6460RRef]";

        internal const string LineEndingSchemeSelectSql =
            "SELECT ID, NAME, REGION, IS_DEFAULT, COMMENT DESCRIPTION, NAME SHORT_DESCRIPTION FROM LI_ENDING_SCHEME WHERE XDELETED = 0";

        internal const string UpdateActiveLineEndingByIdSql =
            "UPDATE LI_ENDING_SCHEME SET IS_DEFAULT = CASE WHEN ID = CONVERT(uniqueidentifier, 0x{0}) THEN 1 ELSE 0 END " +
            "WHERE REGION = (SELECT REGION FROM LI_ENDING_SCHEME WHERE ID = CONVERT(uniqueidentifier, 0x{0}))";
    }
}
