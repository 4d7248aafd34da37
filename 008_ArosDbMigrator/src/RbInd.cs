/*
 * Runs up to three migration phases from an old database set into a new one: shared normatives,
 * index data and codifier databases, each chosen by its own flag and reported through one shared
 * wait dialog. Each phase sets the dialog's timing mode and status text itself before working,
 * because the same dialog passes from phase to phase. The normatives and index phases first clear
 * their tables in the new base. The codifier phase first makes, for every .mdb file in the old
 * connection's folder, a file of the same name in the new connection's folder with the old codifier
 * table list (RbIndArosCodificator.CrateDatabaseFile). It then runs either the slow or the regular
 * loader. GetCodifname maps a codifier file name to a display name through the old base's CodifList
 * table.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.IO;

using Logger;

using EvtaVo.Data;
using FenroTro.DaData;

using VellaTix_OLD = ArosDbMigrator.ArosDbMigratorOLD.VellaTix_Old;
using ArosCommon;


namespace ArosDbMigrator
{
    public class RbInd
    {
        #region Public Members

        /// <summary>
        /// Accepted versions are 76 and 77, by the same one-above rule as Main, whose constant is
        /// separate.
        /// </summary>
        public const int SupportedVersion = 76;

        public static bool IsCorrectDbVersion(int version)
        {
            return version == SupportedVersion
                || version == SupportedVersion + 1;
        }

        /// <summary>
        /// These are static, so a value set during one conversion is shared by all callers and
        /// stays until changed.
        /// </summary>
        public static string Message { get; set; }

        public static bool HasNormativeErros { get; set; }
        public static bool HasIndexErros { get; set; }
        public static bool HasCodificatorErros { get; set; }

        #endregion Public Members

        #region Private Operations

        /// <summary>
        /// Phases run in a fixed order: normatives, then indexes, then codifier. Only those whose
        /// flag is true run, so with all flags false nothing happens and the dialog is not touched.
        /// slow matters only when codif is true.
        /// </summary>
        public static void Convert(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, bool normatives, bool indexes, bool codif, bool slow, IWaitDialog waitDialog)
        {
            if (normatives) ConvertAllNormatives(newConnect, oldConnection, waitDialog);
            if (indexes) ConvertAllIndexes(newConnect, oldConnection, waitDialog);
            if (codif) ConvertAllCodif(newConnect, oldConnection, waitDialog, slow);
        }

        private static void ConvertAllNormatives(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog)
        {
            waitDialog.DoTiming = true;
            waitDialog.SetMessage("Очистка таблиц в общей БД...");

            string[] tablesNew =
                                    {
											  DbNameConsts.CalcMethods,
											  DbNameConsts.ProjectCalcMethods,
											  DbNameConsts.Normative,
											  DbNameConsts.FolderForNormatives,
											  DbNameConsts.PriceNormative,
											  DbNameConsts.CSProject_Object,
											  DbNameConsts.BlockResource,
											  DbNameConsts.BlockWork,
											  DbNameConsts.BlockResourceInWork,
											  DbNameConsts.BlockFormationInWork,
											  DbNameConsts.Lpu,
											  DbNameConsts.LpuResourceInProject,
											  DbNameConsts.LpuWorkInProject,
											  DbNameConsts.CoefficientOnNR,
											  DbNameConsts.CoefficientOnSP,
											  DbNameConsts.FolderForCoef,
											  DbNameConsts.TableOnC,
											  DbNameConsts.GrandSmeta,
											  DbNameConsts.LocalRepair,
											  DbNameConsts.LocalEstimates,
											  DbNameConsts.CsLpuHolder,
											  DbNameConsts.NSI_UnitKiz,
											  DbNameConsts.ListOfActs,
											  DbNameConsts.LocalToAct,
											  DbNameConsts.LocalEstimateAct,
											  DbNameConsts.ResourceInLocalEstimate,
											  DbNameConsts.WorkInLocalEstimate,
											  DbNameConsts.CSProjectStagesVolume,
											  DbNameConsts.PriceMaterialInObject,
											  DbNameConsts.WorkInActINObject,
											  DbNameConsts.ResourceInActINObject,
											  DbNameConsts.ImageForAct,
											  DbNameConsts.CountWorkInActINObject,
                                              DbNameConsts.UserReportTable,
                                              DbNameConsts.UserListReport,
											  DbNameConsts.NormativeListEx,
											  DbNameConsts.ResourcesCostListEx
									};
            foreach (string table in tablesNew)
                newConnect.Cover.Execute(Delete(table));

            Log.Instance.WriteStartInfo(waitDialog);

            waitDialog.SetMessage("Перенос данных в общей БД...");
            LoadFromNormatives(newConnect, oldConnection, waitDialog, tablesNew);
        }

        private static void ConvertAllIndexes(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog)
        {
            waitDialog.DoTiming = true;
            waitDialog.SetMessage("Очистка таблиц в индексной БД...");

            string[] tablesNew =
                                      {
										DbNameConsts.BasePriceRegionList,
										DbNameConsts.BasePriceRegion,
										DbNameConsts.BasePriceMaterial,
										DbNameConsts.BasePriceRESOURCES,
										DbNameConsts.BasePriceSOTISSTEEL,
										DbNameConsts.BasePriceINDICES,
										DbNameConsts.BasePriceINDEXFACTOR,
										DbNameConsts.IndexBaseCoef,
										DbNameConsts.IndexCreatingDocumentList,
										DbNameConsts.DocumentGetTable,
										DbNameConsts.DocumentGetList,

										DbNameConsts.CoefficientsForPrice,
										DbNameConsts.FolderForCoef,
										DbNameConsts.TableOnC,

										DbNameConsts.ImportBaseTitle,
										DbNameConsts.ImportBaseReport,
										DbNameConsts.ImportBaseIndicator,
										DbNameConsts.CreatingReportInterface,
										DbNameConsts.Value3InList,
										DbNameConsts.ValueReportList,

										DbNameConsts.ProviderList,
										DbNameConsts.FolderOffers,
										DbNameConsts.Offer,
										DbNameConsts.FolderTariff,
										DbNameConsts.Tariff
                                    };
            foreach (string table in tablesNew)
                newConnect.Cover.Execute(Delete(table));

            Log.Instance.WriteStartInfo(waitDialog);

            waitDialog.SetMessage("Перенос данных в индексной БД...");
            LoadIndexes(newConnect, oldConnection, waitDialog, tablesNew);
        }

        private static void ConvertAllCodif(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog, bool slow = false)
        {
            // Fetched once and reused for every codifier file in the loop below.
            List<IDatabaseStructureTable> tables = VellaTix_OLD.GetCodifTables();

            // Timing is switched off here while the other two phases switch it on, so running
            // codifiers after them does not keep their timing mode.
            waitDialog.DoTiming = false;
            waitDialog.SetMessage("Очистка таблиц в базах кодификатора...");

            // Files are handled in the order GetFiles returns them. A missing folder makes
            // GetFiles throw DirectoryNotFoundException, which stops the phase before any loader
            // runs.
            foreach (FileInfo codificatorFileInfo in new DirectoryInfo(oldConnection.DirectoryForAccess).GetFiles("*.mdb"))
            {
                RbIndArosCodificator.CrateDatabaseFile(Path.Combine(newConnect.DirectoryForAccess, codificatorFileInfo.Name), tables);
            }

            waitDialog.SetMessage("Перенос данных в базах кодификатора...");
            // Both loaders get the same connections and dialog; slow only picks which one runs.
            if (slow) LoadCodifSlow(newConnect, oldConnection, waitDialog);
            else LoadCodif(newConnect, oldConnection, waitDialog);
        }
        /// <summary>Таблицы новых индексов (RbInd_New): очищаются и переносятся.</summary>
        private static void ConvertRbIndNew(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection)
        {
            foreach (string table in new[] { DbNameConsts.C_PATH_LIST, DbNameConsts.REF_REGION_LIST })
                if (newConnect.Cover.HasTable(table))
                {
                    newConnect.Cover.Execute(Delete(table));
                    Main.CopyTable(newConnect.Cover, oldConnection.Cover, table, table, null);
                }
        }

        private static void LoadIndexes(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog, string[] tables)
        {
            foreach (string table in tables)
                Main.CopyTable(newConnect.Cover, oldConnection.Cover, table, table, null);
            ConvertRbIndNew(newConnect, oldConnection);
        }

        /// <summary>
        /// Scans CodifList row by row and returns the Name of the first row whose Codifname equals
        /// fileName exactly, with a case-sensitive match. If no row matches, or anything inside
        /// fails, such as opening the connection or casting a null cell to string, the exception is
        /// swallowed and fileName itself comes back. For example, "abc.mdb" with no matching row
        /// returns "abc.mdb", and the method passes no exception on.
        /// </summary>
        private static string GetCodifname(string fileName, IRbIndCaltabexConnectionFull oldConnection)
        {
            try
            {
                IDbCommand command = oldConnection.Mug.CreateCommand();
                command.CommandText = Select(DbNameConsts.CodifList, "*");
                using (IDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    if (fileName == (string)reader["Codifname"])
                    {
                        return (string)reader["Name"];
                    }
                }
            }
            catch
            {

            }

            return fileName;
        }

        private static void LoadCodif(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog)
        {
            LoadCodifFiles(newConnect, oldConnection, null);
        }

        /// <summary>Тот же перенос, файл за файлом с именем кодификатора в окне ожидания.</summary>
        private static void LoadCodifSlow(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog)
        {
            LoadCodifFiles(newConnect, oldConnection, waitDialog);
        }

        /// <summary>Таблицы кодификатора из каждого старого файла .mdb в новый файл того же имени.</summary>
        private static void LoadCodifFiles(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog)
        {
            foreach (FileInfo file in new DirectoryInfo(oldConnection.DirectoryForAccess).GetFiles("*.mdb"))
            {
                if (waitDialog != null)
                    waitDialog.SetMessage(GetCodifname(file.Name, oldConnection));
                using (ConnectionCover oldCover = OpenMdb(file.FullName), newCover = OpenMdb(Path.Combine(newConnect.DirectoryForAccess, file.Name)))
                    foreach (IDatabaseStructureTable table in VellaTix_OLD.GetCodifTables())
                        Main.CopyTable(newCover, oldCover, table.Name, table.Name, null);
            }
        }

        private static ConnectionCover OpenMdb(string path)
        {
            return ConnectionCover.Open(FenroTro.DaData.Engine.Enums.DatabaseType.Access,
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:Database Password=" + PasswordStore.GetPassword());
        }

        private static void LoadFromNormatives(IRbIndCaltabexConnectionFull newConnect, IRbIndCaltabexConnectionFull oldConnection, IWaitDialog waitDialog, string[] tables)
        {
            foreach (string table in tables)
                Main.CopyTable(newConnect.Cover, oldConnection.Cover, table, table, null);
        }

        private static void LoadFromNormative(Guid id, string name, string prefix, string region)
        {
            
        }

        /// <summary>
        /// Same text builder as in Main: arguments are inserted unquoted, so
        /// Select(DbNameConsts.CodifList, "*") gives SELECT * FROM followed by that constant's
        /// value.
        /// </summary>
        private static string Select(string table, string fields)
        {
            return String.Format("SELECT {0} FROM {1}", fields, table);
        }

        private static string Delete(string table)
        {
            return String.Format("DELETE FROM {0}", table);
        }
        #endregion Private Operations
    }
}
