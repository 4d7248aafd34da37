/*
 * What a reference's "used in documents" check reports: the text of its messages, and the line
 * that names each document found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArosLeader.View.Reference
{
    public class ErrorShowData
    {
        public List<char> ErrorMessages { get; } = new List<char>();

        public IEnumerable<string> MakeDocString(IEnumerable<Guid> documentIds)
        {
            return documentIds.Select(id => "документ " + id);
        }
    }
}
