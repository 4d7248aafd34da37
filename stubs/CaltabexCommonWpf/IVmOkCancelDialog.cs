// Stands in for the missing CaltabexCommonWpf library: the contract of an OK/Cancel dialog's view
// model (025's IVmEditEstimateDialog extends it); no member of it is used in the repository.
namespace CaltabexCommonWpf.BaseViewModel
{
    public interface IVmOkCancelDialog
    {
    }
}
