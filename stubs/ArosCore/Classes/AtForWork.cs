// Stands in for the missing ArosCore library (the estimate model): the work link of a job record: the equipment,
// workers, machines and materials its work takes.
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes
{
    public class AtForWork
    {
        public IList<IEstimateMainResource> Equipments { get; } = new List<IEstimateMainResource>();

        public IList<IEstimateMainResource> Workers { get; } = new List<IEstimateMainResource>();

        public IList<IEstimateMainResource> Machines { get; } = new List<IEstimateMainResource>();

        public IList<IEstimateMainResource> Materials { get; } = new List<IEstimateMainResource>();

        public bool IsEmpty() => !Equipments.Concat(Workers).Concat(Machines).Concat(Materials).Any();

        public void ClearEquipments() => Equipments.Clear();

        public void ClearWorkers() => Workers.Clear();

        public void ClearMachines() => Machines.Clear();

        public void ClearMaterials() => Materials.Clear();
    }
}
