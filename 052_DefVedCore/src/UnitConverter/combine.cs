/*
 * Models unit conversion as rule sets. A Converter holds a list of UnitRules and a fallback
 * DefaultUnit, and each UnitRules pairs a UnitType and a factor with Rule patterns. A
 * ConvertedUnit is built from one UnitRules or copied from another. Converter.Default is a shared
 * instance set up with the static default rules.
 */
namespace UnitConverter
{
    public class ConverterHost
    {
        public ConverterHost() { }
    }

    public class Converter
    {
        public Converter() { }
        public static Converter Default { get; private set; }
        /// <summary>
        /// Runs once, before any static member of Converter is first used, so Default is always set
        /// when read; Default keeps whatever the two static rule properties return at this moment.
        /// </summary>
        static Converter()
        {
            Default = new Converter { DefaultUnit = DefaultUnitRule, Units = DefaultUnitRuleses };
        }
        private System.Collections.Generic.Dictionary<string, ConvertedUnit> ConvertCache { get; set; }
        public System.Collections.Generic.List<UnitRules> Units { get; set; }
        public UnitRules DefaultUnit { get; set; }
        public ConvertedUnit Convert(string text) => null;
        /// <summary>
        /// C# requires the out list to be assigned on every return path.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ConvertedUnit>> Convert(System.Collections.Generic.IEnumerable<string> lines, out System.Collections.Generic.List<string> skiped)
        {
            skiped = null;
            return null;
        }
        public static System.Collections.Generic.List<UnitRules> DefaultUnitRuleses
        {
            get => null;
        }
        public static UnitRules DefaultUnitRule
        {
            get => null;
        }
    }

    public class ConvertedUnit
    {
        public ConvertedUnit(UnitRules unit) { }
        public ConvertedUnit(ConvertedUnit copy) { }
        public DefVedCore.Enums.UnitType Type { get; set; }
        /// <summary>
        /// Only code inside ConvertedUnit, such as its constructors, can set Factor.
        /// </summary>
        public double Factor { get; private set; }
    }

    public class UnitRules
    {
        public UnitRules(DefVedCore.Enums.UnitType type) { }
        public UnitRules(UnitRules unit) { }
        public DefVedCore.Enums.UnitType Type { get; set; }
        public double Factor { get; private set; }
        public System.Collections.Generic.List<Rule> Rules { get; set; }
        public double ConvertFromString(string value) => 0;
        public bool Convert(string text) => true;
        public override string ToString() => null;
    }

    public class Rule
    {
        public Rule(string pattern) { }
        public Rule(string pattern, double factor) { }
        public string Pattern { get; set; }
        public double Factor { get; set; }
        public string NameFactorGroup { get; set; }
    }

    public static class Extension
    {
        /// <summary>
        /// Inside Extension, the simple name Double means this nested class rather than
        /// System.Double; the keyword double still means System.Double.
        /// </summary>
        internal static class Double
        {
            public static double Parse(object obj, double defaultValue) => 0;
            public static bool IsDouble(object obj) => true;
            public static bool IsDouble(string obj) => true;
        }
    }
}
