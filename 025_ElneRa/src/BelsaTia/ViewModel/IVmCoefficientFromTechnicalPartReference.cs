/*
 * A dockable reference window tied to one price record by type, code and name, plus two
 * normative-base ids, a settable callback to the estimate, and an explicit UpdateContent call.
 */
using System;
using System.ComponentModel;
using ElneRa;

namespace BelsaTia.ViewModel
{
    public interface IVmCoefficientFromTechnicalPartReference : IVmDockWindow, INotifyPropertyChanged
    {
        int PriceTypeSystem { get; set; }
        string PriceCode { get; set; }
        string PriceName { get; set; }

        Action ToEstimateAction { get; set; }
        Guid IdOldNormativeBase { get; set; }
        Guid IdOldRecordNormativeBase { get; set; }

        void UpdateContent();
    }
}
