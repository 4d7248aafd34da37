// Stands in for the missing List_Table library: the table (grid) template a tree form hands to
// Estimate_Call, known by its table name.
namespace List_Table
{
    public class Table_Template
    {
        public string TableName { get; set; }
    }
}
