/*
 * Turns values read from a database into int, double, string, long, byte, bool, Guid and DateTime,
 * mapping null and DBNull to 0, an empty string, false, Guid.Empty or DateTime.MinValue. The
 * numeric and string methods share one pattern: primitive values go straight to Convert, while
 * anything else is turned into text and tried against several parsers in turn. Text that is empty
 * also yields the default. The Guid, byte and DateTime methods unbox directly, so the boxed value
 * must be exactly that type.
 */
using System;
using System.Data.SqlTypes; 

namespace ConvertTypesFromDB
{
	/// <summary>
	/// Class that replace the DBNull values from database to suitable data types values.
	/// Proporciona metodos de conversion desde objetos devueltos por bases de datos,
    /// a datatypes de visual basic o .NET
	/// </summary>
	public class DBConvert
	{
			/// <summary>
			/// Return an Int Number if exists another in return 0
			/// </summary>
			public static int ConvToInt(object val)
			{
					// Null and DBNull both count as a missing value and become 0.
					if ( val == null || val == System.DBNull.Value) return 0;

					// Any primitive except Int64 goes to Convert.ToInt32, which rounds fractions
					// to the nearest even number (2.5 gives 2, 3.5 gives 4) and throws
					// OverflowException outside the Int32 range. Int64 and non-primitives such as
					// decimal fall through to the text parsers below.
					if ( val is System.Int32 
						|| (val.GetType().IsPrimitive && 
                       !(val.GetType() == typeof(System.Int64))) )
						return Convert.ToInt32(val); 

					// Parsing uses the current culture, so the string "2.5" parses as Decimal 2.5
					// and then becomes 2 by the same rounding. Decimal is tried before Single, which
					// keeps only about 7 digits.
					if (System.Decimal.TryParse(val.ToString(), out Decimal decimalValue))
						return Convert.ToInt32(decimalValue);

					if (System.Single.TryParse(val.ToString(), out Single singleValue))
						return Convert.ToInt32(singleValue);

					if (System.Double.TryParse(val.ToString(), out Double doubleValue))
						return Convert.ToInt32(doubleValue);

					// Only text that no parser accepts reaches here: an empty ToString result
					// yields 0, and any other text, such as "abc", throws.
					if (System.String.IsNullOrEmpty(val.ToString()))
						return 0;
					else throw new System.Exception(
                    	"Error: " + val.ToString() + " no es un valor numérico válido.");
			}

			/// <summary>
			/// Return an Double Number if exists another in return 0
			/// </summary>
			public static double ConvToDouble(object val)
			{
					if (val == null || val == System.DBNull.Value) return 0;

					// As in ConvToInt, Int64 is the only primitive sent down the parsing path, and
					// non-primitive values such as decimal also go there through their text.
					if (val is System.Double 
					|| (val.GetType().IsPrimitive && 
                    !(val.GetType() == typeof(System.Int64))) )
						return Convert.ToDouble(val); 

					if (Decimal.TryParse(val.ToString(), out Decimal decimalValue))
						return Convert.ToDouble(decimalValue);

					if (Single.TryParse(val.ToString(), out Single singleValue))
						return Convert.ToDouble(singleValue);

					if (Double.TryParse(val.ToString(), out Double doubleValue))
						return Convert.ToDouble(doubleValue);

					// Unparseable text that is not empty throws, while empty text gives 0.
					if (System.String.IsNullOrEmpty(val.ToString()))
						return 0;
					else
						throw new System.Exception("Error: " + val.ToString() +  
						" no es un valor numérico válido.");
			}

