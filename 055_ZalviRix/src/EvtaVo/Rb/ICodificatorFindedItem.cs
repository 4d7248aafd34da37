/*
 * Read-only search result from the classifier: identity, names, code, unit, four price variants,
 * transport, mass and index value.
 */
using System;

namespace EvtaVo.Rb
{
    public interface ICodificatorFindedItem
    {
        Guid Id { get; }
        string Name { get; }
        string FullName { get; }
        string Code { get; }
        string Unit { get; }
        double Price { get;}
        double Price_CURRENT { get; }
        double Price_OPT { get; }
        double Price_OPT_CURRENT { get; }
        double Transport { get; }
        double Massa { get; }
        double Index { get; }
    }
}
