/*
 * Checks whether a reference's records are used in documents, and gives the documents found. The
 * documents database is not in the repository, so none is found.
 */
using System;
using System.Collections.Generic;

namespace ArosLeader.View.Reference
{
    public static class ErrorShow
    {
        public static bool StartErrorShow(string refbookName, string refbookCaption, bool withDocuments, out IEnumerable<Guid> documentIds)
        {
            documentIds = new Guid[0];
            return false;
        }
    }
}
