// Stands in for the missing CaltabexLib library: a Guid as an SQL literal.
using System;

namespace CaltabexLib.Data
{
    public static class GuidExtensions
    {
        public static string ToSql(this Guid id) => "'" + id + "'";
    }
}
