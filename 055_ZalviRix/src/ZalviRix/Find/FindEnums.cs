/*
 * Enumerates search settings: how conditions combine, which field and target are searched, and the
 * match mode.
 */
namespace ZalviRix.Find
{
    public enum AndOr : byte
    {
        And = 0,
        Or = 1,
        Else = 2
    }

    /// <summary>
    /// Поле, по которому выполняется поиск
    /// </summary>
    public enum ByField : byte
    {
        Code = 0,
        Name = 1,
        Fullname = 2
    }

    /// <summary>
    /// Цель поиска
    /// </summary>
    public enum ByTarget : byte
    {
        /// <summary>
        /// Values are powers of two, so targets can be combined with OR: Price | ResourceM gives 5,
        /// and a single bit test recovers each target.
        /// </summary>
        Price = 1,
        ResourceX = 2,
        ResourceM = 4
    }

    public enum Like : byte
    {
        Left = 0,
        Like = 1
    }
}
