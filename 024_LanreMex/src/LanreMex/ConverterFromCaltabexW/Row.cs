/*
 * Exposes the current row of an IReaderCover as an ICaltabex2000Record, returning null, NaN,
 * int.MinValue or DateTime.MinValue when a value is DBNull or cannot be read. It keeps a reference
 * to the reader instead of copying values, so a Row reflects whichever row the reader is on when a
 * getter is called.
 */
#region using

using System;
using DaNetCaltabex;
using FenroTro.DaData;

#endregion

namespace LanreMex.ConverterFromCaltabexW {
	internal class Row : ICaltabex2000Record {
	#region Fields

		/// <summary>
		/// Shared with the code that advances the reader, so values change under this Row each time
		/// the reader moves.
		/// </summary>
		private readonly IReaderCover _current;

	#endregion Fields
	
	#region _ConsoleGroup_
	
		#region _Constructor_


		public Row( FenroTro.DaData.IReaderCover cover ) {
			this._current = cover;
		}


		#endregion _Constructor_

	#endregion _ConsoleGroup_

		#region ICaltabex2000Record Members

		public string AsString( string field ) {
			object value = this._current.TryReadValue( field );
			// Any value that is not DBNull, numbers included, is turned into text with ToString.
			return value is DBNull ? null : value.ToString();
		}

		public string AsString( int field ) {
			object value = this._current.TryReadValue( field );
			return value is DBNull ? null : value.ToString();
		}

		public float AsFloat( string field ) {
			float value;
			// NaN whenever TryReadValue returns false.
			return this._current.TryReadValue( field, out value ) ? value : float.NaN;
		}

		public float AsFloat( int field ) {
			float value;
			return this._current.TryReadValue( field, out value ) ? value : float.NaN;
		}
		public double AsDouble( string field ) {
			object value = this._current.TryReadValue( field );
			// DBNull yields float.NaN widened to double.
			return value is DBNull ? float.NaN : System.Convert.ToDouble( value );
		}

		public double AsDouble( int field ) {
			object value = this._current.TryReadValue( field );
			return value is DBNull ? float.NaN : System.Convert.ToDouble( value );
		}

		public int AsInteger( string field ) {
			int value;
			// int.MinValue marks an unreadable value, so a real int.MinValue in the data looks the
			// same.
			return this._current.TryReadValue( field, out value ) ? value : int.MinValue;
		}

		public int AsInteger( int field ) {
			int value;
			return this._current.TryReadValue( field, out value ) ? value : int.MinValue;
		}

		public DateTime AsDateTime( string field ) {
			DateTime value;
			return this._current.TryReadValue( field, out value ) ? value : DateTime.MinValue;
		}

		public DateTime AsDateTime( int field ) {
			DateTime value;
			return this._current.TryReadValue( field, out value ) ? value : DateTime.MinValue;
		}
		#endregion
	}
}
