// Reads the codificator for the deletions: runs work on a new connection to the common database,
// and loads the tree of a connection (regions, their years, the years' headers).
using System;
using System.Collections.Generic;
using System.Linq;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal static class Helper
    {
        public static T ExecuteData<T>(Func<IConnectionCover, T> work)
        {
            using (IConnectionCover conn = ConnectionCovers.CodificatorCommon)
                return work(conn);
        }

        /// <summary>
        /// The root, the years, the headers, and each header's region, year and name.
        /// </summary>
        public static (CVM_Root, CVM_Codificator[], CVM_Codificator[], List<Tuple<string, string, string>>) GetAllItemsSql(IConnectionCover conn)
        {
            VmCodificatorReference form = new VmCodificatorReference { Cover = conn };
            form.Init();
            CVM_Root root = (CVM_Root)form.Data;
            root.JustLoad();
            CVM_Codificator[] years = Children(root.Items.OfType<CVM_Codificator>());
            CVM_Codificator[] headers = Children(years);
            return (root, years, headers, headers.Select(x => Tuple.Create(x.Region, x.Year.ToString(), x.Name)).ToList());
        }

        public static (CVM_Root, CVM_Codificator[], CVM_Codificator[], List<Tuple<string, string, string>>) GetAllItems(IConnectionCover conn) => GetAllItemsSql(conn);

        private static CVM_Codificator[] Children(IEnumerable<CVM_Codificator> groups)
        {
            return groups.SelectMany(x =>
            {
                x.JustLoad();
                return x.Items.OfType<CVM_Codificator>();
            }).ToArray();
        }
    }
}
