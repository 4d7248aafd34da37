/*
 * The kinds of a composite estimate's columns that hold entered data: prices and the customer's
 * data (a cell with neither holds only derived data).
 */
namespace ArosLeader.ViewModel
{
    public enum ArosColumnType
    {
        Price,
        Customer
    }
}
