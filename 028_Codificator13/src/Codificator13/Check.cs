/*
 * Static routines of Check work against an IDbConnection that the caller opens and passes in; none
 * of the shown members create, store or close that connection.
 */
using System.Collections.Generic;
using System.Data;

namespace Codificator13
{
    class Check
    {
        static void Restracter(
            IDbConnection dbConnection,
            bool withoutQuestion = false)
        {
        }

        public static void Do()
        {
        }

        public static void Restract2(IDbConnection dbConnection)
        {
        }

        private static IEnumerable<object[]> Getarray(IDbConnection dbConnection)
        {
            return null;
        }
    }
}
