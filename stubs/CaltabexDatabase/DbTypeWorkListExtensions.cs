// Stands in for the missing BrisaZo contract library: looking up and adding a kind of work (by its classification id and
// type system) in BrisaZo's list of kinds of work.
using System;
using System.Linq;
using BrisaZo.TypeWork;

namespace BrisaZo.Contract.TypeWork
{
    public static class DbTypeWorkListExtensions
    {
        public static DbWorkTypeItem Lookup_TypeWork(this DbTypeWorkList list, Guid kindWork, int typeSystem)
        {
            var found = list.Items.Where(i => i.Id == kindWork && i.TypeSystem == typeSystem).ToList();
            return found.Count == 0 ? null : new DbWorkTypeItem { ClassificationKindWork_Id = found[0].Id, ClassificationKindWork_Name = found[0].Name };
        }

        public static DbWorkTypeItem Add_TypeWork(this DbTypeWorkList list, Guid kindWork, int typeSystem, string name)
        {
            list.Items.Add(new DbTypeWork { Id = kindWork, Name = name, TypeSystem = typeSystem });
            return new DbWorkTypeItem { ClassificationKindWork_Id = kindWork, ClassificationKindWork_Name = name };
        }
    }
}
