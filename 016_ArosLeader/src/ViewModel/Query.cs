/*
 * The print server's queries for a composite estimate (by its id, with the user's name and
 * password). The print server is not in the repository: no template generator is valid, there are
 * no templates, regions or records, and an export or a print is refused.
 */
using System;
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public static class Query
    {
        public static bool IsShetTemplateGeneratorValid(int arosId, string userName, string password)
        {
            return false;
        }

        public static IEnumerable<ViewApplication> GetShetTemplates(int arosId, string bossName, string bossPost, string userName, string password)
        {
            return new ViewApplication[0];
        }

        public static IEnumerable<string> GetRegions(int arosId, string userName, string password)
        {
            return new string[0];
        }

        public static IEnumerable<string> GetShetRegionTypesChanged(int arosId, bool lineNumeration, string selectedRegion, string selectedRegionType)
        {
            return new string[0];
        }

        public static int? CountShetDataExportExcelTemplateEx(int templateId, int arosId, string basePath, string bossName, string bossPost, string region, string userName, string password)
        {
            return null;
        }

        public static ArosShetPointingData[] ShetDataExportCallClaim(int templateId, int arosId, string basePath, string bossName, string bossPost, string region, string userName, string password)
        {
            return new ArosShetPointingData[0];
        }

        public static void ExportPhotoEstimate(int arosId, string path, string userName, string password)
        {
            throw NoServer();
        }

        public static void ExportShet(int arosId, string path, string userName, string password)
        {
            throw NoServer();
        }

        public static void ExportShet(int templateId, string path, string region, int? regionTypeFrom, int? regionTypeTo, string userName, string password)
        {
            throw NoServer();
        }

        private static Exception NoServer()
        {
            return new NotSupportedException("Сервер печати не подключён.");
        }
    }
}
