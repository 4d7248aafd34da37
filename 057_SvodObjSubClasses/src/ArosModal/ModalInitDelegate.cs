/*
 * The modal-init procedure that Skeleton.DelegateInitialize registers: it prepares a modal edit form.
 */
namespace ArosModal
{
    public delegate void ModalInitDelegate(ModalEditForm form);
}
