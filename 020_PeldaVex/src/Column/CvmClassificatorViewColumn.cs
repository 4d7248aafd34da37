/*
 * A column of the classificator / resource statement grid, made from its column key: the key's name
 * is the column's name and its registry field name (saved with the column's settings), the key is
 * its Columnsubtype, and its content type is the ResourceStatement kind of that name where one
 * exists. ColumnType is the registry's numeric column type (NumericColumnType) that the cell style
 * selector reads.
 */
using System;
using MellaTix.Column;
using TreeDataGridCommon;

namespace PeldaVex.Column
{
    public class CvmClassificatorViewColumn : CvmLayerColumn
    {
        public enum NumericColumnType
        {
            Default = 0,
            PlusMinusButtonsColumn = 1
        }

        public CvmClassificatorViewColumn(string registryFieldName, Guid columnsubtype, int columnType = 0)
        {
            EnumLayerColumnType type;
            Name = RegistryFieldName = registryFieldName;
            Columnsubtype = columnsubtype;
            ColumnType = columnType;
            Type = Enum.TryParse("ResourceStatement" + registryFieldName, out type) ? type : EnumLayerColumnType.LctUndefined;
        }

        public string RegistryFieldName { get; }

        public new int ColumnType { get; }
    }
}
