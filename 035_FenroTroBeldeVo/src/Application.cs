/*
 * Serves as the base for automation wrappers. It holds the member names that subclasses pass to
 * InvokeMethod and to the PropertyCollection indexers, the helpers that turn raw format numbers
 * into table values, and accessors for version and window state. Subclasses such as Word1 call
 * InvokeMethod with a name, a target object and positional arguments. Disposal follows the
 * IDisposable pattern: the public Dispose routes to the virtual Dispose(bool) so subclasses can
 * add their own cleanup.
 */
using System;
using System.Runtime.InteropServices;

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

        protected Application(string ProgId)
        {

        }

        protected virtual void CreateOleObjectUnsuccessful(Exception E)
        {

        }

       

        protected virtual void Release()
        {
            
        }

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        protected virtual void AssignVersionHigh()
        {}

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
           return null;
        }    

        #region Properties

        public virtual bool Visible
        {
                get
                {
                    return true;
                }
                set
                {
                    
                }
        }

        public string Version
        {
                get
                {
                    return null;
                }
                set
                {
                    
                }
        }

        public int WindowState
        {
            get
            {
                return 0;
            }
            set
            {

            }
        }

        #endregion

        #region Methods

        public virtual void Quit()
        {
           
        }

        public void Activate()
        {
           
        }

       

        /// <summary>
        /// Both helpers take an unsigned number and return the int stored in a format table;
        /// wdSaveFormat runs each of its entries through wdFormatInt.
        /// </summary>
        protected static int xlFormatInt(UInt32 value)
        {
            return 0;
        }

        protected static int wdFormatInt(UInt32 value)
        {
            return 0;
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
              
            }

            bool IsValid
            {
                get
                {
                    return true;
                }
            }

            internal object this[string name]
            {
                get
                {
                    return null;
                  
                }
                set
                {                  
                }
            }

            internal object this[string name, object obj]
            {
                get
                {
                    return null;

                }
                set
                {
                }           
            }

            internal object this[string name, object arg, object obj]
            {
                get
                {
                    return null;
                }

            }

            internal object this[string name, object[] args, object obj]
            {
                get
                {
                    return null;

                }

            }
        }
    }
}
