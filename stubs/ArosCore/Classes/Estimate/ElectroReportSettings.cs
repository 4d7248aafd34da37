// Stands in for the missing ArosCore library (the estimate model): settings of an estimate (ElectroReportSettings).
namespace ArosCore.Classes.Estimate
{
    public class ElectroReportSettings
    {
    }
}
