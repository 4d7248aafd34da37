/*
 * Builds an index record from Guid, parent Guid, code, name and raw bytes.
 */
namespace ZalviRix
{
    using System;
    using EvtaVo.Data;
    using EvtaVo.Rb;

    public interface ICaltabexStreamer
    {
        I_Li_Index Creer(Guid id, Guid pere, string code, string name, byte[] data);
    }
}
