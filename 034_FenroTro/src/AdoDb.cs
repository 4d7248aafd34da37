/*
 * Declares static helpers for ADO recordsets, grouped in nested abstract classes: Field reads a
 * column by name or index as a number, text or date, and Recordset opens a read-only result and
 * checks for a first row. A native factory in daxdock.dll is declared, along with a shared static
 * field of the interface type it fills. A field missing by name, or DBNull, reads as the type's
 * default (0, null, DateTime.MinValue).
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
                /// The index of the field with that name (any case), or -1 when there is none.
                /// </summary>
                static int FindField(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    for (int i = 0; i < r.Fields.Count; i++)
                        if (string.Equals(r.Fields[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
                    return -1;
                }
                static object Value(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    if (index < 0) return null;
                    object value = r.Fields[index].Value;
                    return value is DBNull ? null : value;
                }
                public static int AsInteger(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return AsInteger(r, FindField(r, name));
                }

                public static int AsInteger(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return Convert.ToInt32(Value(r, index));
                }
                public static double AsDouble(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return AsDouble(r, FindField(r, name));
                }
                public static double AsDouble(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return Convert.ToDouble(Value(r, index));
                }
                public static float AsFloat(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return AsFloat(r, FindField(r, name));
                }
                public static float AsFloat(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    return Convert.ToSingle(Value(r, index));
                }

                public static string AsString(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return AsString(r, FindField(r, name));
                }
                public static string AsString(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    object value = Value(r, index);
                    return value == null ? null : Convert.ToString(value);
                }
                /// <summary>
                /// A missing or empty field gives default(DateTime), which equals DateTime.MinValue.
                /// </summary>
                public static DateTime AsDateTime(DaNetZinh.MsAdoDb._Recordset r, string name)
                {
                    return AsDateTime(r, FindField(r, name));
                }
                public static DateTime AsDateTime(DaNetZinh.MsAdoDb._Recordset r, int index)
                {
                    object value = Value(r, index);
                    return value == null ? default(DateTime) : Convert.ToDateTime(value);
                }
            }
            public abstract class Recordset
            {
                /// <summary>
                /// Opens the query forward-only and read-only on the connection through a recordset
                /// of the daxdock factory; null when the factory (or daxdock.dll itself) can't be had.
                /// </summary>
                public static DaNetZinh.MsAdoDb._Recordset OpenReadOnly(object connection, string sql)
                {
                    try
                    {
                        if (glbDaxAdoDb == null && !DaxDockCreateInstance("IDaAdoDb4", out glbDaxAdoDb))
                            return null;
                    }
                    catch (DllNotFoundException)
                    {
                        return null;
                    }
                    DaNetZinh.MsAdoDb._Recordset r = glbDaxAdoDb.CreateRecordset();
                    r.Open(sql, connection, adOpenForwardOnly, adLockReadOnly, adCmdText);
                    return r;
                }
                const int adOpenForwardOnly = 0;
                const int adLockReadOnly = 1;
                const int adCmdText = 1;
                /// <summary>
                /// True when the recordset stands on a row, so the first one can be read.
                /// </summary>
                public static bool FirsRecordExists(DaNetZinh.MsAdoDb._Recordset r)
                {
                    return r != null && !r.EOF;
                }

            }
        }
    }
}
