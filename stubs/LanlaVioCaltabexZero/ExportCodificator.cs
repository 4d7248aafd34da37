// Stands in for the missing LanlaVioCaltabexZero library: writes the codificator to an exchange
// file. The file's format is not known here, so the stand-in refuses.
using System;

namespace LanlaVioCaltabexZero.Exchange
{
    public class ExportCodificator
    {
        public void Export()
        {
            throw new NotSupportedException("Формат файла обмена кодификатора неизвестен.");
        }
    }
}
