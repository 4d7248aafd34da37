/*
 * Formats strings, Guids and dates as text for building SQL statements by hand. Strings and Guids
 * come back wrapped in single quotes. The two date methods return bare year, month and day text,
 * which the caller must delimit.
 */
using System;

namespace ConvertTypesFromDB
{
	/// <summary>
	/// Proporciona metodos de conversion para Sentencias SQL
	/// </summary>
	public class SqlConvert
	{
		/// <summary>
		/// Convierte una cedena en un valor seguro para 
		/// ser pasado a una cadena Sql
		/// </summary>
		/// <param name="s">Cadena a analizar</param>
        public static string ToSQLString(string s)
		{
			// A null string becomes the unquoted keyword Null. Otherwise each single quote is
			// doubled, so it's becomes 'it''s'.
			return s == null ? "Null":"'" + s.Replace("'", "''") + "'";			
		}

		/// <summary>
		/// Convierte un GUID em um valor seguro para ser pasado a uma cadena SQL
		/// </summary>
		/// <param name="s">Cadena a analizar</param>
        public static string ToSQLString(System.Guid s)
		{
			// The Guid is written in its default hyphenated form without braces and wrapped in
			// quotes.
			return "'" + s + "'"; 
		}

		/// <summary>
		/// Convert to Date String for SQLServer
		/// </summary>
        public static string ToSQLServerString(DateTime date)
		{
			string separador = "";
			// yyyyMMdd, the one form SQL Server reads alike under every DATEFORMAT; the time of day
			// is dropped, so DateTime.MinValue gives 00010101.
			return date.Year.ToString("0000") + separador + date.Month.ToString("00") + separador + date.Day.ToString("00");
		}

		/// <summary>
		/// Convert to Date String for Access
		/// </summary>
        public static string ToAccessString(DateTime date)
		{
			// The same unpadded parts are joined by hyphens, so DateTime.MinValue gives 1-1-1.
			return date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString();
		}

	}
}
