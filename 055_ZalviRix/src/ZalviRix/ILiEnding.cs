/*
 * Models overhead charge schemes. An ending holds three line lists, NRs, SPs and ZUs. Each line
 * carries, per cost component, a value made of a percent and a list of coefficients. The engine
 * creates endings and lines and writes an ending into a scheme Guid under a code and type.
 * ILiScheme creates that scheme from a region and name, and the Ex engine adds a variant that
 * takes a code range.
 */
using System;
using System.Collections.Generic;

namespace ZalviRix
{
    /// <summary>
    /// Начисления схемы
    /// </summary>
    public interface ILiEnding
    {
        string Name { get; set; }
        /// <summary>
        /// The three lists are get-only, so lines are added to the returned lists rather than
        /// assigned.
        /// </summary>
        List<ILiEndingLine> NRs { get; }
        List<ILiEndingLine> SPs { get; }
        List<ILiEndingLine> ZUs { get; }
    }

    /// <summary>
    /// Строка начислений
    /// </summary>
    public interface ILiEndingLine
    {
        string Name { get; }
        string Sortname { get; }
        string Genitive { get; }
        string MoskowName { get; }
        ILiEndingValue R_Salary { get; }
        ILiEndingValue M_Salary { get; }
        ILiEndingValue Machine { get; }
        ILiEndingValue Material { get; }
        ILiEndingValue Basic_Material { get; }
        ILiEndingValue Equipment { get; }
        ILiEndingValue Transport { get; }
        ILiEndingValue DirectCost { get; }
    }

    /// <summary>
    /// Значение начисления
    /// </summary>
    public interface ILiEndingValue
    {
        double Percent { get; set; }
        /// <summary>
        /// Koeff is a list, so a single value can carry several coefficients next to its Percent.
        /// </summary>
        List<double> Koeff { get; set; }
    }

    public interface ILiEndingEngine
    {
        ILiEnding CreateLiEnding();

        ILiEndingLine CreateLiEndingLine(int typi);

        void AddLiEnding(Guid scheme, ILiEnding ending, string code, int type);
    }

    public interface ILiEndingEngineEx : ILiEndingEngine
    {
        /// <summary>
        /// Takes codeFrom and codeTo in place of the single code of the base AddLiEnding.
        /// </summary>
        void AddLiEnding(Guid scheme, ILiEnding ending, string codeFrom, string codeTo, int type);
    }

    public interface ILiScheme
    {
        /// <summary>
        /// Returns the Guid of the new scheme, which is the scheme argument that AddLiEnding
        /// expects.
        /// </summary>
        Guid AddLiScheme(string region, string name);
    }
}
