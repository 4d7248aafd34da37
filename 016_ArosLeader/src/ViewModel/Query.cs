/*
 * The print server's queries for a composite estimate (by its id, with the user's name and
 * password): the templates it offers, the regions and region types, the records a template prints,
 * and the prints and exports, all asked of the print server (xArosTemplateGenerator.PrintServer).
 */
using System.Collections.Generic;
using System.Linq;
using Logger;
using xArosTemplateGenerator;

namespace ArosLeader.ViewModel
{
    public static class Query
    {
        public static bool IsShetTemplateGeneratorValid(int arosId, string userName, string password)
        {
            return PrintServer.IsValid(arosId, userName, password);
        }

        public static IEnumerable<ViewApplication> GetShetTemplates(int arosId, string bossName, string bossPost, string userName, string password)
        {
            return PrintServer.GetTemplates(arosId, bossName, bossPost, userName, password).Select(t => new ViewApplication
            {
                NameTemplate = t.Name, TemplateId = t.Id, Tag = t.Tag, TypeKindUsingGrunt = t.Kind, TypeScopeUsingGrunt = t.Scope
            });
        }

        public static IEnumerable<string> GetRegions(int arosId, string userName, string password)
        {
            return PrintServer.GetRegions(arosId, null, null);
        }

        public static IEnumerable<string> GetShetRegionTypesChanged(int arosId, bool lineNumeration, string selectedRegion, string selectedRegionType)
        {
            return PrintServer.GetRegions(arosId, selectedRegion ?? ArosConst.CurrentRegion, selectedRegionType);
        }

        public static int? CountShetDataExportExcelTemplateEx(int templateId, int arosId, string basePath, string bossName, string bossPost, string region, string userName, string password)
        {
            return PrintServer.CountRecords(templateId, arosId, region);
        }

        /// <summary>
        /// The records the template prints: as many as the server counts.
        /// </summary>
        public static ArosShetPointingData[] ShetDataExportCallClaim(int templateId, int arosId, string basePath, string bossName, string bossPost, string region, string userName, string password)
        {
            return Enumerable.Range(0, PrintServer.CountRecords(templateId, arosId, region) ?? 0)
                .Select(i => new ArosShetPointingData()).ToArray();
        }

        /// <summary>
        /// The print server's refusal is shown through the program's message dialog.
        /// </summary>
        public static void ExportPhotoEstimate(int arosId, string path, string userName, string password)
        {
            try
            {
                PrintServer.Print(0, arosId, path);
            }
            catch (System.NotSupportedException ex)
            {
                ex.ShowErrorMessage("Не удалось экспортировать смету в " + path + ".");
            }
        }

        public static void ExportShet(int arosId, string path, string userName, string password)
        {
            PrintServer.Print(0, arosId, path);
        }

        public static void ExportShet(int templateId, string path, string region, int? regionTypeFrom, int? regionTypeTo, string userName, string password)
        {
            PrintServer.Print(templateId, new object[] { region, regionTypeFrom, regionTypeTo }, path);
        }
    }
}
