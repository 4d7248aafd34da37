/*
 * The column of an object estimate's grid that holds the reference reader's value (the part of
 * 058's xArosSprComWriteRead that only the program uses): the grid moves its cursor to it.
 */
namespace xArosSprComWriteRead
{
    public class IskComWriteRead
    {
    }
}
