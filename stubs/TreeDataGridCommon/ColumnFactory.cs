// Stands in for the missing grid library's column factory (namespace
// CaltabexCommonWpf.TreeDataGrid.Column). A saved column setting names its column by field name
// ("Code", "Name", ...); the column made binds the row's DG_Display<field> while showing and
// DG_<field>Editing while editing, the naming of the row cell contracts (MellaTix.DataProvider).
// The real factory's own table of fields, kinds and templates is not known: a field without a
// name gives no column.
using TreeDataGridCommon;
using MellaTix.Column;

namespace CaltabexCommonWpf.TreeDataGrid.Column
{
    public sealed class ColumnFactory
    {
        public static ColumnFactory Instance { get; } = new ColumnFactory();

        private ColumnFactory() { }

        /// <summary>A new column for the field, or null when the field has no name.</summary>
        public IVM_LayerColumn TryGenColumn(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
                return null;
            return new CvmLayerColumn
            {
                Name = fieldName,
                BindingPath = "DG_Display" + fieldName,
                BindingPathEditing = "DG_" + fieldName + "Editing"
            };
        }
    }
}
