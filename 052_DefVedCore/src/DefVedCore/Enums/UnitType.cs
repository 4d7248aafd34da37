/*
 * Unit enum whose implicit integer values count up from zero in declaration order.
 */
namespace DefVedCore.Enums
{
    public enum UnitType
    {
        /// <summary>
        /// Value zero, so unassigned fields default to None.
        /// </summary>
        None,
        Meter,
        SquareMeter,
        CubicMeter,
        Kilogram,
        Pieces,
        Hour,
        TonKilometer,
        machine_hour,
        man_hour,
        Kilowatt,
        KilowattHour,
        unknown
    }
}
