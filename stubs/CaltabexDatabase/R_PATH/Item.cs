// Stands in for the missing CaltabexDatabase library: a record of the rate reference (table r_path): codes, description,
// parameters, speed, labour coefficient, flags, kind of work and the base / current costs of the rate and its parts.
using System;

namespace EvtaVo.Rb.Public.R_PATH
{
    public class Item
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Node_Cod { get; set; }
        public int Fcode { get; set; }
        public int Ftype { get; set; }
        public string Cell_Param { get; set; }
        public string Param { get; set; }
        public string Node_Text_Reference { get; set; }
        public double Speed { get; set; }
        public string Id_Unit { get; set; }
        public double Kz { get; set; }
        public bool Node_InclSalary { get; set; }
        public bool Node_DismantlingFlag { get; set; }
        public bool Node_ManualMachineLabour { get; set; }
        public bool Node_MaterialsByOwner { get; set; }
        public Guid DEV_Classification_Kind_Work { get; set; }
        public int F_TP { get; set; }
        public double PriceOrigB { get; set; }
        public double PriceOrig { get; set; }
        public double Price_Opt_B { get; set; }
        public double Price_Opt { get; set; }
        public double Price_OrigSpB { get; set; }
        public double Price_OrigSp { get; set; }
        public double Price_O2_B { get; set; }
        public double Price_O2 { get; set; }
        public double Amount { get; set; }
        public string Note { get; set; }
    }
}
