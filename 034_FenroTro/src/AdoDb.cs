/*
 * Declares static helpers for ADO recordsets, grouped in nested abstract classes: Field reads a
 * column by name or index as a number, text or date, and Recordset opens a read-only result and
 * checks for a first row. A native factory in daxdock.dll is declared, along with a shared static
 * field of the interface type it fills. As written, every reader returns a fixed value whatever
 * its arguments.
 */
using System;

namespace FenroTro
{
    namespace DaData
    {
        public abstract class AdoDb
        {
            /// <summary>
            /// Static, so one interface instance is shared by every user of AdoDb in the process.
            /// </summary>
            private static DaNetZinh.DaxAdoDb.IDaAdoDb4 glbDaxAdoDb;
            /// <summary>
            /// The Cdecl convention and the string plus out-parameter signature must match the
            /// native export exactly, or the stack or the returned interface is corrupted; the bool
            /// return is marshalled as a four-byte Win32 BOOL by default.
            /// </summary>
            [System.Runtime.InteropServices.DllImport(
                "daxdock.dll",
                CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "DaxDockCreateInstance"
            )]
            static extern bool DaxDockCreateInstance(
                string interfacename,
                out DaNetZinh.DaxAdoDb.IDaAdoDb4 pInterface);

            public abstract class Field
            {
                /// <summary>
                /// Returns 0 for any name, so every lookup resolves to the first column index.
                /// </summary>
                static int FindField(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return 0;
                }
                public static int AsInteger(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return 0;
                }

                public static int AsInteger(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return 0;
                }
                public static double AsDouble(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return 0;
                }
                public static double AsDouble(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return 0;
                }
                public static float AsFloat(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return 0;
                }
                public static float AsFloat(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return 0;
                }

                public static string AsString(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return null;
                }
                public static string AsString(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return null;
                }
                /// <summary>
                /// Returns default(DateTime), which equals DateTime.MinValue, for any recordset and
                /// name.
                /// </summary>
                public static DateTime AsDateTime(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return default(DateTime);
                }
                public static DateTime AsDateTime(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return default(DateTime);
                }
            }
            public abstract class Recordset
            {
                /// <summary>
                /// Returns null for any connection and query, so callers must check the result
                /// before using it.
                /// </summary>
                public static DaNetZinh.MsAdoDb._Recordset OpenReadOnly(object connection, string sql)
                {
                    return null;
                }
                /// <summary>
                /// Returns true for any argument, including null, so true does not show that a row
                /// can be read.
                /// </summary>
                public static bool FirsRecordExists(DaNetZinh.MsAdoDb._Recordset r)
                {
                    return true;
                }

            }
        }
    }
}
