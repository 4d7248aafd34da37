/*
 * Reads the saved column layout of the materials classifier tree table once, on first use of the
 * class, and shares it together with the path it was read from.
 */
using EvroNix.Allocations;

namespace EvroNix.EstimateLocal.Columns
{
    public static class CaltabexMaterialsClassificatorTreeDataGridColumnsSerializer
    {
        #region Static

        /// <summary>
        /// SettingsDirectory is joined with no separator, so it must end in a backslash; for X\ the
        /// file becomes X\Columns\MaterialsClassificatorTreeGridSettings.dat.
        /// </summary>
        private static string Folder => AllAllocation.SettingsDirectory + "Columns\\";

        private static string FileName => "MaterialsClassificatorTreeGridSettings.dat";

        static CaltabexMaterialsClassificatorTreeDataGridColumnsSerializer()
        {
            MaterialsClassificatorTreeFilePath = Folder + FileName;
            ColumnsInfos = new SDictionary(MaterialsClassificatorTreeFilePath);
            ColumnsInfos.Deserialise();
        }
        
        #endregion

        #region Properties

        public static IColumnInfoDictionary ColumnsInfos { get; private set; }

        public static string MaterialsClassificatorTreeFilePath { get; private set; }

        #endregion
    }
}
