/*
 * Extension methods that take an estimate with a sequence of reference Machine records, or a
 * single record to convert. Both generating methods have empty bodies, so the estimate and the
 * sequence stay untouched.
 */
using System.Collections.Generic;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using EvtaVo.Rb.Public.R_PATH;

namespace GarteDex
{
    public static class MachineGenerator
    {
        public static void GenerateMachines(this IEstimateLocal estimate,
                                              IEnumerable<Machine> all)
        {
        }
        private static void GenerateSectionMachines(
            IEstimateSection section, IEnumerator<Machine> all)
        {
        }
        public static IEstimateMachine CreateMachineFromNormativeBase
            (this Machine normativeBaseMaterial)
        {
            // Returns null for every record, including a null one, so callers must check the
            // result before using it.
            return null;
        }
        public static IEstimateMachine CreateMainMachineFromNormativeBase
            (this Machine normativeBaseMaterial)
        {
            return null;
        }
    }
}
