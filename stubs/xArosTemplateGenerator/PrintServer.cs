// Stands in for the print server (the template generator host the estimates print and export
// through), which is not in the repository: a plain stand-in. It knows no estimate, so it is never
// valid for one, offers no template, region, region type or record, and refuses every print and
// export with its reason.
using System;

namespace xArosTemplateGenerator
{
    public static class PrintServer
    {
        /// <summary>Whether the server can print the estimate (its id) for this user: never.</summary>
        public static bool IsValid(int estimateId, string userName, string password) => false;

        /// <summary>The templates offered for the estimate: none.</summary>
        public static ListBoxItems[] GetTemplates(int estimateId, string bossName, string bossPost, string userName, string password) =>
            new ListBoxItems[0];

        /// <summary>The regions (or, with a region, its types) the estimate's prices are kept for: none.</summary>
        public static string[] GetRegions(int estimateId, string region, string regionType) => new string[0];

        /// <summary>How many records a template would print: none known.</summary>
        public static int? CountRecords(int templateId, int estimateId, string region) => null;

        /// <summary>Prints or exports by the template (its id, view or caption; 0 for the estimate
        /// itself) into the path: refused.</summary>
        public static void Print(object template, object parameter, string path) =>
            throw new NotSupportedException("Сервер печати не подключён.");
    }
}
