/*
 * Groups static counterpart operations, each split into a contractor side and a customer side:
 * filling name lists, finding a counterpart, checking existence and upserting. The class has no
 * fields, so the methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo
{
    public class DbFirmList
    {
        #region METHODS

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNames(List<string> contractors, List<string> customers)
        {
        }

        /// <summary>
        /// Same role as the string overload, but fills the caller-owned lists with IСounterpart
        /// objects instead of names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNames(List<IСounterpart> contractors, List<IСounterpart> customers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IСounterpart FindByIdOrDefault(IСounterpart defaultItem, bool isCustomer)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exist(Guid item)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exist(string inn, string kpp, bool isCustomer)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Upsert(IСounterpart item, bool isCustomer, bool skipIfExist = false)
        { 
        }

        #endregion
    }
}
