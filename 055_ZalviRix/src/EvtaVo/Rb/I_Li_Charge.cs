/*
 * Read-only charge record holding name, code, Guid, one value per cost component and job part, and
 * an OnQuantity flag.
 */
using System;

namespace EvtaVo.Rb
{
    public interface I_Li_Charge
    {
        string NAME { get; }
        string CODE { get; }
        double R_SALARY { get; }
        double M_SALARY { get; }			
        double MACHINE { get; }				
        double MATERIAL { get; }			
        double BASIC_MATERIAL { get; }		
        double EQUIPMENT { get; }			
        double TRANSPORT { get; }			
        double DIRECT_COST { get; }			
        double Job_R { get; }
        double Job_M { get; }
        bool OnQuantity { get; }
        Guid ID{get;}
    }
}
