/*
 * Defines a value type for one surcharge formula: the formula text, the cost component that
 * receives the result, how the result is applied, and whether it works at current or basic level.
 * Each enum is stored in one byte, and a default struct holds a null Formula, Null for target and
 * action, and Current for level, since each is the zero member.
 */
namespace CommonTypes
{
    public abstract class Endings
    {
        public struct EndingFormula
        {
            public enum EndingResultTo : byte { Null, DopRashody, RSalary, Machine, MSalary, Equipment, BasicMaterial, Material, ESalary, RJob, MJob, ReturnMaterial, VAT, NR, SP, ZU};
            public enum EndingResultAction : byte { Null, Plus, Equal, EqualResultTo };
            public enum EndingResultLevel : byte { Current, Basic };

            public string Formula;
            public EndingResultTo ResultTo;
            public EndingResultAction ResultAction;
            public EndingResultLevel ResultLevel;

            /// <summary>
            /// Level comes before action here, unlike the field order, so callers must pass those
            /// two arguments in this order.
            /// </summary>
            public EndingFormula( string formula, EndingResultTo resultTo, EndingResultLevel resultLevel, EndingResultAction resultAction)
            {
                Formula = formula;
                ResultTo = resultTo;
                ResultLevel = resultLevel;
                ResultAction = resultAction;
            }

        }
    }
}
