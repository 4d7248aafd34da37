/*
 * Flat and fully settable index record with one value per cost component. ICaltabexStreamer.Creer
 * returns this type, and unlike I_Li_Charge it carries no Guid or job parts.
 */

namespace EvtaVo.Rb
{
    /// <summary>
    /// Здесь представлены реквизиты индекса в общем - плоские - т.е. как бы на вход и на выход процедуры создания.
    /// </summary>
    public interface I_Li_Index
    {
        string NAME { get; set; }
        string CODE { get; set; }
        double R_SALARY { get; set; }
        double M_SALARY { get; set; }
        double MACHINE { get; set; }
        double MATERIAL { get; set; }
        double BASIC_MATERIAL { get; set; }
        double EQUIPMENT { get; set; }
        double TRANSPORT { get; set; }
        double DIRECT_COST { get; set; }
    }
}
