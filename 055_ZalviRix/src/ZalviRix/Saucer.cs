/*
 * The keys (Guids) of the kinds of the program's databases, by which a connection finds its base.
 * Their values are not in the repository: each kind gets a key made from its number.
 */
using System;

namespace ZalviRix
{
    public static class Saucer
    {
        public enum enumSaucer
        {
            db_Codificator
        }

        public static Guid GetSaucer(enumSaucer saucer) => new Guid((int)saucer + 1, 0, 0, new byte[8]);
    }
}
