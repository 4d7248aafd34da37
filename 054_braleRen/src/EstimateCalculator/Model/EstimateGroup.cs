// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the grouped figures of an estimate (salaries, machines, equipment, materials, direct cost).
namespace braleRen.EstimateCalculator
{
    /// <summary>
    /// Every group and figure starts as a new instance, so a fresh EstimateGroup can be read
    /// without null checks, though the setters still let callers replace any of them.
    /// </summary>
    public class EstimateGroup
    {
        public SalaryGroup Salary_Working { get; set; } = new SalaryGroup();

        public SalaryGroup Salary_Machinist { get; set; } = new SalaryGroup();

        public MachinesGroup Machines { get; set; } = new MachinesGroup();

        public Figure<double> Equipment { get; set; } = new Figure<double>();

        public Figure<double> MainMaterials { get; set; } = new Figure<double>();

        public MaterialsGroup Materials { get; set; } = new MaterialsGroup();

        public Figure<double> Direct_6_ { get; set; } = new Figure<double>();
    }

    /// <summary>
    /// A salary group is itself a figure with its own Value, and also carries two sub-figures:
    /// overhead expenses and EEV.
    /// </summary>
    public class SalaryGroup : Figure<double>
    {
        public Figure<double> OverHeadExpenses { get; set; } = new Figure<double>();

        public Figure<double> EEV { get; set; } = new Figure<double>();
    }

    public class MachinesGroup
    {
        /// <summary>
        /// Unlike the other figures here, this one is created with its Value already set to a new
        /// MachineExpensies, so its three amounts start at 0 rather than the figure holding null.
        /// </summary>
        public Figure<MachineExpensies> MachineExpensies { get; set; } = new Figure<MachineExpensies> { Value = new MachineExpensies() };

        /// <summary>
        /// Nullable, so its Value stays null until set, which is distinct from 0.
        /// </summary>
        public Figure<double?> OverHeadExpenses { get; set; } = new Figure<double?>();

        public double EmployeeMachine { get; set; }

        public double ContractMachines { get; set; }

        public double TransportationExpenses { get; set; }

        /// <summary>
        /// Also nullable: null here is distinct from a zero amount.
        /// </summary>
        public double? WorkingMachine { get; set; }
    }

    public class MachineExpensies
    {
        public double ContractMachines { get; set; }

        public double EmployeeMachine { get; set; }

        public double TransportationExpenses { get; set; }
    }

    /// <summary>
    /// Like SalaryGroup, this is a figure with its own Value plus a transport-expenses sub-figure.
    /// </summary>
    public class MaterialsGroup : Figure<double>
    {
        public Figure<double> TransportExpenses { get; set; } = new Figure<double>();
    }

    public class Condition1
    {
        public double UN_13_1_ { get; set; }
    }

    public class Sum21
    {
        /// <summary>
        /// Starts as a new figure whose Value is 0.
        /// </summary>
        public Figure<double> Sum_17_1_ { get; set; } = new Figure<double>();

        /// <summary>The estimate's endings (charges on top of its lines).</summary>
        public Figure<double> Endings { get; set; } = new Figure<double>();

        /// <summary>The VAT rate, in percent.</summary>
        public double VAT_Percent { get; set; }
    }
}
