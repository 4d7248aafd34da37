// Tests for the database-value conversions and the SQL text of ConvertTypesFromDB.
using System;
using System.Collections.Generic;
using ConvertTypesFromDB;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks DBConvert's readers of database values and SqlConvert's SQL literals; only the uuid
    /// test needs a live PostgreSQL, reached through ENTERPRISE_TEST_PG or a local default.
    /// </summary>
    public class ConvertTypesFromDBTests
    {
        [Fact]
        public void MissingValuesGiveDefaults()
        {
            // DBNull and null both fall back to the type's default: 0, an empty string, Guid.Empty
            // and DateTime.MinValue.
            Assert.Equal(0, DBConvert.ConvToInt(DBNull.Value));
            Assert.Equal(string.Empty, DBConvert.ConvToString(null));
            Assert.Equal(Guid.Empty, DBConvert.ConvToGuid(DBNull.Value));
            Assert.Equal(DateTime.MinValue, DBConvert.ConvToDateTime(null));
        }

        [Fact]
        public void UuidsReadFromPostgresqlGiveTheirText()
        {
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            var texts = new List<string>();
            using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                       ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test"))
            {
                connection.Open();
                // The two Guids go in as one uuid array and unnest turns them into rows. The
                // appended NULL row comes back as DBNull, so the reader yields two Guids and then
                // DBNull.
                var command = new NpgsqlCommand("SELECT unnest(@ids) UNION ALL SELECT NULL::uuid", connection);
                command.Parameters.AddWithValue("ids", ids);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        texts.Add(DBConvert.ConvToString(reader[0]));
            }
            // A uuid value is expected as its Guid.ToString() text, and the DBNull row as an empty
            // string.
            Assert.Equal(new[] { ids[0].ToString(), ids[1].ToString(), "" }, texts);
        }

        [Fact]
        public void WideNumbersKeepTheirDigits()
        {
            // A long narrows to int and an int widens to long, and the value is kept; 123456789
            // fits both types.
            Assert.Equal(123456789, DBConvert.ConvToInt(123456789L));
            Assert.Equal(123456789L, DBConvert.ConvToLong(123456789));
            Assert.Equal(123456789012d, DBConvert.ConvToDouble(123456789012L));
            Assert.Equal(0.1d, DBConvert.ConvToDouble(0.1m));
            // 9007199254740993 is above 2^53, so text made by way of double would end in ...992;
            // the expected text is the decimal's own, with every digit.
            Assert.Equal(9007199254740993m.ToString(), DBConvert.ConvToString(9007199254740993L));
            Assert.Equal(1234567.89m.ToString(), DBConvert.ConvToString(1234567.89m));
        }

        [Fact]
        public void UnparsableTextThrowsInNumbersButNotInString()
        {
            // Text input is parsed: "R" formatting gives a string that reads back as exactly
            // 1e300.
            Assert.Equal(1e300, DBConvert.ConvToDouble((1e300).ToString("R")));
            // Throws checks the exact type, so ConvToInt must throw System.Exception itself for
            // "abc", not a subclass such as FormatException.
            Assert.Throws<Exception>(() => DBConvert.ConvToInt("abc"));
            // Where a number converter would throw, ConvToString returns text instead: a TimeSpan
            // gives a string starting "Error: ".
            Assert.StartsWith("Error: ", DBConvert.ConvToString(TimeSpan.FromHours(1)));
            // A DateTime gives its ToString() text in the current culture.
            Assert.Equal(new DateTime(2024, 3, 5).ToString(), DBConvert.ConvToString(new DateTime(2024, 3, 5)));
        }

        [Fact]
        public void SqlTextIsQuotedAndDatesAreUnambiguous()
        {
            // Quotes inside the text are doubled and the whole is wrapped in single quotes; a null
            // string gives the bare word Null, with no quotes.
            Assert.Equal("'it''s'", SqlConvert.ToSQLString("it's"));
            Assert.Equal("Null", SqlConvert.ToSQLString((string)null));
            // The SQL Server form is year, month and day as eight digits, with the time dropped;
            // the Access form joins them with hyphens and no zero padding.
            Assert.Equal("20240305", SqlConvert.ToSQLServerString(new DateTime(2024, 3, 5, 13, 0, 0)));
            Assert.Equal("2024-3-5", SqlConvert.ToAccessString(new DateTime(2024, 3, 5)));
        }
    }
}
