/*
 * Describes the normative base an estimate layer is built on, as IVM_Layer.VmBaseData hands it
 * out; the act columns (011's CvmActViewColumns) are built only for a monolith base.
 */
namespace ElneRa.Interfaces
{
    public interface IVmBaseData
    {
        bool IsMonolith { get; }
    }
}
