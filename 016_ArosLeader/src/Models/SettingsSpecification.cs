/*
 * A settings specification: the id of the normative base it counts by (a Guid, null while none is
 * set).
 */
namespace ArosLeader.Models
{
    public class SettingsSpecification
    {
        public object IDBase { get; set; }
    }
}
