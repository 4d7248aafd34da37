/*
 * Kinds of row in the estimate tree, read through IVM_Item0.Type; members take implicit values
 * from zero in declared order.
 */
namespace ElneRa
{
    public enum EnumItemType
    {
        Estimate,
        Section, SubSection, Price,
        Material, Machine, MainMaterial,
        Equipment, MainMachine, JobResource, Nr, Sp, RiseInWinter,
        Ending, Text, Resource, Total, TotalLayer, Index, Charge
    }
}
