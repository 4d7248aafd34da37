/*
 * Groups static counterpart operations, each split into a contractor side and a customer side:
 * filling name lists, finding a counterpart, checking existence and upserting. The class has no
 * fields, so the methods share no state and need no call order. Counterparts are the REF_FIRM rows
 * of the program's database (DaNet25f's SQLTools connection), TYPE telling customers from
 * contractors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCommon;
using DaNet25f.Data;
using FenroTro.DaData;

namespace BrisaZo
{
    public class DbFirmList
    {
        #region METHODS

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNames(List<string> contractors, List<string> customers)
        {
            contractors.AddRange(Read(false).Select(i => i.Name));
            customers.AddRange(Read(true).Select(i => i.Name));
        }

        /// <summary>
        /// Same role as the string overload, but fills the caller-owned lists with IСounterpart
        /// objects instead of names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNames(List<IСounterpart> contractors, List<IСounterpart> customers)
        {
            contractors.AddRange(Read(false));
            customers.AddRange(Read(true));
        }

        /// <summary>
        /// The stored counterpart of defaultItem's id, or defaultItem when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IСounterpart FindByIdOrDefault(IСounterpart defaultItem, bool isCustomer)
        {
            return Read(isCustomer).FirstOrDefault(i => i.Id == defaultItem.Id) ?? defaultItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exist(Guid item)
        {
            return Count("ID = @id", new Dictionary<string, object> { { "@id", item } }) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exist(string inn, string kpp, bool isCustomer)
        {
            return Count("INN = @inn AND KPP = @kpp AND TYPE = @type",
                new Dictionary<string, object> { { "@inn", inn }, { "@kpp", kpp }, { "@type", isCustomer ? CustomerType : ContractorType } }) > 0;
        }

        /// <summary>
        /// Adds the counterpart, or rewrites the stored one of its id unless skipIfExist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Upsert(IСounterpart item, bool isCustomer, bool skipIfExist = false)
        { 
            bool exists = Exist(item.Id);
            if (exists && skipIfExist)
                return;
            var values = new Dictionary<string, object>
            {
                { "@id", item.Id }, { "@name", item.Name }, { "@inn", item.Inn }, { "@kpp", item.Kpp },
                { "@type", isCustomer ? CustomerType : ContractorType }, { "@deleted", false }
            };
            SQLTools.Connection.NonQuery(exists
                ? "UPDATE REF_FIRM SET NAME = @name, INN = @inn, KPP = @kpp, TYPE = @type, XDELETED = @deleted WHERE ID = @id"
                : "INSERT INTO REF_FIRM (ID, NAME, INN, KPP, TYPE, XDELETED) VALUES (@id, @name, @inn, @kpp, @type, @deleted)",
                values);
        }

        #endregion

        #region REF_FIRM

        /// <summary>
        /// REF_FIRM.TYPE of a contractor and of a customer.
        /// </summary>
        private const int ContractorType = 0;
        private const int CustomerType = 1;

        private static List<IСounterpart> Read(bool isCustomer)
        {
            return SQLTools.Connection.SimpleSelect("SELECT ID, NAME, INN, KPP FROM REF_FIRM WHERE TYPE = @type AND XDELETED = @deleted ORDER BY NAME",
                new Dictionary<string, object> { { "@type", isCustomer ? CustomerType : ContractorType }, { "@deleted", false } },
                reader =>
                {
                    var items = new List<IСounterpart>();
                    while (reader.Read())
                        items.Add(new DbFirm(reader.GetGuid(0), Convert.ToString(reader[1]), Convert.ToString(reader[2]), Convert.ToString(reader[3])));
                    return items;
                });
        }

        private static int Count(string where, Dictionary<string, object> parameters)
        {
            parameters.Add("@deleted", false);
            return SQLTools.Connection.SimpleSelect("SELECT COUNT(*) FROM REF_FIRM WHERE XDELETED = @deleted AND " + where, parameters,
                reader => reader.Read() ? Convert.ToInt32(reader[0]) : 0);
        }

        #endregion
    }
}
