/*
 * Reads the saved column layout of the user bill-of-materials table once, on first use, and shares
 * it.
 */
using EvroNix.Allocations;

namespace EvroNix.EstimateLocal.Columns
{
    public static class CaltabexUserBillOfMaterialsTreeDataGridColumnsSerializer
    {
        #region Static

        private static string Folder => AllAllocation.SettingsDirectory + "Columns\\";

        private static string FileName => "UserBillOfMaterialsTable_V1.dat";

        static CaltabexUserBillOfMaterialsTreeDataGridColumnsSerializer()
        {
            // The path is set first because the dictionary is built from it; an exception from
            // Deserialise surfaces as TypeInitializationException and leaves the class unusable
            // for the rest of the process.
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
