/*
 * Holds fixed Guid keys, one per table column, grouped into nested static classes by kind of
 * table, so that settings code can find a column's stored configuration by key. Every key is a
 * static auto-property with a private setter. Code anywhere can read a key, but only code inside
 * the declaring nested class can assign it. One value per property is shared by all readers in the
 * process. Because Guid is a value type, each read hands back a copy that compares by value. Each
 * nested class's static constructor gives its keys their fixed values.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace EvroNix.EstimateLocal.Columns
{
  /// <summary>
  /// This class only groups the nested classes: a static class cannot be instantiated or derived
  /// from, so each key is reached by its full path, for example KnownColumnsGuids.Resource.Code.
  /// </summary>
  public static class KnownColumnsGuids
  {
    /// <summary>
    /// Gives every key of a group a fixed value: a Guid made from the SHA-1 hash of the group's
    /// and the key's names, the same in every run and different for every key. The values are made
    /// up (the original keys are in no file of the repository), so column files saved by another
    /// build of the program do not match them.
    /// </summary>
    private static void Assign(Type group)
    {
      using (var sha1 = SHA1.Create())
        foreach (var key in group.GetProperties(BindingFlags.Public | BindingFlags.Static))
        {
          var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(group.Name + "." + key.Name));
          Array.Resize(ref hash, 16);
          key.SetValue(null, new Guid(hash));
        }
    }

    /// <summary>
    /// Columns that other tables also have, such as Image, Code, Name and Unit, are declared again
    /// here rather than reused, so SourcebookColumnGuids.Code and BasicAndIndexes.Code are separate
    /// properties and code must pick the group that matches its table.
    /// </summary>
    public static class SourcebookColumnGuids
    {
      static SourcebookColumnGuids() { Assign(typeof(SourcebookColumnGuids)); }

      /// <summary>
      /// The private setter makes the compiler reject any assignment from outside
      /// SourcebookColumnGuids, even from the enclosing KnownColumnsGuids, so a key in this group
      /// can only be set within this nested class.
      /// </summary>
      public static Guid Image { get; private set; }
      public static Guid PlusMinus { get; private set; }
      public static Guid Npp { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid Unit { get; private set; }
      public static Guid VolumeByOne { get; private set; }
      /// <summary>
      /// Volume is kept as two keys, per one and per project, where BasicAndIndexes has a single
      /// Volume key.
      /// </summary>
      public static Guid VolumeByProject { get; private set; }
      public static Guid CostUnitTotal { get; private set; }
      public static Guid CostTotal { get; private set; }
      /// <summary>
      /// Each numbered sourcebook gets its own block of a different width: 5 columns for sourcebook
      /// 1, 3 each for 2 and 3, 4 each for 4, 5 and 7, 6 for 6, 5 for 8 and 3 for 9, so a block's
      /// size cannot be inferred from its neighbours.
      /// </summary>
      public static Guid Sourcebook1Column1 { get; private set; }
      public static Guid Sourcebook1Column2 { get; private set; }
      public static Guid Sourcebook1Column3 { get; private set; }
      public static Guid Sourcebook1Column4 { get; private set; }
      public static Guid Sourcebook1Column5 { get; private set; }
      public static Guid Sourcebook2Column1 { get; private set; }
      public static Guid Sourcebook2Column2 { get; private set; }
      public static Guid Sourcebook2Column3 { get; private set; }

      public static Guid Sourcebook3Column1 { get; private set; }
      public static Guid Sourcebook3Column2 { get; private set; }
      public static Guid Sourcebook3Column3 { get; private set; }

      public static Guid Sourcebook4Column1 { get; private set; }
      public static Guid Sourcebook4Column2 { get; private set; }
      public static Guid Sourcebook4Column3 { get; private set; }
      public static Guid Sourcebook4Column4 { get; private set; }

      public static Guid Sourcebook5Column1 { get; private set; }
      public static Guid Sourcebook5Column2 { get; private set; }
      public static Guid Sourcebook5Column3 { get; private set; }
      public static Guid Sourcebook5Column4 { get; private set; }

      public static Guid Sourcebook6Column1 { get; private set; }
      public static Guid Sourcebook6Column2 { get; private set; }
      public static Guid Sourcebook6Column3 { get; private set; }
      public static Guid Sourcebook6Column4 { get; private set; }
      public static Guid Sourcebook6Column5 { get; private set; }
      public static Guid Sourcebook6Column6 { get; private set; }

      public static Guid Sourcebook7Column1 { get; private set; }
      public static Guid Sourcebook7Column2 { get; private set; }
      public static Guid Sourcebook7Column3 { get; private set; }
      public static Guid Sourcebook7Column4 { get; private set; }

      public static Guid Sourcebook8Column1 { get; private set; }
      public static Guid Sourcebook8Column2 { get; private set; }
      public static Guid Sourcebook8Column3 { get; private set; }
      public static Guid Sourcebook8Column4 { get; private set; }
      public static Guid Sourcebook8Column5 { get; private set; }

      public static Guid Sourcebook9Column1 { get; private set; }
      public static Guid Sourcebook9Column2 { get; private set; }
      public static Guid Sourcebook9Column3 { get; private set; }

      /// <summary>
      /// Per-unit and total worker labour are separate keys, so each of the two columns keeps its
      /// own configuration.
      /// </summary>
      public static Guid UnitJobWorkers { get; private set; }
      public static Guid JobWorkers { get; private set; }

      public static Guid Executor { get; private set; }
      public static Guid Notes { get; private set; }
    }

    /// <summary>
    /// Unlike the sourcebook group, this one splits both the per-unit cost and the total cost into
    /// work salary, machines, salary and materials, giving four breakdown keys next to each of
    /// CostUnitTotal and CostTotal.
    /// </summary>
    public static class BasicAndIndexes
    {
      static BasicAndIndexes() { Assign(typeof(BasicAndIndexes)); }

      public static Guid Image { get; private set; }
      public static Guid PlusMinus { get; private set; }
      public static Guid Npp { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid Volume { get; private set; }
      public static Guid Unit { get; private set; }
      public static Guid CostUnitTotal { get; private set; }
      public static Guid CostUnitWorkSalary { get; private set; }
      public static Guid CostUnitMachines { get; private set; }
      public static Guid CostUnitSalary { get; private set; }
      public static Guid CostUnitMaterials { get; private set; }
      public static Guid CostTotal { get; private set; }
      public static Guid CostWorkSalary { get; private set; }
      public static Guid CostMachines { get; private set; }
      public static Guid CostSalary { get; private set; }
      public static Guid CostMaterials { get; private set; }
      /// <summary>
      /// Labour is split into workers and machinists, each with a per-unit key and a total key, so
      /// four labour keys in all.
      /// </summary>
      public static Guid UnitJobWorkers { get; private set; }
      public static Guid JobWorkers { get; private set; }
      public static Guid UnitJobMachinists { get; private set; }
      public static Guid JobMachinists { get; private set; }
      public static Guid AverageDischargeWorkers { get; private set; }
      public static Guid Executor { get; private set; }
      public static Guid Notes { get; private set; }
    }

    /// <summary>
    /// Cost appears twice here, basic and current, each as a per-unit key and an all key, so this
    /// group has four cost keys where the sourcebook group has two.
    /// </summary>
    public static class Resource
    {
      static Resource() { Assign(typeof(Resource)); }

      public static Guid Image { get; private set; }
      public static Guid PlusMinus { get; private set; }
      public static Guid Npp { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid VolumeByOne { get; private set; }
      public static Guid VolumeByProject { get; private set; }
      public static Guid Unit { get; private set; }
      public static Guid AverageDischargeWorkers { get; private set; }
      public static Guid BasicCostUnit { get; private set; }
      public static Guid BasicCostAll { get; private set; }
      public static Guid CurrentCostUnit { get; private set; }
      public static Guid CurrentCostAll { get; private set; }

      public static Guid Executor { get; private set; }
      public static Guid Notes { get; private set; }
    }

    /// <summary>
    /// This group declares ReplaceImage and FgisCost, which no other group has, and leaves out
    /// PlusMinus and Npp; cost keys are single BasicCost and CurrentCost keys rather than unit and
    /// total pairs.
    /// </summary>
    public static class LetterRCommon
    {
      static LetterRCommon() { Assign(typeof(LetterRCommon)); }

      public static Guid Image { get; private set; }
      public static Guid ReplaceImage { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid VolumeOne { get; private set; }
      public static Guid Volume { get; private set; }
      public static Guid Unit { get; private set; }
      public static Guid AverageDischargeWorkers { get; private set; }
      public static Guid BasicCost { get; private set; }
      public static Guid CurrentCost { get; private set; }
      public static Guid FgisCost { get; private set; }

      public static Guid Executor { get; private set; }
      public static Guid Notes { get; private set; }
    }

    /// <summary>
    /// Holds one key and repeats none of LetterRCommon's columns, so a caller that needs both sets
    /// must read from the two classes separately.
    /// </summary>
    public static class LetterRElectro
    {
      static LetterRElectro() { Assign(typeof(LetterRElectro)); }

      public static Guid PowerConsumption { get; private set; }
    }

    /// <summary>
    /// The keys fall into runs: the estimate's volume and total cost, the act's volume, percent,
    /// unit cost and total cost, and the rest volume and rest cost, followed by labour and the
    /// closing Executor and Notes.
    /// </summary>
    public static class ActCommon
    {
      static ActCommon() { Assign(typeof(ActCommon)); }

      public static Guid Image { get; private set; }
      public static Guid PlusMinus { get; private set; }
      public static Guid Npp { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid Unit { get; private set; }

      public static Guid EstimateVolume { get; private set; }
      public static Guid EstimateTotalCost { get; private set; }

      public static Guid ActVolume { get; private set; }
      public static Guid ActPercent { get; private set; }
      public static Guid ActCostUnit { get; private set; }
      public static Guid ActTotalCost { get; private set; }
      public static Guid ActRestVolume { get; private set; }
      public static Guid ActRestCost { get; private set; }

      public static Guid JobWorkers { get; private set; }
      public static Guid JobMachinists { get; private set; }

      public static Guid Executor { get; private set; }
      public static Guid Notes { get; private set; }
    }

    /// <summary>
    /// Like LetterRElectro and ActResource, this class holds only the keys declared in it and has
    /// no Image, Code or Name of its own.
    /// </summary>
    public static class ActBasickAndIndexes
    {
      static ActBasickAndIndexes() { Assign(typeof(ActBasickAndIndexes)); }

      public static Guid DirectCostUnit { get; private set; }
    }

    public static class ActResource
    {
      static ActResource() { Assign(typeof(ActResource)); }

      public static Guid VolumeByOne { get; private set; }
      public static Guid CostUnit { get; private set; }
    }

    /// <summary>
    /// This is the smallest complete table group: five keys, with no Npp, volume or per-unit cost
    /// key.
    /// </summary>
    public static class TransportReferences
    {
      static TransportReferences() { Assign(typeof(TransportReferences)); }

      public static Guid Image { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid Unit { get; private set; }
      public static Guid CostTotal { get; private set; }
    }

    /// <summary>
    /// The keys from Npp through CostTotal share their names with ResourceStatement, but being
    /// declared here they are separate properties, and this group has no Unit, cargo or transport
    /// keys.
    /// </summary>
    public static class TransportPlan
    {
      static TransportPlan() { Assign(typeof(TransportPlan)); }

      public static Guid Npp { get; private set; }
      public static Guid Image { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid GrossMass { get; private set; }
      public static Guid CostUnit { get; private set; }
      public static Guid Charge { get; private set; }
      public static Guid Distance { get; private set; }
      public static Guid CostTotal { get; private set; }
    }

    /// <summary>
    /// This group repeats TransportPlan's key names, adds Unit after CostTotal, then adds
    /// CargoClass, FrancoType, ZsrCoeff, ZsrCost, TransportType, TransportCost and
    /// LoadingAndUnLoadingCost.
    /// </summary>
    public static class ResourceStatement
    {
      static ResourceStatement() { Assign(typeof(ResourceStatement)); }

      public static Guid Npp { get; private set; }
      public static Guid Image { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid GrossMass { get; private set; }
      public static Guid CostUnit { get; private set; }
      public static Guid Charge { get; private set; }
      public static Guid Distance { get; private set; }
      public static Guid CostTotal { get; private set; }
      public static Guid Unit { get; private set; }

      public static Guid CargoClass { get; private set; }
      public static Guid FrancoType { get; private set; }
      public static Guid ZsrCoeff { get; private set; }
      public static Guid ZsrCost { get; private set; }
      public static Guid TransportType { get; private set; }
      public static Guid TransportCost { get; private set; }
      public static Guid LoadingAndUnLoadingCost { get; private set; }
    }


    /// <summary>
    /// Compared with ResourceStatement, this group drops Distance and TransportType and replaces
    /// the single TransportCost and LoadingAndUnLoadingCost with One and Two variants, so keys
    /// cannot be mapped between the two statement groups by name alone.
    /// </summary>
    public static class ResourceStatementAverage
    {
      static ResourceStatementAverage() { Assign(typeof(ResourceStatementAverage)); }

      public static Guid Npp { get; private set; }
      public static Guid Image { get; private set; }
      public static Guid Code { get; private set; }
      public static Guid Name { get; private set; }
      public static Guid GrossMass { get; private set; }
      public static Guid CostUnit { get; private set; }
      public static Guid Charge { get; private set; }
      public static Guid CostTotal { get; private set; }
      public static Guid Unit { get; private set; }

      public static Guid CargoClass { get; private set; }
      public static Guid FrancoType { get; private set; }
      public static Guid ZsrCoeff { get; private set; }
      public static Guid ZsrCost { get; private set; }

      /// <summary>
      /// Each One key has a matching Two key with the same name stem below, making four transport
      /// and loading keys in all.
      /// </summary>
      public static Guid TransportCostOne { get; private set; }
      public static Guid LoadingAndUnLoadingCostOne { get; private set; }

      public static Guid TransportCostTwo { get; private set; }
      public static Guid LoadingAndUnLoadingCostTwo { get; private set; }
    }
  }
}
