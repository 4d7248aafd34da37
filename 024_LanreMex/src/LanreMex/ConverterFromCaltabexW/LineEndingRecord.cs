/*
 * Immutable holder for one line ending read from a query row: its name, ending type, percent,
 * coefficient and type text. Values are fixed in the constructor and exposed through read-only
 * properties.
 */
#region using

using DaNetCaltabex;

#endregion


namespace LanreMex.ConverterFromCaltabexW {
	internal class LineEndingRecord : ICaltabex2000LineEndingRecord {
	#region Fields

		private readonly int _name;
		private readonly int _endType;
		private readonly float _per;
		private readonly float _koeff;
		private readonly string _type2;

	#endregion Fields
	
	#region _ConsoleGroup_
	
		#region _Constructor_


		/// <summary>
		/// Both connectors pass the Fln, Num2, Per, Num1 and Type2 fields in this order: name,
		/// ending type, percent, coefficient and type text.
		/// </summary>
		public LineEndingRecord( int name, int endType, float per, float koeff, string type2 ) {
			this._name = name;
			this._endType = endType;
			this._per = per;
			this._koeff = koeff;
			this._type2 = type2;
		}


		#endregion _Constructor_

	#endregion _ConsoleGroup_

		#region ICaltabex2000LineEndingRecord Members

		public int Name {
			get {
				return this._name;
			}
		}

		public int EndingType {
			get {
				return this._endType;
			}
		}

		public float Percent {
			get {
				return this._per;
			}
		}

		public float Koeff {
			get {
				return this._koeff;
			}
		}

		public string Type2 {
			get {
				return this._type2;
			}
		}

		#endregion
	}
}
