// Stands in for the missing ArosCore library (the estimate model): the code of a cost line and the code system it
// belongs to; a plain text converts to a code of no system. ToPathsCode splits the code into the parts of the
// reference tree. The real split is not in the repository: here the parts are separated by '-', as
// group-division-style-measure or group-division-style-specialization-measure; any other code has no path.
namespace ArosCore.Interfaces.Records.Resources
{
    public class CostCode
    {
        public enum enumType
        {
            None,
            Unit_Material,
            Unit_Machine,
            Unit_TransportСar,
            Resource_ConstructionConnect
        }

        public CostCode(enumType codeSystem, string code)
        {
            CodeSystem = codeSystem;
            Code = code;
        }

        public enumType CodeSystem { get; }

        public string Code { get; }

        public bool Rental { get; set; }

        public static implicit operator CostCode(string code) => new CostCode(enumType.None, code);

        /// <summary>The owner price does not change the split here.</summary>
        public Paths ToPathsCode(IEstimatePrice priceOwner)
        {
            var parts = Code?.Split('-');
            if (parts == null || parts.Length < 4 || parts.Length > 5) return null;
            return new Paths
            {
                group = parts[0],
                division = parts[1],
                style = parts[2],
                specialization = parts.Length == 5 ? parts[3] : null,
                meashure = parts[parts.Length - 1],
                codeType = CodeSystem,
                rental = Rental,
                transport = CodeSystem == enumType.Unit_TransportСar
            };
        }

        public class Paths
        {
            public string group, division, style, specialization, meashure;
            public enumType codeType;
            public bool rental, transport, reading;
        }
    }
}
