// Stands in for the missing CaltabexLib16 library: Common.LINQ() starts a query chain,
// Select(format, args).SelectAll().ToList<T>(), run on the program's database.
using System.Collections.Generic;
using System.Linq;
using CaltabexLib.Data;

namespace CaltabexLib16
{
    public static class Common
    {
        public static Query LINQ() => new Query();

        public class Query
        {
            private string _sql;

            public Query Select(string format, params object[] args)
            {
                _sql = string.Format(format, args);
                return this;
            }

            public DbSelection SelectAll() => DbExecutor.ExecuteSel(_sql);
        }
    }

    public static class DbSelectionExtensions
    {
        public static List<T> ToList<T>(this DbSelection selection) => selection.GetRows<T>().ToList();
    }
}
