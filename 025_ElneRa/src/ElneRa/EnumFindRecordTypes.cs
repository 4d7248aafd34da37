/*
 * Record categories tested by IVM_Item0.CheckRecordType and HaveRecordsInSubTree. Main and
 * freestanding materials, machines and resources each have replaced, replacement and Any variants.
 * Members are numbered implicitly, so inserting one shifts every later value, which matters
 * wherever the numbers are stored.
 */
namespace ElneRa
{
    public enum EnumFindRecordTypes
    {
        NrRecord, SpRecord, RiseInWinter, Ending, Index, Charge, JobRecord, TextRecord, SupportMaterial, MainMaterial,
        MainMaterialReplaced, MainMaterialReplacement, AnyMainMaterial, FreestandingMaterial,
        FreestandingMaterialReplaced, FreestandingMaterialReplacement, AnyFreestandingMaterial,
        SupportMachine, MainMachine, MainMachineReplaced, MainMachineReplacement, AnyMainMachine, FreestandingMachine,
        FreestandingMachineReplaced, FreestandingMachineReplacement, AnyFreestandingMachine,
        SupportResource, MainResource, MainResourceReplaced, MainResourceReplacement, AnyMainResource,
        FreestandingResource, FreestandingResourceReplaced, FreestandingResourceReplacement, AnyFreestandingResource,
        Price,
        AnyTotalInfo, AnyTotal, SectionTotal, LayerTotal, Section, Layer

    }
}