		/// <summary>
		/// Chequea si el objeto recibido no es DBNull y retorna una cadena, 
        /// caso contrario retorna una cadena vacia.
		/// </summary>
		/// <param name="val">Datos a analizar</param>
		public static string ConvToString(object val)
		{
				if (val == null || val == System.DBNull.Value) return string.Empty;

				// Strings are returned unchanged, so non-numeric text passes through here
				// untouched.
				if (val is System.String) return (string) val;

				// A Guid (a uuid column) or a DateTime gives its usual text.
				if (val is System.Guid || val is System.DateTime) return val.ToString();

				// Primitives other than Int64 are formatted with Convert.ToString in the current
				// culture.
				if (val is System.Int32 
				|| (val.GetType().IsPrimitive && 
                !(val.GetType() == typeof(System.Int64))) )
					return Convert.ToString(val); 

				if (Decimal.TryParse(val.ToString(), out Decimal decimalValue))
					return Convert.ToString(decimalValue);

				if (Single.TryParse(val.ToString(), out Single singleValue))
					return Convert.ToString(singleValue);

				if (Double.TryParse(val.ToString(), out Double doubleValue))
					return Convert.ToString(doubleValue);

				// Unlike the numeric methods, this one does not throw on text no parser accepts;
				// it returns a message string instead.
				if (System.String.IsNullOrEmpty(val.ToString()))
					return string.Empty;
				else
					return "Error: " + val.ToString() +  
						" no es un valor numérico válido.";
		}

		/// <summary>
		/// Return an GUID value if exists another in return an Empty Guid.
		/// </summary>
		public static System.Guid ConvToGuid(object val)
		{
				// The cast unboxes, so a value that is not null and not a boxed Guid, such as a
				// Guid's string form, throws InvalidCastException.
				return val == null || val == System.DBNull.Value ? Guid.Empty:(System.Guid)val;
		}

		/// <summary>
		/// Return an Long Number if exists another in return 0
		/// </summary>
		public static long ConvToLong(object val)
		{
				if (val == null || val == System.DBNull.Value) return 0;

				// Here Int32 is the excluded primitive, so a boxed int takes the parsing path: 7
				// becomes the text "7", parses as Decimal 7 and returns 7.
				if (val is System.Int64 
				|| (val.GetType().IsPrimitive && 
                !(val.GetType() == typeof(System.Int32))) )
					return System.Convert.ToInt64(val); 

				if (Decimal.TryParse(val.ToString(), out Decimal decimalValue))
					return System.Convert.ToInt64(decimalValue);

				if (Single.TryParse(val.ToString(), out Single singleValue))
					return System.Convert.ToInt64(singleValue);

				if (Double.TryParse(val.ToString(), out Double doubleValue))
					return System.Convert.ToInt64(doubleValue);

				// Empty text gives 0, and any other unparseable text throws.
				if (System.String.IsNullOrEmpty(val.ToString()))
					return 0;
				else
					throw new System.Exception("Error: " + val.ToString() + " no es un valor numérico válido.");
		}

		/// <summary>
		/// Return an Byte Number if exists another in return 0
		/// </summary>
		public static byte ConvToByte(object val)
		{
				// Only a boxed byte unboxes here; a boxed Int32 or Int16 throws
				// InvalidCastException.
				return val == null || val == System.DBNull.Value ? (byte) 0:(byte)val;
		}

		/// <summary>
		/// Return a Boolean value if exists another value in return false
		/// </summary>
		public static bool ConvToBoolean(object val)
		{
				// Convert.ToBoolean treats any non-zero number as true and parses the strings
				// "True" and "False" ignoring case; other strings throw FormatException.
				return val == null || val == System.DBNull.Value ? false:Convert.ToBoolean(val);
		}

		/// <summary>
		/// Chequea si el objeto recibido es null o DBNull y retorna una fecha,
		/// caso contrario retorna la fecha nunca definida.
		/// </summary>
		/// <param name="val">Datos a analizar</param>
		public static DateTime ConvToDateTime(object val)
		{
				// DateTime.MinValue marks a missing date, and any other value must be a boxed
				// DateTime or the unboxing cast throws.
				return val == null || val == System.DBNull.Value ? DateTime.MinValue:(DateTime)val;
		}

	}
}
