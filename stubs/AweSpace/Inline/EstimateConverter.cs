// Stands in for the missing AweSpace library: the queries for the child records of an old estimate and the records of a folder
// (the rows whose Parent is the estimate's number or the folder's id, given as the parameter @id).
using System;
using ArosCommon.Connection.Table;

namespace AweSpace.Inline
{
    public static class EstimateConverter
    {
        public static string GetScriptForChild(int id) =>
            "SELECT * FROM " + EstimateTable.TableName + " WHERE " + EstimateTableFields.Parent_field + " = @id";

        public static string GetScriptForFolder(Guid id) =>
            "SELECT * FROM " + EstimateTable.TableName + " WHERE " + EstimateTableFields.Parent_field + " = @id";
    }
}
