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
        public Converter() { ConvertCache = new System.Collections.Generic.Dictionary<string, ConvertedUnit>(); }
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
        /// <summary>
        /// The first UnitRules whose rule matches the text gives the unit; with none, DefaultUnit
        /// does (null when it is not set). Each caller gets its own copy of a cached result.
        /// </summary>
        public ConvertedUnit Convert(string text)
        {
            string key = (text ?? string.Empty).Trim();
            ConvertedUnit found;
            if (!ConvertCache.TryGetValue(key, out found))
            {
                found = null;
                foreach (var rules in Units ?? new System.Collections.Generic.List<UnitRules>())
                {
                    var unit = new UnitRules(rules);
                    if (unit.Convert(key)) { found = new ConvertedUnit(unit); break; }
                }
                if (found == null && DefaultUnit != null) found = new ConvertedUnit(DefaultUnit);
                ConvertCache[key] = found;
            }
            return found == null ? null : new ConvertedUnit(found);
        }
        /// <summary>
        /// C# requires the out list to be assigned on every return path.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ConvertedUnit>> Convert(System.Collections.Generic.IEnumerable<string> lines, out System.Collections.Generic.List<string> skiped)
        {
            skiped = new System.Collections.Generic.List<string>();
            var result = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ConvertedUnit>>();
            foreach (var line in lines)
            {
                var unit = Convert(line);
                // A line that only the fallback unit takes is not recognised.
                if (unit == null || (DefaultUnit != null && unit.Type == DefaultUnit.Type)) skiped.Add(line);
                else result.Add(new System.Collections.Generic.KeyValuePair<string, ConvertedUnit>(line, unit));
            }
            return result;
        }
        /// <summary>
        /// Unit texts of the estimates, each optionally led by a count ("100 м3"); the count and
        /// the rule's own factor (1000 for тонна and км) multiply into the unit's Factor.
        /// Made up: the program's own unit rules are not in the repository.
        /// </summary>
        public static System.Collections.Generic.List<UnitRules> DefaultUnitRuleses
        {
            get => new System.Collections.Generic.List<UnitRules>
            {
                Rules(DefVedCore.Enums.UnitType.Meter, Unit(@"(м|м\.|метр|п\.?\s?м\.?|пог\.\s?м\.?)"), Unit(@"км\.?", 1000)),
                Rules(DefVedCore.Enums.UnitType.SquareMeter, Unit(@"(м2|м²|кв\.\s?м\.?)")),
                Rules(DefVedCore.Enums.UnitType.CubicMeter, Unit(@"(м3|м³|куб\.\s?м\.?)")),
                Rules(DefVedCore.Enums.UnitType.Kilogram, Unit(@"кг\.?"), Unit(@"(т|т\.|тн|тонна)", 1000)),
                Rules(DefVedCore.Enums.UnitType.Pieces, Unit(@"(шт|шт\.|штук|компл\.?|комплект)")),
                Rules(DefVedCore.Enums.UnitType.Hour, Unit(@"(ч|ч\.|час)")),
                Rules(DefVedCore.Enums.UnitType.TonKilometer, Unit(@"(т\.?\s?км|т[-·]км)")),
                Rules(DefVedCore.Enums.UnitType.machine_hour, Unit(@"маш\.?\s?-?\s?(ч|час)\.?")),
                Rules(DefVedCore.Enums.UnitType.man_hour, Unit(@"чел\.?\s?-?\s?(ч|час)\.?")),
                Rules(DefVedCore.Enums.UnitType.Kilowatt, Unit(@"квт")),
                Rules(DefVedCore.Enums.UnitType.KilowattHour, Unit(@"квт\.?\s?[-·]?\s?(ч|час)\.?")),
            };
        }
        public static UnitRules DefaultUnitRule
        {
            get => new UnitRules(DefVedCore.Enums.UnitType.unknown);
        }
        private static UnitRules Rules(DefVedCore.Enums.UnitType type, params Rule[] rules)
            => new UnitRules(type) { Rules = new System.Collections.Generic.List<Rule>(rules) };
        private static Rule Unit(string unit, double factor = 1)
            => new Rule(@"^(?<count>\d+([.,]\d+)?)?\s*" + unit + @"$", factor) { NameFactorGroup = "count" };
    }

    public class ConvertedUnit
    {
        public ConvertedUnit(UnitRules unit) { Type = unit.Type; Factor = unit.Factor; }
        public ConvertedUnit(ConvertedUnit copy) { Type = copy.Type; Factor = copy.Factor; }
        public DefVedCore.Enums.UnitType Type { get; set; }
        /// <summary>
        /// Only code inside ConvertedUnit, such as its constructors, can set Factor.
        /// </summary>
        public double Factor { get; private set; }
    }

    public class UnitRules
    {
        public UnitRules(DefVedCore.Enums.UnitType type) { Type = type; Factor = 1; Rules = new System.Collections.Generic.List<Rule>(); }
        public UnitRules(UnitRules unit) { Type = unit.Type; Factor = unit.Factor; Rules = unit.Rules; }
        public DefVedCore.Enums.UnitType Type { get; set; }
        public double Factor { get; private set; }
        public System.Collections.Generic.List<Rule> Rules { get; set; }
        public double ConvertFromString(string value) => Extension.Double.Parse(value, 1);
        /// <summary>
        /// On the first rule that matches the whole text, Factor becomes the rule's factor times
        /// the count its NameFactorGroup captured (1 when there is none).
        /// </summary>
        public bool Convert(string text)
        {
            foreach (var rule in Rules)
            {
                var match = System.Text.RegularExpressions.Regex.Match((text ?? string.Empty).Trim(), rule.Pattern,
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (!match.Success) continue;
                var count = rule.NameFactorGroup == null ? null : match.Groups[rule.NameFactorGroup];
                Factor = rule.Factor * (count != null && count.Success ? ConvertFromString(count.Value) : 1);
                return true;
            }
            return false;
        }
        public override string ToString() => Factor.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Type;
    }

    public class Rule
    {
        public Rule(string pattern) : this(pattern, 1) { }
        public Rule(string pattern, double factor) { Pattern = pattern; Factor = factor; }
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
            /// <summary>
            /// Numbers are read with either a comma or a point and without thousands spaces.
            /// </summary>
            public static double Parse(object obj, double defaultValue)
            {
                if (obj is double d) return d;
                if (obj is string s) return IsDouble(s) ? double.Parse(Normal(s), System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
                return IsDouble(obj) ? System.Convert.ToDouble(obj, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
            }
            public static bool IsDouble(object obj) => obj is string s ? IsDouble(s)
                : obj is double || obj is float || obj is decimal || obj is int || obj is long || obj is short || obj is byte;
            public static bool IsDouble(string obj) => obj != null && double.TryParse(Normal(obj),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _);
            private static string Normal(string s) => s.Replace(" ", "").Replace("\u00A0", "").Replace(',', '.');
        }
    }
}
