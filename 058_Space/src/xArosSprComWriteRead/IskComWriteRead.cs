/*
 * The type 016's object-estimate view names (typeof) to move its grid cursor to the column bound to
 * it; nothing of it beyond the type is used.
 */
namespace xArosSprComWriteRead
{
    public class IskComWriteRead
    {
    }
}
