/*
 * Settings of the conversion of old estimates. AweTypeMin50: the equipment overexpenses of a folder
 * row count only in the 50-type scheme (off unless set).
 */
namespace LanreMex.Common
{
    public static class CaltabexTurboConstants
    {
        public static bool AweTypeMin50 { get; set; }
    }
}
