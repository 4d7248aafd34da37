// Stands in for the missing ArosCore library (the estimate model): the kind of staff a labour
// resource stands for (027 maps the old SUA_Workers onto these).
namespace ArosCore.Interfaces.Fields
{
    public enum EstimateJobType
    {
        None,
        Officers,
        Workers,
        Drivers
    }
}
