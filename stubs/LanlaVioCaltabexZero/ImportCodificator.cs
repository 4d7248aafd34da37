// Stands in for the missing LanlaVioCaltabexZero library: reads a codificator from an exchange file.
// The file's format is not known here, so the stand-in refuses.
using System;

namespace LanlaVioCaltabexZero.Exchange
{
    public class ImportCodificator
    {
        public void Import()
        {
            throw new NotSupportedException("Формат файла обмена кодификатора неизвестен.");
        }
    }
}
