// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the headers an estimate's costs are grouped under.
namespace braleRen.EstimateCalculator
{
    public enum EnumEstimateHeader
    {
        Equipment,
        MainMaterial,
        Material,
        Salary,
        OverHeadExpenses,
        EEV,
        Machine,
        Transportation,
        DirectCost,
        EmployeeMachine,
        ContractMachines,
        MachineTransportationExpenses,
        OverHead,
        AmongMachines_wz,
        UN_13_1_CostOfJobsInProductionFacilities
    }
}
