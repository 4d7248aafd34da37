/*
 * Groups shared enumerations and the surcharge description class under abstract container classes,
 * which callers reach as Environment.Enums.X or Environment.EndingDescription. The enums fix
 * numeric codes for estimate item kinds, user permissions and table identifiers, and only those
 * numbers matter when values are stored or compared. EndingDescription pairs a display name and
 * usage flags with one Endings formula value.
 */
using System;

namespace CommonTypes 
{
    /// <summary>
    /// Within namespace CommonTypes this class hides System.Environment from the using directive,
    /// so code here must qualify the system class.
    /// </summary>
    public abstract class Environment
    {
        public abstract class Enums
        {
            /// <summary>
            /// Members take implicit values Section 0 through Koeff 4 in declaration order, so
            /// inserting a member in the middle renumbers every later one.
            /// </summary>
            public enum EstimateItems : ushort { Section, Price, Resource, Ending, Koeff};

            /// <summary>
            /// Each code is group times 0x10000 plus an index within the group; for example,
            /// Estimate_Print 0x30003 is group 3, index 3. These are sequential codes with no Flags
            /// attribute, so OR-ing two of them yields another member: 0x10001 | 0x10002 equals
            /// ReferenceBook_Configurator 0x10003.
            /// </summary>
            public enum UserRights : long
            {
                Administration_LocalPolicy = 0x000000000,
                Administration_Lock        = 0x000000001,

                ReferenceBook_Select       = 0x000010000,
                ReferenceBook_Update       = 0x000010001,
                ReferenceBook_Export       = 0x000010002,
                ReferenceBook_Configurator = 0x000010003,

                TypeBook_Select            = 0x000020000,
                TypeBook_Update            = 0x000020001,
                TypeBook_Export            = 0x000020002,

                Estimate_Select            = 0x000030000,
                Estimate_Update            = 0x000030001,
                Estimate_Export            = 0x000030002,
                Estimate_Print             = 0x000030003,

                EstimateBasicAndIndexMethod = 0x000030004,
                EstimateResourceMethod     = 0x000030005,
                EstimateSuaMethod          = 0x000030006,

                Objects_Enabled            = 0x000040000,

                DefVedEnabled              = 0x000050000,
                DefVedGkx                  = 0x000050001,
                DefVedBim                  = 0x000050002,

                AgrimentModule             = 0x000060000,
                AdditionalElectroModule    = 0x000070000,
                AdditionalExpertiseModule  = 0x000070001,
                AdditionalTrainingVersion  = 0x000070002
            };

            /// <summary>
            /// Values are explicit and listed out of numeric order, for example REF_TYPE 2 follows
            /// LI_TREE 4, so a stored number maps to a member by value, not by position; zero, the
            /// default of an unset field, belongs to _DONT_USE_THIS.
            /// </summary>
            public enum Tables : ushort { _DONT_USE_THIS = 0,
                S_PATH = 1,
                LI_REF_TYPE = 3,
                LI_TREE = 4,
                REF_TYPE = 2,
                REF_TYPE_SYSTEM = 5,
                REF_SECTION = 6,
                REF_KIND = 7,
                R_PATH = 8,
                R_PATH_NAMES = 9,
                R_DROPS = 10,
                R_ZONE = 11,
                R_MACHINE_NAMES = 12,
                R_MATERIAL_NAMES = 14,
                M_PATH = 16,
                M_PATH_NAMES = 17,
                X_PATH = 18,
                X_PATH_NAMES = 19,
                C_PATH = 20,
                C_PATH_NAMES = 21,
                R_JOB = 22,
                RB_DIR = 23,
                REF_KOEFF = 24,
                R_KOEFF = 30,
                R_KOEFF_R = 31,
                REF_ENDING = 25,
                REF_FIRM = 26,
                REF_STAFF = 27,
                REF_DOC2 = 28,
                F_PATH = 29,
                R_TP = 33,
                REF_REGION = 32,
                M_TP = 35,
                C_TP = 36,
                X_TP = 34,
                X_ADDI = 37,
                S_ACT = 38,
                S_OBJECT = 39,
                S_COMPOSITE = 40,
                REF_INFORM = 41,
                AGREEMENT = 42,
                S_PATH_2_AGREEMENT = 44,
                REF_INFORM_USER = 43,
                S_ACT_2_AGREEMENT = 45,
                S_OBJECT_2_AGREEMENT = 46,
                S_COMPOSITE_2_AGREEMENT = 47,
                C_PATH_LIST = 48,
                REF_REGION_LIST = 49,
            };
        }

        public class EndingDescription
        {
            public byte Id;
            public string Name;
            public bool UseInPrice;
            public bool UseInSection;
            public bool UseInEstimate;
            public bool UseInTypeReference;
            public bool WithPercent;
            public bool WithCoefficient;
            public bool WithSum;
            public bool WithNumber;
            public bool UseInOceObject;
            /// <summary>
            /// Formula is a struct, so the constructor stores a copy, and later edits to the
            /// caller's variable do not reach this object.
            /// </summary>
            public Endings.EndingFormula Formula;

            /// <summary>
            /// Parameters take the usage flags first, then the four With flags, then
            /// useInOceObject, which sits apart from the other Use flags, and the formula last.
            /// </summary>
            public EndingDescription(byte id, string name, bool usePrice, bool useSection, bool useEstimate,
                                     bool useTypeReference, bool withPercent, bool withCoefficient, bool withSum, bool withNumber,
                                     bool useInOceObject, Endings.EndingFormula formula)
            {
                Id = id;
                Name = name;

                UseInPrice = usePrice;
                UseInSection = useSection;
                UseInEstimate = useEstimate;
                UseInTypeReference = useTypeReference;
                UseInOceObject = useInOceObject;

                WithPercent = withPercent;
                WithCoefficient = withCoefficient;
                WithSum = withSum;
                WithNumber = withNumber;

                Formula = formula;

            }

            /// <summary>
            /// Returning Name lets Windows Forms list controls such as ComboBox show the
            /// description directly when no display member is set.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}
