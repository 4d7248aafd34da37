/*
 * Describes a resource tagged with an EstimateJobType and a double Range.
 */
using ArosCore.Interfaces.Fields;
namespace ElneRa.Interfaces
{
    public interface IVmJobResource : IVM_Resource
    {
        EstimateJobType JobType { get;}

        double Range { get; }
    }
}
