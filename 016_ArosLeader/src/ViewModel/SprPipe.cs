/*
 * The materials (pipes) reference table Спр_Pipe: its columns, named as the screens write them, and
 * its entity (table) name.
 */
namespace ArosLeader.ViewModel
{
    /// <summary>
    /// Every column is typed object, so any value, including null or DBNull, can be stored without
    /// conversion; nothing here checks types.
    /// </summary>
    public class SprPipe
    {
        public object PrefixId { get; set; }
        public object FullNamePrefixId { get; set; }
        public object ShortNamePrefixId { get; set; }
        public object FullName { get; set; }
        public object CategoryId { get; set; }
        public object StatusId { get; set; }
        public object MarkId { get; set; }
        public object ProducerId { get; set; }
        /// <summary>
        /// Like the other columns, both bounds are plain objects; nothing here checks that one
        /// comes before the other.
        /// </summary>
        public object RelevantFrom { get; set; }
        public object RelevantTo { get; set; }
        public object UnitId { get; set; }
        public object FullNameUnitId { get; set; }
        public object ShortNameUnitId { get; set; }
        public object CategoryPipeId { get; set; }
        public object FilterId { get; set; }
        public object ExtraCharge { get; set; }
        public object Bias { get; set; }

        public string GetEntityName()
        {
            // Fixed text, the same for every instance, whatever the property values hold.
            return "Спр_Pipe";
        }
    }
}
