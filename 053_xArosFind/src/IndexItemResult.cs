/*
 * Carries one index item's Id, Code and Name as a plain result.
 */
using System;

namespace xArosFind
{
    public class IndexItemResult
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
