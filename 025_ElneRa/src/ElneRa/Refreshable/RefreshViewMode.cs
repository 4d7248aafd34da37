/*
 * Lists refresh levels from None, through InvalidateBindings, up to rebuilding the columns, the
 * context and the view together.
 */
namespace ElneRa.Refreshable
{
    public enum RefreshViewMode
    {
        None,
        InvalidateBindings,
        RebildView,
        RebildColumnsAndRebildView,
        RebildContextAndRebildView,
        RebildColumnsAndRebildContextAndRebildView
    }
}
