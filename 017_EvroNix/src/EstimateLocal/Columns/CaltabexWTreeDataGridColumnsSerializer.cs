/*
 * Reads the saved column layout of the W table once, on first use, and shares it with its file
 * path.
 */
using EvroNix.Allocations;

namespace EvroNix.EstimateLocal.Columns
{
    public static class CaltabexWTreeDataGridColumnsSerializer
    {
        #region Static

        private static string Folder => AllAllocation.SettingsDirectory + "Columns\\";

        /// <summary>
        /// This file sits beside the other table layouts in Columns, so its name has to stay
        /// distinct from theirs, or two tables would read the same layout.
        /// </summary>
        private static string FileName => "WTable_V1.dat";

        static CaltabexWTreeDataGridColumnsSerializer()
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
