/*
 * Drives a spreadsheet application through late binding: every call reaches the COM object held in
 * Engine through Type.InvokeMember with the Daruma binding flags, so no interop types are
 * referenced. Workbooks opens files into _Workbook wrappers. Their Worksheets yield _Worksheet
 * objects, whose Range indexer yields _Range objects for reading cell values, formulas and text.
 * Almost every accessor first calls Locker.Lock. WorkbookLocker saves the application's alert,
 * screen, interaction, calculation, menu-key, navigation and save-format settings in LockEx and
 * writes them back in UnlockEx. Nested abstract classes hold integer constants for window states,
 * calculation modes, file formats and international settings, and their static constructors fill
 * them.
 */
namespace FenroTro.BeldeVo
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FenroTro.DaSystem;
    using FenroTro.DaData;
    using Microsoft.Win32;
    using System;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Exposes the application's settings as plain properties that WorkbookLocker falls back to
    /// when Engine is null; when an engine is present, every path goes through InvokeMember on
    /// Engine instead.
    /// </summary>
    public class Excel : Application
    {
        /// <summary>
        /// Starts the spreadsheet application ("Excel.Application") with its settings locker.
        /// </summary>
        public Excel() : base("Excel.Application")
        {
            Locker = new WorkbookLocker(this);
        }

        #region Locker
        /// <summary>
        /// Keeps two flags. _locked marks that a wrapper call has claimed the application.
        /// _locked_ex marks that LockEx has saved settings that UnlockEx still has to restore. The
        /// _locked_* setting fields hold that snapshot between the two calls.
        /// </summary>
        public class WorkbookLocker
        {
            /// <summary>
            /// The owning Excel; for each setting, its Engine decides whether the COM object or the
            /// wrapper property of the same name is used.
            /// </summary>
            readonly Excel _excel;

            bool _locked;
            bool _locked_ex;
            /// <summary>
            /// Used as a set of the workbooks opened through _Workbooks.Open. The values are always
            /// null, and keys compare by reference because _Workbook does not override Equals.
            /// </summary>
            readonly Dictionary<_Workbook, Object> _locked_workbooks;
            bool _locked_DisplayAlerts;
            bool _locked_ScreenUpdating;
            bool _locked_Interactive;
            int _locked_Calculation;
            string _locked_TransitionMenuKey;
            bool _locked_TransitionNavigKeys;
            int _locked_DefaultSaveFormat;

            /// <summary>
            /// Starts unclaimed and with no snapshot, so UnlockEx does nothing until LockEx has
            /// run.
            /// </summary>
            internal WorkbookLocker(Excel excel)
            {
                _excel = excel;
                _locked = false;
                _locked_ex = false;
                _locked_workbooks = new Dictionary<_Workbook, Object>();
            }

            /// <summary>
            /// Writes the LockEx snapshot back only when one exists (_locked_ex) and no caller
            /// holds the claim (_locked false). If _locked is still true, it only traces and keeps
            /// the snapshot pending. With an engine, each setting is read first. DisplayAlerts,
            /// ScreenUpdating and Interactive are rewritten only when they currently read false;
            /// the other four are rewritten only when they differ from the saved value.
            /// </summary>
            internal void UnlockEx()
            {
                if (_locked_ex)
                {
                    if (_locked)
                    {
                        System.Diagnostics.Trace.WriteLine("Unlock Internal already");
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Unlock Internal");
                        Object Prop;

                        // Without an engine, the wrapper's own DisplayAlerts property receives the
                        // saved value, and its setter discards it.
                        if (_excel.Engine == null)
                        {
                            _excel.DisplayAlerts = _locked_DisplayAlerts;
                        }
                        else
                        {

                            // Late-bound read of the live setting. The boxed result is unboxed to
                            // bool below, which throws if the engine returns null or a non-bool
                            // value.
                            Prop = _excel.Engine.GetType().InvokeMember("DisplayAlerts",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // Only a false value is replaced. If the application already shows
                            // alerts, nothing is written, even when the saved value was false.
                            if ((bool)Prop == false)
                            {
                                _excel.Engine.GetType().InvokeMember("DisplayAlerts",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_DisplayAlerts });
                            }

                        }
                        // ScreenUpdating is restored only through the engine; this block has no
                        // wrapper branch for it.
                        if (_excel.Engine != null)
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("ScreenUpdating",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            if ((bool)Prop == false)
                            {
                                _excel.Engine.GetType().InvokeMember("ScreenUpdating",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_ScreenUpdating });
                            }

                        }
                        if (_excel.Engine == null)
                        {
                            _excel.Interactive = _locked_Interactive;
                        }
                        else
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("Interactive",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // As with the two flags above, Interactive is written back only when
                            // it currently reads false.
                            if ((bool)Prop == false)
                            {
                                _excel.Engine.GetType().InvokeMember("Interactive",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_Interactive });
                            }
                        }
                        if (_excel.Engine == null)
                        {
                            _excel.Calculation = _locked_Calculation;
                        }
                        else
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("Calculation",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // Compared as int. For example, if the saved mode was
                            // xlCalculationAutomatic and LockEx switched to xlCalculationManual,
                            // the two differ and the automatic mode is written back.
                            if ((int)Prop != _locked_Calculation)
                            {
                                _excel.Engine.GetType().InvokeMember("Calculation",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_Calculation });
                            }
                        }
                        if (_excel.Engine == null)
                        {
                            _excel.TransitionMenuKey = _locked_TransitionMenuKey;
                        }
                        else
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("TransitionMenuKey",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // String inequality also covers null: a saved null key against a
                            // current non-null key, or the reverse, triggers the write.
                            if ((string)Prop != _locked_TransitionMenuKey)
                            {
                                _excel.Engine.GetType().InvokeMember("TransitionMenuKey",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_TransitionMenuKey });
                            }
                        }
                        if (_excel.Engine == null)
                        {
                            _excel.TransitionNavigKeys = _locked_TransitionNavigKeys;
                        }
                        else
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("TransitionNavigKeys",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // Restores the saved flag in either direction, unlike the three flags
                            // above that are only raised from false.
                            if ((bool)Prop != _locked_TransitionNavigKeys)
                            {
                                _excel.Engine.GetType().InvokeMember("TransitionNavigKeys",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_TransitionNavigKeys });
                            }
                        }
                        if (_excel.Engine == null)
                        {
                            _excel.DefaultSaveFormat = _locked_DefaultSaveFormat;
                        }
                        else
                        {
                            Prop = _excel.Engine.GetType().InvokeMember("DefaultSaveFormat",
                                Daruma.BindClassPropertyGet,
                                null, _excel.Engine, null);
                            // Compared as int against the saved format; while locked, LockEx
                            // leaves xlFileFormat.xlWorkbookNormal here.
                            if ((int)Prop != _locked_DefaultSaveFormat)
                            {
                                _excel.Engine.GetType().InvokeMember("DefaultSaveFormat",
                                    Daruma.BindClassPropertySet,
                                    null, _excel.Engine, new object[] { _locked_DefaultSaveFormat });
                            }
                        }
                        // Cleared only after every setting is restored, so an exception from any
                        // InvokeMember leaves _locked_ex true and a later UnlockEx repeats the
                        // whole restore.
                        _locked_ex = false;
                    }
                }
            }

            /// <summary>
            /// Drops the claim first so that UnlockEx, which refuses to restore while _locked is
            /// true, goes ahead. Calling Unlock when not claimed does nothing.
            /// </summary>
            internal void Unlock()
            {
                if (_locked)
                {
                    _locked = false;
                    UnlockEx();
                }
            }
            /// <summary>
            /// Takes the snapshot once. _locked_ex is set before any COM call, so a repeated or
            /// nested LockEx is a no-op until UnlockEx clears the flag.
            /// </summary>
            internal void LockEx()
            {
                if (!_locked_ex)
                {
                    _locked_ex = true;
                    Object Prop;

                    // Each setting is read from the engine through a property get when an engine
                    // exists, otherwise from the wrapper property of the same name, whose getter
                    // returns a fixed value.
                    if (_excel.Engine == null)
                    {
                        _locked_DisplayAlerts = _excel.DisplayAlerts;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("DisplayAlerts",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        // Direct unboxing casts: a null or differently typed result from the
                        // engine makes this line throw.
                        _locked_DisplayAlerts = (bool)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_ScreenUpdating = _excel.ScreenUpdating;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("ScreenUpdating",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        _locked_ScreenUpdating = (bool)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_Interactive = _excel.Interactive;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("Interactive",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        _locked_Interactive = (bool)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_Calculation = _excel.Calculation;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("Calculation",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        _locked_Calculation = (int)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_TransitionMenuKey = _excel.TransitionMenuKey;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("TransitionMenuKey",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        // A string cast of a null result yields null, so a missing menu key is
                        // saved as null and later compared as such.
                        _locked_TransitionMenuKey = (string)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_TransitionNavigKeys = _excel.TransitionNavigKeys;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("TransitionNavigKeys",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        _locked_TransitionNavigKeys = (bool)Prop;
                    }
                    if (_excel.Engine == null)
                    {
                        _locked_DefaultSaveFormat = _excel.DefaultSaveFormat;
                    }
                    else
                    {
                        Prop = _excel.Engine.GetType().InvokeMember("DefaultSaveFormat",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        _locked_DefaultSaveFormat = (int)Prop;
                    }
                    // With the snapshot taken, the application is put into a batch state. Without
                    // an engine, only the wrapper setters are called, and they discard their
                    // values.
                    if (_excel.Engine == null)
                    {
                        _excel.DisplayAlerts = true;
                        _excel.Calculation = xlCalculation.xlCalculationManual;
                        _excel.TransitionMenuKey = null;
                        _excel.TransitionNavigKeys = false;
                        _excel.DefaultSaveFormat = xlFileFormat.xlWorkbookNormal;
                    }
                    else
                    {
                        // Each target is written only when the current value differs, which avoids
                        // redundant cross-process sets. The targets are: alerts and screen
                        // updating off, manual calculation, menu key null, navigation keys off,
                        // and save format xlWorkbookNormal. Interactive is saved above but not
                        // changed here.
                        Prop = _excel.Engine.GetType().InvokeMember("DisplayAlerts",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        if ((bool)Prop == true)
                        {
                            _excel.Engine.GetType().InvokeMember("DisplayAlerts",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { false });
                        }
                        Prop = _excel.Engine.GetType().InvokeMember("ScreenUpdating",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        if ((bool)Prop == true)
                        {
                            _excel.Engine.GetType().InvokeMember("ScreenUpdating",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { false });
                        }
                        Prop = _excel.Engine.GetType().InvokeMember("Calculation",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        // Reading xlCalculation.xlCalculationManual runs that class's static
                        // constructor on first use if nothing has touched it earlier.
                        if ((int)Prop != xlCalculation.xlCalculationManual)
                        {
                            _excel.Engine.GetType().InvokeMember("Calculation",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { xlCalculation.xlCalculationManual });
                        }
                        Prop = _excel.Engine.GetType().InvokeMember("TransitionMenuKey",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        if ((string)Prop != null)
                        {
                            _excel.Engine.GetType().InvokeMember("TransitionMenuKey",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { null });
                        }
                        Prop = _excel.Engine.GetType().InvokeMember("TransitionNavigKeys",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        if ((bool)Prop == true)
                        {
                            _excel.Engine.GetType().InvokeMember("TransitionNavigKeys",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { false });
                        }
                        Prop = _excel.Engine.GetType().InvokeMember("DefaultSaveFormat",
                            Daruma.BindClassPropertyGet,
                            null, _excel.Engine, null);
                        if ((int)Prop != xlFileFormat.xlWorkbookNormal)
                        {
                            _excel.Engine.GetType().InvokeMember("DefaultSaveFormat",
                                Daruma.BindClassPropertySet,
                                null, _excel.Engine, new object[] { xlFileFormat.xlWorkbookNormal });
                        }
                    }
                }
            }

            /// <summary>
            /// Claims the locker for a wrapper call. If it is already claimed, Lock first calls
            /// Unlock, which clears _locked and lets UnlockEx restore any snapshot, and then it
            /// reclaims. Trace: the first Lock only sets _locked. A second Lock after LockEx has
            /// run restores the saved settings, clears _locked_ex and leaves _locked true. A second
            /// Lock with no snapshot only toggles the flag. Lock never calls LockEx itself.
            /// </summary>
            public void Lock()
            {
                if (_locked)
                {
                    Unlock();
                }
                _locked = true;
            }

            /// <summary>
            /// Dictionary.Add throws ArgumentException if the same wrapper is added twice;
            /// _Workbooks.Open always passes a newly created one.
            /// </summary>
            internal void AddWorkbook(_Workbook book)
            {
                _locked_workbooks.Add(book, null);
            }
            /// <summary>
            /// Removing a workbook that is not in the set just returns false.
            /// </summary>
            internal void RemoveWorkbook(_Workbook book)
            {
                _locked_workbooks.Remove(book);
            }
        }
        #endregion Locker

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Workbooks
        /// <summary>
        /// Entry point for opening files. Excel.Workbooks creates it on first use and caches it, so
        /// one instance serves the whole application wrapper.
        /// </summary>
        public class _Workbooks
        {
            readonly Excel _excel;
            internal Object Engine;
            internal _Workbooks(Excel excel)
            {
                _excel = excel;
            }

            /// <summary>
            /// Claims the locker, reads the application's Workbooks collection and invokes its Open
            /// method with fifteen positional arguments. These are the path, Type.Missing second,
            /// the read-only flag third, and Type.Missing for the rest so the COM method applies
            /// its own defaults. The returned workbook object is wrapped and registered with the
            /// locker before it is returned.
            /// </summary>
            public _Workbook Open(string file, bool _readonly)
            {
                _Workbook book;
                _excel.Locker.Lock();
                if (_excel.Engine != null)
                {
                    book = new _Workbook(_excel, _excel.Engine.GetType().InvokeMember("Open",
                        Daruma.BindClassMethod | Daruma.BindClassPropertyGet, null, _excel.Engine.GetType().InvokeMember("Workbooks",
                        Daruma.BindClassPropertyGet, null, _excel.Engine, null),
                        new object[] { file, Type.Missing, _readonly, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing }));
                }
                else
                {
                    // Without an engine the base's late binding answers null: the workbook wraps nothing.
                    book = new _Workbook(_excel, _excel.InvokeMethod(method_Open, _excel.Property["Workbooks"],
                        new object[] { file, Type.Missing, _readonly }));
                }
                _excel.Locker.AddWorkbook(book);
                return book;
            }
        }
        #endregion Workbooks

        #region Workbook
        /// <summary>
        /// Pairs the owning Excel with the workbook COM object in Engine. The application's runtime
        /// type is only used to reach InvokeMember; each call is dispatched on the object passed as
        /// target, here this.Engine.
        /// </summary>
        public class _Workbook
        {
            readonly Excel _excel;
            internal Object Engine;
            internal _Workbook(Excel excel, object book)
            {
                _excel = excel;
                Engine = book;
            }

            /// <summary>
            /// Claims the locker, activates this workbook (ActiveWorkbook itself is read-only), calls
            /// Close on it with no arguments and drops it from the locker.
            /// </summary>
            public void Close()
            {
                _excel.Locker.Lock();
                _excel.Engine.GetType().InvokeMember("Activate",
                   Daruma.BindClassMethod, null, this.Engine, null);
                _excel.Engine.GetType().InvokeMember("Close", Daruma.BindClassMethod | Daruma.BindClassPropertyGet, null, this.Engine, null);
                _excel.Locker.RemoveWorkbook(this);

            }
            /// <summary>
            /// Builds a new _Worksheets wrapper from the workbook's Worksheets property on every
            /// read; unlike most accessors, it does not call Locker.Lock.
            /// </summary>
            public _Worksheets Worksheets
            {
                get
                {
                    return new _Worksheets(_excel,
                        _excel.Engine.GetType().InvokeMember("Worksheets",
                            Daruma.BindClassPropertyGet, null, this.Engine, null));
                }
            }
        }
        #endregion Workbook

        #region Worksheets
        public class _Worksheets
        {
            readonly Excel _excel;
            internal Object Engine;
            internal _Worksheets(Excel excel, Object sheets)
            {
                _excel = excel;
                Engine = sheets;
            }

            /// <summary>
            /// Passes index unchanged to the collection's Item member and wraps the result in a
            /// fresh _Worksheet on every access.
            /// </summary>
            public _Worksheet this[int index]
            {
                get
                {
                    _excel.Locker.Lock();
                    return new _Worksheet(_excel, _excel.Engine.GetType().InvokeMember("Item", Daruma.BindClassMethod | Daruma.BindClassPropertyGet, null, Engine, new object[] { index }));
                }
            }
        }
        #endregion Worksheets

        #region Worksheet
        public class _Worksheet
        {
            readonly Excel _excel;
            internal Object Engine;
            internal _Worksheet(Excel excel, Object sheet)
            {
                _excel = excel;
                Engine = sheet;
            }

            /// <summary>
            /// The getter always claims the locker and reads through the engine. The setter returns
            /// without doing anything when there is no application engine; otherwise it claims the
            /// locker and sets the name.
            /// </summary>
            public string Name
            {
                get
                {
                    _excel.Locker.Lock();
                    return (string)_excel.Engine.GetType().InvokeMember("Name",
                        Daruma.BindClassPropertyGet, null, Engine, null);
                }
                set
                {
                    if (_excel.Engine == null) { return; }
                    _excel.Locker.Lock();
                    _excel.Engine.GetType().InvokeMember("Name",
                        Daruma.BindClassPropertySet, null, Engine, new object[] { value });
                }
            }
            /// <summary>
            /// Range and Cells return the same kind of object: a _Range tied to this sheet with no
            /// COM range of its own. Only its string indexer, as in sheet.Range["A1"], resolves an
            /// address against the sheet's engine object and yields a _Range whose Engine is set.
            /// </summary>
            public _Range Range
            {
                get { return new _Range(_excel, this); }
            }

            public _Range Cells
            {
                get { return new _Range(_excel, this); }
            }
        }
        #endregion Worksheet

        #region Range
        /// <summary>
        /// Comes in two forms. _Worksheet.Range and Cells make one that holds only the sheet. The
        /// address indexer returns one that also holds the COM range in Engine, which Value,
        /// Value2, Formula and Text read.
        /// </summary>
        public class _Range
        {
            readonly Excel _excel;
            readonly _Worksheet _sheet;
            internal Object Engine;
            /// <summary>
            /// Leaves Engine null; this form is meant to be indexed by address, not read directly.
            /// </summary>
            internal _Range(Excel excel,
                _Worksheet sheet)
            {
                _excel = excel;
                _sheet = sheet;
            }
            internal _Range(Excel excel,
                _Worksheet sheet, Object range)
            {
                _excel = excel;
                _sheet = sheet;
                Engine = range;
            }

            /// <summary>
            /// Calls the sheet's Range property with the address string, so the application itself
            /// interprets it, for example "A1" or "A1:C3"; every access creates a new _Range.
            /// </summary>
            public _Range this[string address]
            {
                get
                {
                    _excel.Locker.Lock();
                    return new _Range(_excel, _sheet,
                        _excel.Engine.GetType().InvokeMember("Range",
                            Daruma.BindClassPropertyGet, null, _sheet.Engine, new object[] { address }));
                }
            }
            /// <summary>
            /// Reads and writes the COM Value property as an untyped object, leaving any conversion
            /// to the caller; both directions claim the locker first.
            /// </summary>
            public object Value
            {
                get
                {

                    _excel.Locker.Lock();
                    return _excel.Engine.GetType().InvokeMember("Value",
                        Daruma.BindClassPropertyGet, null, Engine, null);
                }
                set
                {
                    _excel.Locker.Lock();
                    _excel.Engine.GetType().InvokeMember("Value",
                       Daruma.BindClassPropertySet, null,
                           Engine, new object[] { value });
                }
            }

            /// <summary>
            /// Read-only access to the COM Value2 property, returned as an untyped object after
            /// claiming the locker.
            /// </summary>
            public object Value2
            {
                get
                {

                    _excel.Locker.Lock();
                    return _excel.Engine.GetType().InvokeMember("Value2",
                        Daruma.BindClassPropertyGet, null, Engine, null);
                }
            }

            /// <summary>
            /// Read-only access to the cell formula, returned as the object the COM property gives.
            /// </summary>
            public object Formula
            {
                get
                {

                    _excel.Locker.Lock();
                    return _excel.Engine.GetType().InvokeMember("Formula",
                        Daruma.BindClassPropertyGet, null, Engine, null);
                }
            }

            /// <summary>
            /// The result is cast to string, so a null result stays null and any other non-string
            /// result makes the cast throw.
            /// </summary>
            public string Text
            {
                get
                {

                    _excel.Locker.Lock();
                    return (string)_excel.Engine.GetType().InvokeMember("Text",
                        Daruma.BindClassPropertyGet, null, Engine, null);
                }
            }

        }
        #endregion Range

        #region International

        /// <summary>
        /// Reads locale settings from the application. The indexer passes its integer through as
        /// given, and XlApplicationInternational holds named values for it.
        /// </summary>
        public class _International
        {
            readonly Excel _excel;
            internal _International(Excel excel)
            {
                _excel = excel;
            }

            /// <summary>
            /// Goes through the engine's Application property before reading International with the
            /// index, and does not claim the locker.
            /// </summary>
            public object this[int index]
            {
                get
                {
                    return _excel.Engine.GetType().InvokeMember("International",
                        Daruma.BindClassPropertyGet, null, this._excel.Engine.GetType().InvokeMember("Application", Daruma.BindClassPropertyGet, null, this._excel.Engine, null), new object[] { index });
                }
            }

            /// <summary>
            /// Returns the current thread's culture, not one read from the application, so it can
            /// differ from what the indexer reports.
            /// </summary>
            public global::System.Globalization.CultureInfo CultureInfo { get { return System.Globalization.CultureInfo.CurrentCulture; } }
        }

        #endregion

        #region Visible
        /// <summary>
        /// Overrides the base property with a fixed true; the setter ignores its value.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        #endregion Visible

        #region DisplayAlerts
        /// <summary>
        /// Fallback used by WorkbookLocker when Engine is null. The getter returns true and the
        /// setter ignores its value. The six settings below work the same way, each with its own
        /// fixed value (true, 0 or null).
        /// </summary>
        public bool DisplayAlerts
        {
            get { return true; }
            set { }
        }
        #endregion DisplayAlerts

        #region ScreenUpdating
        public bool ScreenUpdating
        {
            get { return true; }
            set { }
        }
        #endregion ScreenUpdating

        #region Interactive
        public bool Interactive
        {
            get { return true; }
            set { }
        }
        #endregion Interactive

        #region Calculation
        /// <summary>
        /// Always reads 0, so with no engine LockEx saves 0 and UnlockEx's write back has no
        /// effect.
        /// </summary>
        public int Calculation
        {
            get { return 0; }
            set { }
        }
        #endregion Calculation

        #region TransitionMenuKey
        public string TransitionMenuKey
        {
            get { return null; }
            set { }
        }
        #endregion TransitionMenuKey

        #region TransitionNavigKeys
        public bool TransitionNavigKeys
        {
            get { return true; }
            set { }
        }
        #endregion TransitionNavigKeys

        #region DefaultSaveFormat
        public int DefaultSaveFormat
        {
            get { return 0; }
            set { }
        }
        #endregion DefaultSaveFormat

        #region Quit
        public override void Quit()
        {
            base.Quit();
        }
        #endregion Quit

        #region Open
        public _Workbook Open(string file)
        {
            return Open(file, false);
        }
        /// <summary>
        /// Delegates to the cached Workbooks wrapper, so the file opens through _Workbooks.Open and
        /// is registered with Locker.
        /// </summary>
        public _Workbook Open(string file, bool _readonly)
        {
            return Workbooks.Open(file, _readonly);
        }

        /// <summary>
        /// Shared by every wrapper of this application: each accessor calls Lock on it before
        /// touching the engine, so it must be assigned before any workbook is opened or a
        /// NullReferenceException follows.
        /// </summary>
        public WorkbookLocker Locker;
        public System.Windows.Forms.Form OwnerForm;

        private _Workbooks _workbooks;
        /// <summary>
        /// Created on first read and cached in _workbooks; later reads return the same instance.
        /// </summary>
        public _Workbooks Workbooks
        {
            get { return _workbooks ?? (_workbooks = new _Workbooks(this)); }
        }
        #endregion Open

        #region xlWindowState
        /// <summary>
        /// Integer window-state constants. The class is abstract with only static members, so it is
        /// never instantiated; its static constructor passes each raw literal through xlFormatInt
        /// once, before the first field is read.
        /// </summary>
        public abstract class xlWindowState
        {
            static xlWindowState()
            {
                xlMinimized = xlFormatInt(0xFFFFEFD4);
                xlMaximized = xlFormatInt(0xFFFFEFD7);
                xlNormal = xlFormatInt(0xFFFFEFD1);
            }
            /// <summary>
            /// Public static fields without readonly, so any code can overwrite them for the rest
            /// of the process.
            /// </summary>
            public static int xlMinimized;
            public static int xlMaximized;
            public static int xlNormal;
        }

        #endregion xlWindowState

        #region xlCalculation

        /// <summary>
        /// Calculation modes compared and written by WorkbookLocker: LockEx switches the
        /// application to xlCalculationManual, and UnlockEx restores whatever mode it saved.
        /// </summary>
        public abstract class xlCalculation
        {
            /// <summary>
            /// All three values come from xlFormatInt in one static constructor, which runs the
            /// first time any of these fields is read.
            /// </summary>
            static xlCalculation()
            { xlCalculationAutomatic = xlFormatInt(0xFFFFEFF7); xlCalculationManual = xlFormatInt(0xFFFFEFD9); xlCalculationSemiautomatic = xlFormatInt(2); }

            public static int xlCalculationAutomatic;

            public static int xlCalculationManual;

            public static int xlCalculationSemiautomatic;
        }

        #endregion xlCalculation

        #region xlFileFormat
        /// <summary>
        /// File-format codes, one public static field per format, all set in the static
        /// constructor; WorkbookLocker uses xlWorkbookNormal as the save format while locked.
        /// </summary>
        public abstract class xlFileFormat
        {
            static xlFileFormat()
            {
                // Each assignment runs once per process, in the order written, when xlFileFormat
                // is first used.
                xlAddIn = xlFormatInt(0x00000012);
                xlCSV = xlFormatInt(0x00000006);
                xlCSVMac = xlFormatInt(0x00000016);
                xlCSVMSDOS = xlFormatInt(0x00000018);
                xlCSVWindows = xlFormatInt(0x00000017);
                xlDBF2 = xlFormatInt(0x00000007);
                xlDBF3 = xlFormatInt(0x00000008);
                xlDBF4 = xlFormatInt(0x0000000B);
                xlDIF = xlFormatInt(0x00000009);
                xlExcel2 = xlFormatInt(0x00000010);
                xlExcel2FarEast = xlFormatInt(0x0000001B);
                xlExcel3 = xlFormatInt(0x0000001D);
                xlExcel4 = xlFormatInt(0x00000021);
                xlExcel5 = xlFormatInt(0x00000027);
                xlExcel7 = xlFormatInt(0x00000027);
                xlExcel9795 = xlFormatInt(0x0000002B);
                xlExcel4Workbook = xlFormatInt(0x00000023);
                xlIntlAddIn = xlFormatInt(0x0000001A);
                xlIntlMacro = xlFormatInt(0x00000019);
                xlWorkbookNormal = xlFormatInt(0xFFFFEFD1);
                xlSYLK = xlFormatInt(0x00000002);
                xlTemplate = xlFormatInt(0x00000011);
                xlCurrentPlatformText = xlFormatInt(0xFFFFEFC2);
                xlTextMac = xlFormatInt(0x00000013);
                xlTextMSDOS = xlFormatInt(0x00000015);
                xlTextPrinter = xlFormatInt(0x00000024);
                xlTextWindows = xlFormatInt(0x00000014);
                xlWJ2WD1 = xlFormatInt(0x0000000E);
                xlWK1 = xlFormatInt(0x00000005);
                xlWK1ALL = xlFormatInt(0x0000001F);
                xlWK1FMT = xlFormatInt(0x0000001E);
                xlWK3 = xlFormatInt(0x0000000F);
                xlWK4 = xlFormatInt(0x00000026);
                xlWK3FM3 = xlFormatInt(0x00000020);
                xlWKS = xlFormatInt(0x00000004);
                xlWorks2FarEast = xlFormatInt(0x0000001C);
                xlWQ1 = xlFormatInt(0x00000022);
                xlWJ3 = xlFormatInt(0x00000028);
                xlWJ3FJ3 = xlFormatInt(0x00000029);
            }
            public static int xlAddIn;
            public static int xlCSV;
            public static int xlCSVMac;
            public static int xlCSVMSDOS;
            public static int xlCSVWindows;
            public static int xlDBF2;
            public static int xlDBF3;
            public static int xlDBF4;
            public static int xlDIF;
            public static int xlExcel2;
            public static int xlExcel2FarEast;
            public static int xlExcel3;
            public static int xlExcel4;
            public static int xlExcel5;
            public static int xlExcel7;
            public static int xlExcel9795;
            public static int xlExcel4Workbook;
            public static int xlIntlAddIn;
            public static int xlIntlMacro;
            public static int xlWorkbookNormal;
            public static int xlSYLK;
            public static int xlTemplate;
            public static int xlCurrentPlatformText;
            public static int xlTextMac;
            public static int xlTextMSDOS;
            public static int xlTextPrinter;
            public static int xlTextWindows;
            public static int xlWJ2WD1;
            public static int xlWK1;
            public static int xlWK1ALL;
            public static int xlWK1FMT;
            public static int xlWK3;
            public static int xlWK4;
            public static int xlWK3FM3;
            public static int xlWKS;
            public static int xlWorks2FarEast;
            public static int xlWQ1;
            public static int xlWJ3;
            public static int xlWJ3FJ3;
        }

        #endregion xlFileFormat

        #region Function

        #region Release
        protected override void Release()
        {
            base.Release();
        }
        #endregion Release
        #endregion Function

        #region ApplicationInternational
        /// <summary>
        /// Index values for the _International indexer, set once by the static constructor from
        /// small positive decimal literals passed through xlFormatInt.
        /// </summary>
        public abstract class XlApplicationInternational
        {
            static XlApplicationInternational()
            {
                xl24HourClock = xlFormatInt(33);
                xl4DigitYears = xlFormatInt(43);
                xlAlternateArraySeparator = xlFormatInt(16);
                xlColumnSeparator = xlFormatInt(14);
                xlCountryCode = xlFormatInt(1);
                xlCountrySetting = xlFormatInt(2);
                xlCurrencyBefore = xlFormatInt(37);
                xlCurrencyCode = xlFormatInt(25);
                xlCurrencyDigits = xlFormatInt(27);
                xlCurrencyLeadingZeros = xlFormatInt(40);
                xlCurrencyMinusSign = xlFormatInt(38);
                xlCurrencyNegative = xlFormatInt(28);
                xlCurrencySpaceBefore = xlFormatInt(36);
                xlCurrencyTrailingZeros = xlFormatInt(39);
                xlDateOrder = xlFormatInt(32);
                xlDateSeparator = xlFormatInt(17);
                xlDayCode = xlFormatInt(21);
                xlDayLeadingZero = xlFormatInt(42);
                xlDecimalSeparator = xlFormatInt(3);
                xlGeneralFormatName = xlFormatInt(26);
                xlHourCode = xlFormatInt(22);
                xlLeftBrace = xlFormatInt(12);
                xlLeftBracket = xlFormatInt(10);
                xlListSeparator = xlFormatInt(5);
                xlLowerCaseColumnLetter = xlFormatInt(9);
                xlLowerCaseRowLetter = xlFormatInt(8);
                xlMDY = xlFormatInt(44);
                xlMetric = xlFormatInt(35);
                xlMinuteCode = xlFormatInt(23);
                xlMonthCode = xlFormatInt(20);
                xlMonthLeadingZero = xlFormatInt(41);
                xlMonthNameChars = xlFormatInt(30);
                xlNoncurrencyDigits = xlFormatInt(29);
                xlNonEnglishFunctions = xlFormatInt(34);
                xlRightBrace = xlFormatInt(13);
                xlRightBracket = xlFormatInt(11);
                xlRowSeparator = xlFormatInt(15);
                xlSecondCode = xlFormatInt(24);
                xlThousandsSeparator = xlFormatInt(4);
                xlTimeLeadingZero = xlFormatInt(45);
                xlTimeSeparator = xlFormatInt(18);
                xlUpperCaseColumnLetter = xlFormatInt(7);
                xlUpperCaseRowLetter = xlFormatInt(6);
                xlWeekdayNameChars = xlFormatInt(31);
                xlYearCode = xlFormatInt(19);
            }

            public static int xl24HourClock;
            public static int xl4DigitYears;
            public static int xlAlternateArraySeparator;
            public static int xlColumnSeparator;
            public static int xlCountryCode;
            public static int xlCountrySetting;
            public static int xlCurrencyBefore;
            public static int xlCurrencyCode;
            public static int xlCurrencyDigits;
            public static int xlCurrencyLeadingZeros;
            public static int xlCurrencyMinusSign;
            public static int xlCurrencyNegative;
            public static int xlCurrencySpaceBefore;
            public static int xlCurrencyTrailingZeros;
            public static int xlDateOrder;
            public static int xlDateSeparator;
            public static int xlDayCode;
            public static int xlDayLeadingZero;
            public static int xlDecimalSeparator;
            public static int xlGeneralFormatName;
            public static int xlHourCode;
            public static int xlLeftBrace;
            public static int xlLeftBracket;
            public static int xlListSeparator;
            public static int xlLowerCaseColumnLetter;
            public static int xlLowerCaseRowLetter;
            public static int xlMDY;
            public static int xlMetric;
            public static int xlMinuteCode;
            public static int xlMonthCode;
            public static int xlMonthLeadingZero;
            public static int xlMonthNameChars;
            public static int xlNoncurrencyDigits;
            public static int xlNonEnglishFunctions;
            public static int xlRightBrace;
            public static int xlRightBracket;
            public static int xlRowSeparator;
            public static int xlSecondCode;
            public static int xlThousandsSeparator;
            public static int xlTimeLeadingZero;
            public static int xlTimeSeparator;
            public static int xlUpperCaseColumnLetter;
            public static int xlUpperCaseRowLetter;
            public static int xlWeekdayNameChars;
            public static int xlYearCode;
        }
        #endregion ApplicationInternational

        public _International International
        {
            get
            {
                return new _International(this);
            }
        }
    }
}
