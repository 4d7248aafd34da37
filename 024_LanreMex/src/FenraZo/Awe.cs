/*
 * Creates the legacy estimate component through a native factory in daxdock.dll, which returns it
 * as an IAw2kAwe interface, and exposes static Load overloads that yield a list of Guids. The
 * nested Loader implements the component's callback, progress-indicator and record-enumeration
 * interfaces. Each record that reaches ProcessRecord4 is turned into an object by
 * AwxEnum.LoadingRecord. Loader's table-keyed dictionary is the state shared by all those calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LanreMex.ConverterFromCaltabexW;
using DaNetCaltabex;
using FenroTro.DaGauge;
using DaNetZinh.Aw2kLib;
using DaNetZinh.AwxEnum;

namespace FenraZo
{
    /// <summary>
    /// Работа с сушествующим экземпляром ActivX AWE (Caltabex Work Estimate).
    /// </summary>
    public abstract class Awe
    {
        /// <summary>
        /// Builds an instance from a class id and an interface id out of the named library. Under
        /// default marshaling the bool is a 4-byte Win32 BOOL, dllname is passed as an ANSI string,
        /// and the instance comes back through the out parameter.
        /// </summary>
        [DllImport("daxdock.dll", EntryPoint = "DaxDockCreateInstanceEx", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool DaxDockCreateInstanceEx(Guid clsid, Guid iid, string dllname, out IAw2kAwe pInterface);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Guid> Load(object parent)
        {
            return null;
        }

        /// <summary>
        /// errorCount is passed by ref, so any change made here stays in the caller's variable
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Guid> Load(object parent, string filename, IAw2kAwe aw2K, ref int errorCount)
        {
            return null;
        }

        /// <summary>
        /// The constructor is protected on an abstract class, so no Awe object can be created and
        /// the static members are the only entry points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Awe()
        {
        }

        /// <summary>
        /// Обработчик.
        /// </summary>
        private class Loader :
            IAw2kAweCallback, IAw2kIndicator,
            IAWEnumClient4, IAWEnumClient3, IAWEnumClient2
        {
            /// <summary>
            /// Keyed by table name and passed whole to every AwxEnum.LoadingRecord call, so each
            /// record sees the objects already stored for other tables. Writing through the indexer
            /// means a later non-diving record of the same table replaces the earlier entry instead
            /// of throwing.
            /// </summary>
            private readonly Dictionary<string, object> pEnumObject = new Dictionary<string, object>();

            private readonly List<Guid> result;
            private readonly string msgFileLoading;
            private readonly string sFileFull;
            internal readonly string sFileShort;

            internal bool bWarning;
            internal bool bInCOM;

            private Dialog gauge;
            private readonly object parent;
            private Stack<string> enumTables = new Stack<string>();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Loader(object parent, string filename, List<Guid> result)
            {
                this.parent = parent;
                this.result = result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Close(bool withDispose)
            {
            }

            #region IAw2kAweCallback

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DatabaseCreateCompleted()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFileCompleted()
            {
            }

            #endregion IAw2kAweCallback

            #region IAw2kIndicator

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeginProcess()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void EndProcess()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeginEstimateLoad(int id, string name)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void EndEstimateLoad()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeginEstimateEnum(int id, string name)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void EndEstimateEnum()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MessageWarning(string msg)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MessageError(string msg)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeginGauge()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void EndGauge()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetGaugeMax(int max)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IncGaugeMax(int max)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ProcessGauge(int step)
            {
            }

            #endregion IAw2kIndicator

            #region IAWEnumClient4

            /// <summary>
            /// The as casts yield null instead of throwing, so a recordset that implements only one
            /// of the two interfaces passes null for the other.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ProcessRecord4(string table, object recordset, out bool diving)
            {
                // Starts at null so that, if LoadingRecord throws, the finally block stores null
                // for the table before the exception continues upward.
                object any = null;
                // Must be assigned before the try because the finally block reads it even when the
                // call throws. The callee writes straight into this variable, so a value it set
                // before throwing is still seen there.
                diving = false;

                try
                {
                    any = AwxEnum.LoadingRecord(pEnumObject, table, recordset as ICaltabex2000Connector, recordset as ICaltabex2000Record, out diving);
                }
                finally
                {
                    // Exactly one branch runs per record. For example, a record of table "X" that
                    // comes back with diving true pushes "X" and leaves any earlier object stored
                    // under "X" untouched, while one with diving false replaces that entry with
                    // the new object.
                    if (diving)
                    {
                        enumTables.Push(table);
                    }
                    else
                    {
                        pEnumObject[table] = any;
                    }
                }
            }

            #endregion IAWEnumClient4

            #region IAWEnumClient3

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ProcessRecord(string table, object recordset)
            {
            }

            #endregion IAWEnumClient3

            #region IAWEnumClient2

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeginTable(string table, int recordcount)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void EndTable()
            {
            }

            #endregion IAWEnumClient2

        } // class Loader
    }
}
