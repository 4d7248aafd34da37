/*
 * One stored counterpart (a REF_FIRM row) as DbFirmList hands it out.
 */
using System;
using ArosCommon;

namespace BrisaZo
{
    public class DbFirm : IСounterpart
    {
        public DbFirm(Guid id, string name, string inn, string kpp)
        {
            Id = id;
            Name = name;
            Inn = inn;
            Kpp = kpp;
        }

        public Guid Id { get; }

        public string Name { get; }

        public string Inn { get; }

        public string Kpp { get; }
    }
}
