// Tests for 037_FenroTro's encryption helpers: strings, streams and tables come back as they went
// in, and the iv is part of the key.
using System.IO;
using System.Security.Cryptography;
using FenroTro.DaSecurity;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Round-trips text, streams and tables through the Extended and DataTable encoders, and checks
    /// the CharTableRus conversions.
    /// </summary>
    public class DaSecurityTests
    {
        [Fact]
        public void StringsRoundTrip()
        {
            string s = "Пароль: sa/123";
            // The string is encoded in place through ref, and the plain text must not survive in
            // the result.
            Extended.EncodeStringStrRus(ref s, true);
            Assert.DoesNotContain("Пароль", s);
            Extended.DecodeStringStrRus(ref s, true);
            Assert.Equal("Пароль: sa/123", s);

            string x = "Смета № 5", original = x;
            // The byte array is the iv, and the same array must be given to decode.
            Extended.EncodeStringXmlRus(ref x, new byte[] { 1 }, false);
            // The encoded form holds upper-case hexadecimal characters only.
            Assert.Matches("^[0-9A-F]+$", x);
            Extended.DecodeStringXmlRus(ref x, new byte[] { 1 }, false);
            Assert.Equal(original, x);
        }

        [Fact]
        public void AnotherIvDoesNotDecode()
        {
            string s = "секрет";
            Extended.EncodeStringStrRus(ref s, new byte[] { 1 }, true);
            string t = s;
            // Decoding with iv 2 what was encoded with iv 1 must end in a CryptographicException
            // or a subtype, not in wrong text.
            Assert.ThrowsAny<CryptographicException>(() => Extended.DecodeStringStrRus(ref t, new byte[] { 2 }, true));
        }

        [Fact]
        public void StreamsAndTablesRoundTrip()
        {
            // 1000 Cyrillic letters take 2000 bytes in UTF-8.
            var data = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(new string('а', 1000)));
            var packed = Extended.EncodeStream(data, null, true, true);
            // Under 1000 bytes from 2000 bytes of input shows that the encoder compresses; a run
            // of one repeated letter shrinks well.
            Assert.True(packed.Length < 1000);
            Assert.Equal(data.ToArray(), Extended.DecodeStream(packed, null, true).ToArray());

            var table = new System.Data.DataTable("t");
            table.Columns.Add("name");
            table.Rows.Add("Иванов");
            var back = new System.Data.DataTable();
            // Encode returns a stream that is cast back to a MemoryStream. Decode fills the empty
            // table it is given, using the same iv.
            FenroTro.DaSecurity.DataTable.Decode((MemoryStream)FenroTro.DaSecurity.DataTable.Encode(table, new byte[] { 7 }), back, new byte[] { 7 });
            Assert.Equal("Иванов", back.Rows[0]["name"]);
        }

        [Fact]
        public void CharTableKeepsWhatTheCodePageLacks()
        {
            // The lossless pair keeps € and ✓ through a round trip, while plain Encode turns ✓
            // into a question mark.
            Assert.Equal("Цена €5 ✓", CharTableRus.DecodeLossless(CharTableRus.EncodeLossless("Цена €5 ✓")));
            Assert.Equal("?", CharTableRus.Decode(CharTableRus.Encode("✓")));
            // The search form is upper case, with ё turned into Е, and % is bracketed so that it
            // matches literally.
            Assert.Equal("ЕЛКА[%]", CharTableRus.EncodeForFind("ёлка%"));
        }
    }
}
