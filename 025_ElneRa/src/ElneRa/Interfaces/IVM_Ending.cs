/*
 * Describes an item with read-only Applay flags for material, machine, SalaryWorking and
 * SalaryMachinist, plus ApplayAll.
 */
namespace ElneRa.Interfaces
{
    public interface IVM_Ending: IVM_Item0
    {
        bool ApplayMaterial { get; }
        bool ApplayMachine { get; }
        bool ApplaySalaryWorking { get; }
        bool ApplaySalaryMachinist { get; }
        bool ApplayAll { get; }
    }
}
