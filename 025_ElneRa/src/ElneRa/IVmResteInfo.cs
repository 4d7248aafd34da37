/*
 * Exposes ActResteVolumePersent as a double and declares RecalcPriceFromResourcesMode, whose
 * values are full, salary, machines and materials.
 */
namespace ElneRa
{
    public interface IVmResteInfo
    {
        double ActResteVolumePersent { get; }
    }


    public enum RecalcPriceFromResourcesMode
    {
        Full,
        Salary,
        Machines,
        Materials
    }
}
