/*
 * Serves as the base for automation wrappers. It holds the member names that subclasses pass to
 * InvokeMethod and to the PropertyCollection indexers, the helpers that turn raw format numbers
 * into table values, and accessors for version and window state. Subclasses such as Word1 call
 * InvokeMethod with a name, a target object and positional arguments. Disposal follows the
 * IDisposable pattern: the public Dispose routes to the virtual Dispose(bool) so subclasses can
 * add their own cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FenroTro.DaSystem;

namespace FenroTro.BeldeVo
{
    public abstract class Application : IDisposable
    {
        /// <summary>
        /// None is listed first, so it is the value an unset OpenMode field takes.
        /// </summary>
        public enum OpenMode
        {
            None,
            Document,
            Template
        }

        /// <summary>
        /// These property and method names are shared by every subclass; Word1 passes method_Open,
        /// method_SaveAs and method_Close to InvokeMethod.
        /// </summary>
        protected const string property_Visible = "Visible";
        protected const string property_Version = "Version";
        protected const string property_WindowState = "WindowState";
        protected const string property_Item = "Item";
        protected const string property_Count = "Count";
        protected const string property_ActiveWindow = "ActiveWindow";
        protected const string property_Height = "Height";
        protected const string property_Value = "Value";
        protected const string property_Name = "Name";
        protected const string property_Text = "Text";
        protected const string property_International = "International";

        protected const string method_Open = "Open";
        protected const string method_Close = "Close";
        protected const string method_Activate = "Activate";
        protected const string method_Delete = "Delete";
        protected const string method_Select = "Select";
        protected const string method_Quit = "Quit";
        protected const string method_SaveAs = "SaveAs";

      

        protected PropertyCollection Property;
        protected UInt32 VersionHigh;
        private bool blnDisposed;

        /// <summary>
        /// The automation object made from the ProgId (null when it could not be made), the ProgId
        /// itself, and the Id under which the wrapper is known to the other engines.
        /// </summary>
        public object Engine { get; protected set; }
        protected string DefaultServer { get; private set; }
        public Guid Id { get; protected set; }
        private int locks;
        private static readonly Dictionary<Guid, Application> uniques = new Dictionary<Guid, Application>();

        /// <summary>
        /// Makes the automation object late-bound from ProgId; when that fails (no such server, as
        /// everywhere off Windows) CreateOleObjectUnsuccessful gets the reason and Engine stays null.
        /// </summary>
        protected Application(string ProgId)
        {
            DefaultServer = ProgId;
            Property = new PropertyCollection(this);
            try
            {
                Engine = Activator.CreateInstance(Type.GetTypeFromProgID(ProgId, true));
                AssignVersionHigh();
            }
            catch (Exception E)
            {
                Engine = null;
                CreateOleObjectUnsuccessful(E);
            }
        }

        protected virtual void CreateOleObjectUnsuccessful(Exception E)
        {

        }

        /// <summary>
        /// The one engine registered under id, this wrapper when there is none yet.
        /// </summary>
        protected Application engine_oleunique(Guid id)
        {
            lock (uniques)
            {
                Application found;
                if (!uniques.TryGetValue(id, out found)) uniques[id] = found = this;
                return found;
            }
        }

        /// <summary>
        /// A locked engine is shared: Dispose leaves its automation object alone.
        /// </summary>
        public void Lock()
        {
            locks++;
        }

        /// <summary>
        /// Lets go of the automation object.
        /// </summary>
        protected virtual void Release()
        {
            if (Engine != null && Marshal.IsComObject(Engine)) Marshal.ReleaseComObject(Engine);
            Engine = null;
        }

        public bool IsValid
        {
            get
            {
                return Engine != null && IsVersionSupported();
            }
        }

        /// <summary>
        /// The major number of Version ("16.0" gives 16).
        /// </summary>
        protected virtual void AssignVersionHigh()
        {
            UInt32.TryParse((Version ?? "").Split('.')[0], out VersionHigh);
        }

        protected virtual bool IsVersionSupported()
        {
            return true;
        }

        /// <summary>
        /// name is the member to call, property is the object it is called on, and args holds the
        /// positional arguments in order. Missing.Value stands for a skipped slot, as in Word1's
        /// read-only Open.
        /// </summary>
        protected object InvokeMethod(string name, object property, object[] args)
        {
           return property == null ? null : property.GetType().InvokeMember(name, Daruma.BindClassMethod, null, property, args);
        }    

        #region Properties

        public virtual bool Visible
        {
                get
                {
                    return Convert.ToBoolean(Property[property_Visible]);
                }
                set
                {
                    Property[property_Visible] = value;
                }
        }

        public string Version
        {
                get
                {
                    return (string)Property[property_Version];
                }
                set
                {
                    Property[property_Version] = value;
                }
        }

        public int WindowState
        {
            get
            {
                return Convert.ToInt32(Property[property_WindowState]);
            }
            set
            {
                Property[property_WindowState] = value;
            }
        }

        #endregion

        #region Methods

        public virtual void Quit()
        {
            InvokeMethod(method_Quit, Engine, null);
        }

        public void Activate()
        {
            InvokeMethod(method_Activate, Engine, null);
        }

       

        /// <summary>
        /// Both helpers take an unsigned number and return the int stored in a format table;
        /// wdSaveFormat runs each of its entries through wdFormatInt.
        /// </summary>
        protected static int xlFormatInt(UInt32 value)
        {
            return unchecked((int)value);
        }

        protected static int wdFormatInt(UInt32 value)
        {
            return unchecked((int)value);
        }

        #endregion

        /// <summary>
        /// Dispose(true) runs the cleanup chain first, then SuppressFinalize keeps the garbage
        /// collector from queuing this object for finalization after explicit disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when reached from Dispose(); overrides should call this base version.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (blnDisposed) return;
            if (locks == 0) Release();
            blnDisposed = true;
        }
       
        /// <summary>
        /// The indexer overloads differ only in how arguments travel: none, one object, or an
        /// array, with the target object always last. The two argument-carrying forms are get-only.
        /// </summary>
        protected class PropertyCollection
        {
            readonly Application Application;

            internal PropertyCollection(Application app)
            {
                Application = app;
            }

            /// <summary>
            /// Without an engine every read gives null and every write is dropped.
            /// </summary>
            bool IsValid
            {
                get
                {
                    return Application.Engine != null;
                }
            }

            internal object this[string name]
            {
                get
                {
                    return this[name, Application.Engine];
                  
                }
                set
                {                  
                    this[name, Application.Engine] = value;
                }
            }

            internal object this[string name, object obj]
            {
                get
                {
                    return this[name, (object[])null, obj];

                }
                set
                {
                    if (IsValid && obj != null)
                        obj.GetType().InvokeMember(name, Daruma.BindClassPropertySet, null, obj, new object[] { value });
                }           
            }

            internal object this[string name, object arg, object obj]
            {
                get
                {
                    return this[name, new object[] { arg }, obj];
                }

            }

            internal object this[string name, object[] args, object obj]
            {
                get
                {
                    return IsValid && obj != null ? obj.GetType().InvokeMember(name, Daruma.BindClassPropertyGet, null, obj, args) : null;

                }

            }
        }
    }
}
