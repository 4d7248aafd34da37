/*
 * Declares a three-value enumeration that uses implicit numbering.
 */
namespace VelraTro {
    public enum VmPrintServer {
        /// <summary>
        /// All is 0, so an unassigned field of this type reads as All; reordering members changes
        /// these values.
        /// </summary>
        All,
        Rtf,
        Excel
    }
}
