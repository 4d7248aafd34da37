/*
 * Wraps a raw ADO recordset so its current row can be read as an ICaltabex2000Record, with DBNull
 * mapped to a fixed value for each type: null for strings, NaN for float and double, int.MinValue
 * for integers and DateTime.MinValue for dates. The same wrapper serves as an
 * ICaltabex2000Connector, running its staff and line-ending queries on the recordset's active
 * connection and wrapping each result recordset in a new instance. Reads always go to whatever row
 * the recordset is on, so moving it is up to the caller.
 */
using System;
using System.Collections.Generic;
using FenroTro.DaData;
using ArosCommon;
using ArosCommon.Progress;
using DaNetCaltabex;

namespace LanreMex.ConverterFromCaltabexW {
	internal class OldRecordSetWrapper : ICaltabex2000Record, ICaltabex2000Connector {
	
		#region Fields

		/// <summary>
		/// Every read uses this recordset's current row, and every lookup uses its
		/// ActiveConnection.
		/// </summary>
		private readonly DaNetZinh.MsAdoDb._Recordset _old;

		#endregion Fields

		#region _ConsoleGroup_

		#region _Constructor_

		public OldRecordSetWrapper( DaNetZinh.MsAdoDb._Recordset wr ) {
			this._old = wr;
		}

		#endregion _Constructor_

		#endregion _ConsoleGroup_

		#region ICaltabex2000Record Members

		public string AsString( string field ) {
			object value = this._old.Fields[ field ].Value;
			// Casts instead of converting, so a non-string field value throws
			// InvalidCastException; the int overload uses ToString instead.
			return value is DBNull ? null : (string)value;
		}

		public string AsString( int field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? null : value.ToString();
		}

		public float AsFloat( string field ) {
			object value = this._old.Fields[ field ].Value;
			// Converts through decimal before narrowing to float, so a value outside decimal range
			// throws OverflowException.
			return value is DBNull ? float.NaN : (float)System.Convert.ToDecimal( value );
		}

		public float AsFloat( int field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? float.NaN : (float)System.Convert.ToDecimal( value );
		}

		public double AsDouble( string field ) {
			object value = this._old.Fields[ field ].Value;
			// DBNull yields float.NaN widened to double.
			return value is DBNull ? float.NaN : System.Convert.ToDouble( value );
		}

		public double AsDouble( int field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? float.NaN : System.Convert.ToDouble( value );
		}

		public int AsInteger( string field ) {
			object value = this._old.Fields[ field ].Value;
			// int.MinValue marks DBNull, so a stored int.MinValue cannot be told apart from a
			// missing value.
			return value is DBNull ? int.MinValue : Convert.ToInt32( value );
		}

		public int AsInteger( int field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? int.MinValue : Convert.ToInt32( value );
		}

		public DateTime AsDateTime( string field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? DateTime.MinValue : Convert.ToDateTime( value );
		}

		public DateTime AsDateTime( int field ) {
			object value = this._old.Fields[ field ].Value;
			return value is DBNull ? DateTime.MinValue : Convert.ToDateTime( value );
		}
		#endregion ICaltabex2000Record Members

		#region ICaltabex2000Connector Members

		public string StaffFromId( int id ) {
			string sql = "select * from Staff where id = " + id;
			DaNetZinh.MsAdoDb._Connection connection = this._old.ActiveConnection;
			object affected;
			DaNetZinh.MsAdoDb._Recordset staff = connection.Execute( sql, out affected );
			// Null when no staff row matches; the processor's version returns an empty string in
			// that case.
			return staff.EOF ? null : new OldRecordSetWrapper( staff ).AsString( GeneralFunctionsTable.Use_field );
		}


		public string RefTypeFromId( int id ) {
			string sql = "select * from Staff where id = " + id;
			DaNetZinh.MsAdoDb._Connection connection = this._old.ActiveConnection;
			object affected;
			DaNetZinh.MsAdoDb._Recordset staff = connection.Execute( sql, out affected );
			return staff.EOF ? null : new OldRecordSetWrapper( staff ).AsString( GeneralFunctionsTable.U1_field );
		}

		public IEnumerable<ICaltabex2000LineEndingRecord> GetLineEndings( int id ) {
			string sql = string.Format( "SELECT * FROM {0} WHERE {1} = {2};",
						   NatryadTable.TableName, NatryadTable.FutureParent_field, id );
			DaNetZinh.MsAdoDb._Connection connection = this._old.ActiveConnection;
			object affected;
			DaNetZinh.MsAdoDb._Recordset tb = connection.Execute( sql, out affected );
			// Lazy: the query runs on first enumeration, and each row is copied into a
			// LineEndingRecord before MoveNext, so results do not depend on where the recordset
			// is.
			for( ; !tb.EOF; tb.MoveNext() ) {
				OldRecordSetWrapper row = new OldRecordSetWrapper( tb );
				yield return new LineEndingRecord(
					row.AsInteger( NatryadTable.Fln_field ),
					row.AsInteger( NatryadTable.Num2_field ),
					row.AsFloat( NatryadTable.Per_field ),
					row.AsFloat( NatryadTable.Num1_field ),
					row.AsString( NatryadTable.Type2_field ) );
			}
		}
		#endregion
	}
}
