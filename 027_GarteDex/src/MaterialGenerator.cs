/*
 * Extension methods that take an estimate with a sequence of reference Material records, or a
 * single record to convert. Both generating methods have empty bodies, so neither the estimate nor
 * the sequence is read or changed.
 */
using System.Collections.Generic;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using EvtaVo.Rb.Public.R_PATH;

namespace GarteDex
{
    public static class MaterialGenerator
    {
        public static void GenerateMaterials(this IEstimateLocal estimate,
                                              IEnumerable<Material> all)
        {
        }
        private static void GenerateSectionMaterials(
            IEstimateSection section, IEnumerator<Material> all)
        {
        }
        public static IEstimateMaterial CreateMaterialFromNormativeBase
            (this Material normativeBaseMaterial)
        {
            // Always returns null without reading the record, so callers must check the result
            // before using it.
            return null;
        }
        public static IEstimateMaterial CreateMainMaterialFromNormativeBase
            (this Material normativeBaseMaterial)
        {
            return null;
        }
    }
}
