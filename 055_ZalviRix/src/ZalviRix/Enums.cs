/*
 * Nests the enumerations shared by estimates and reference books inside one class, so callers
 * write Enums.OceColumn and similar. Every member has an explicit number, so its meaning holds
 * when it is stored or compared as an integer.
 */
namespace ZalviRix
{
    public class Enums
    {
        /// <summary>
        /// Values cluster by tens: Back is 10, Root and Group are 19 and 20, Price and its worker,
        /// machine and material entries run from 30 to 38, then 60, 70 and 80.
        /// </summary>
        public enum Elements_Types_for_handbooks
        {
            Back = 10,
            Root = 19,
            Group = 20,
            Price = 30,
            Basic_Workers_Job = 31,
            Machinist_Job = 32,
            Mechanism_in_price = 33,
            Mechanism = 34,
            Material = 35,
            Material_in_price = 36,
            Basic_Material_in_price = 37,
            Basic_Material = 38,
            KodificatorItem = 60,
            Engineer = 70,
            Worker = 80,
        }

        public enum Estimates_Types
        {
            Construction = 0,
            Repair = 1,
            SUA = 2,
        }

        public enum FileSystemItems
        {
            TurboEstimate = 5,
            Smeta = 3,
            Base = 2,
            Group = 1,
            Back = 0,
        }

        /// <summary>
        /// Folder_Word and ModeSpr share member names and values, yet as distinct enum types they
        /// need a cast to convert between them.
        /// </summary>
        public enum Folder_Word
        {
            Folder = 1,
            Group = 2,
        }

        public enum ModeSpr
        {
            Folder = 1,
            Group = 2,
        }

        /// <summary>
        /// Backed by byte, so one column fits in a single byte; Composite_Marked_Cell uses it to
        /// name a cell's column.
        /// </summary>
        public enum OceColumn : byte
        {
            Construction = 0,
            Assembling = 1,
            Equipment = 2,
            Other = 3,
            Sum = 4,
            Salary = 5,
        }

        public enum PrintResource_TypeString
        {
            Header = 0,
            Resource = 1,
            End = 2,
        }

        /// <summary>
        /// Numbering starts at 1, so a default-initialized variable holds 0, which is not a named
        /// member; split_what_happen follows the same rule.
        /// </summary>
        public enum result_put_to
        {
            to_constraction = 1,
            to_assembling = 2,
            to_equipment = 3,
            to_other = 4,
            to_exact = 5,
            to_all_cells = 6,
        }

        public enum split_what_happen
        {
            is_local = 1,
            is_object = 2,
            quit = 3,
            is_compose = 4,
        }
    }
}
