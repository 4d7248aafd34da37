/*
 * Groups application resources behind static members: ArosInitialize and ArosFinalize, plus nested
 * Assembly and Cursor classes with their own hooks. Every hook here returns without doing
 * anything, and Assembly.Module returns null. Find is a public static cursor field that callers
 * may assign.
 */

namespace ZalviRix
{
    public abstract class Resource
    {

        #region Методы

        /// <summary>
        /// Initialize the static class
        /// </summary>
        public static void ArosInitialize()  { }
        /// <summary>
        /// Finalize the static class
        /// </summary>
        public static void ArosFinalize()  { }
		protected Resource()  { }

        #endregion

		private static class Assembly
	    {
		    internal static void ArosInitialize()  { }
		    internal static void ArosFinalize()  { }
		    internal static global::System.Reflection.Assembly Module
            {   
                get {  return null; }
            }

		    internal static global::System.Resources.ResourceManager ResourceManager;
        }

		/// <summary>
		/// Abstract with a protected constructor, so Cursor is reached through its static members
		/// or through a subclass.
		/// </summary>
		public abstract class Cursor
	    {
		    internal static void ArosInitialize()  { }
		    internal static void ArosFinalize()  { }
		    protected Cursor()  { }
		    public static global::System.Windows.Forms.Cursor Find;
        }
    }
}
