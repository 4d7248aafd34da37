// Stands in for the missing ArosCore library (the estimate model): the price line info of a line info, and an ending line copied together with the lines
// of the resources it applies to.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.LineInfo;
using ArosCore.Interfaces.Records;

namespace ArosCore.Interfaces.Fields
{
    public static class LineInfoExtensions
    {
        /// <summary>A copy of the line info, which the caller may change freely.</summary>
        public static ILineInfo PriceLineInfo(this ILineInfo lineInfo)
        {
            return new PriceLineInfo { Field = lineInfo.Field, PriceField = lineInfo.PriceField, LineId = lineInfo.LineId };
        }

        /// <summary>
        /// A copy of the line whose lines are its own followed by each resource's line, read at
        /// once, in the resources' order.
        /// </summary>
        public static IEstimateEndingLine CloneEstimateEndingLineWithApplaingResources<T>(this IEstimateEndingLine endingLine,
            IEnumerable<T> resources, Func<T, IEstimateEndingLine> resourceLine)
        {
            var clone = new EstimateEndingLine { Parent = endingLine.Parent };
            foreach (var line in endingLine.Lines.Concat(resources.Select(resourceLine).ToList()))
                clone.Lines.Add(line);
            return clone;
        }
    }
}
