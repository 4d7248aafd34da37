/*
 * Reads the saved column layout of the user classifier list table once, on first use, and keeps it
 * for the whole process.
 */
using EvroNix.Allocations;

namespace EvroNix.EstimateLocal.Columns
{
    public static class CaltabexUserClassificatorListTreeDataGridColumnsSerializer
    {
        #region Static

        private static string Folder => AllAllocation.SettingsDirectory + "Columns\\";

        private static string FileName => "UserClassificatorListTable_V1.dat";

        /// <summary>
        /// The static constructor runs exactly once, before the first access to ColumnsInfos or
        /// FullFilePath, so this class reads the file then and never again.
        /// </summary>
        static CaltabexUserClassificatorListTreeDataGridColumnsSerializer()
        {
            FullFilePath = Folder + FileName;
            ColumnsInfos = new SDictionary(FullFilePath);
            ColumnsInfos.Deserialise();
        }
        
        #endregion

        #region Properties

        public static IColumnInfoDictionary ColumnsInfos { get; private set; }

        public static string FullFilePath { get; private set; }
        
        #endregion
    }
}
