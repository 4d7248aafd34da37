// Stands in for the missing FenroTro.DaData library: the kinds of data a base holds, as bits that
// the codificator's deletions match against a row's source (ИсточникДанных). The kinds' names are
// not in the repository.
using System;

namespace FenroTro.DaData
{
    [Flags]
    public enum CareerCoefType : long
    {
    }
}
