/*
 * Holds the schema version numbers as plain integers, one per database kind, in Versions and in a
 * second set, VersionsBackground, that reuses ten of the same names with its own values.
 */
namespace EvtaVo.Data
{
    public abstract partial class DatabaseContent
    {
        /// <summary>
        /// Версии БД
        /// </summary>
        internal abstract class Versions
        {
            internal const int Estimate = 180;

            internal const int TurboEstimate = 1;

            internal const int Estimate_Calc = 2;

            internal const int DatabaseMain = 119;

            /// <summary>
            /// DatabaseRbMain and DatabaseRbRegulations are static fields, unlike the consts around
            /// them. They are read at run time, and any code in the assembly can change them for
            /// the whole process, while the consts are copied into each caller when it is compiled.
            /// </summary>
            internal static int DatabaseRbMain = 102;

            internal const int DatabaseRbInd = 101;

            internal const int DatabaseRbInd_New = 0;

            internal const int DatabaseRbIndexesByDS = 1;

            internal const int DatabaseRbCodificators = 101;

            internal const int DatabaseRbTransportReference = 1;

            internal const int DatabaseRbTransportShema = 1;

            internal const int DataBaseRbLineIndexes = 101;

            internal static int DatabaseRbRegulations = 69;

            internal const int DatabasePrintTemplates = 212;

            internal const int DatabaseDevisDepot = 0;

            internal const int OceActualEstimateLocalCost = 6;


            internal const int OceActualEstimateObjectCost = 6;

            internal const int ActsResteActual = 2;
        }

        /// <summary>
        /// VersionsBackground uses the same names as Versions with different numbers, for example
        /// DatabaseRbRegulations is 3 here and 69 there, so the class named at the call site
        /// decides which number is read.
        /// </summary>
        internal abstract class VersionsBackground
        {
            internal const int DatabaseMain = 0;
            internal const int DatabaseRbMain = 0;
            internal const int DatabaseRbInd = 1;
            internal const int DatabaseRbInd_New = 0;
            internal const int DatabaseRbCodificators = 1;
            internal const int DataBaseRbLineIndexes = 1;
            internal const int DatabaseRbTransportReference = 1;
            internal const int DatabaseRbTransportShema = 1;
            internal const int DatabaseRbRegulations = 3;
            internal const int DatabasePrintTemplates = 0;
        }

        internal abstract class AuxiliaryConstants
        {
            internal const string _BUFFERED = "_BUFFERED";
        }
    }
}
