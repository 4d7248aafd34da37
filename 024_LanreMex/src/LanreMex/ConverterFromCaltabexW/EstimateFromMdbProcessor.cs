/*
 * Reads every row of the source estimate table through the connection given to the constructor,
 * writes each estimate into the target folder and keeps the id of each one that goes in. As a
 * result, LoadGuids lists only estimates converted without an exception. The Folder setter turns
 * the target Guid into a folder number with TryGetFolder, and ConvertAll passes that number along
 * with each estimate. A failing estimate is logged and reported to the progress dialog, and the
 * loop moves on to the next row. Helper methods read child rows, folder rows and line endings
 * through the same connection. The class also answers staff and line-ending lookups as the
 * ICaltabex2000Connector that each Estimate receives.
 */
#region using

using System;
using System.Collections.Generic;
using ArosCommon;
using ArosCommon.Connection.Table;
using ArosCommon.Progress;
using FenraZo;
using LanreMex.Common;
using FenraZo.TreeViewModel;
using AweSpace.Inline;
using AweSpace.Smeta;
using FenroTro.DaData;
using Logger;
using DaNetCaltabex;
using FenraZo.DataGridControl;
using static AweSpace.Inline.TresorPositions;

#endregion

namespace LanreMex.ConverterFromCaltabexW {
    /// <summary>
    /// Drives the conversion and is also the connector handed to Estimate.InsertOrAppendTo, so
    /// lookups made while an estimate is written come back to this object.
    /// </summary>
    public class EstimateFromMdbProcessor : ICaltabex2000Connector {
        #region Fields

        /// <summary>
        /// Guid of the target folder; it is set only through Folder so that _selectedFolder stays
        /// in step with it.
        /// </summary>
        private Guid _folder;
        /// <summary>
        /// Folder number returned by TryGetFolder for _folder. It may be null because TryGetFolder
        /// returns int?, and it is passed as is to InsertOrAppendTo and InsertEstimateRecord.
        /// </summary>
        private int? _selectedFolder;
        /// <summary>
        /// Ids of estimates that went in, in the order they were converted; ProcessRecord keeps an
        /// IdMother only when it is found here.
        /// </summary>
        private List<Guid> _loadGuids;
        private string _fileName;
        /// <summary>
        /// Connection for the child, folder, staff and line-ending queries: the one given to the
        /// constructor, which as _turbo also reads the estimate table and receives inserted records.
        /// </summary>
        private IConnectionCover _cover;
        private readonly IConnectionCover _turbo;

		#endregion Fields
        #region _ConsoleGroup_

	    #region _Constructor_


	    /// <summary>
	    /// Order matters: _turbo must be set before Folder, because the Folder setter calls
	    /// _turbo.TryGetFolder.
	    /// </summary>
	    public EstimateFromMdbProcessor(IConnectionCover connection, string fileName, Guid parentFolder) {
		    this._turbo = connection;
		    this._cover = connection;
		    this.FileName = fileName;
		    Folder = parentFolder;
		    this._loadGuids = new List<Guid>();
	    }

	    #endregion _Constructor_
		
        #endregion _ConsoleGroup_

		#region _ConsoleGroup_
		#region _Properties_

		public Guid Folder {
			get {
				return _folder;
			}
			set {
				_folder = value;
				// Every assignment resolves the folder again, so changing Folder later also
				// changes where the next ConvertAll writes.
				this._selectedFolder = _turbo.TryGetFolder( this.Folder );
			}
		}

		private int? SelectedFolder {
			get {
				return _selectedFolder;
			}
			set {
				_selectedFolder = value;
			}
		}

        public List<Guid> LoadGuids {
            get { return _loadGuids; }
            private set { _loadGuids = value; }
        }

		#endregion _Properties_

		#endregion _ConsoleGroup_



        #region

        /// <summary>
        /// Always reports success; no connection is opened here.
        /// </summary>
        public bool TryConnectToDataBase() {
            return true;
        }

        public void ConvertAll( IWaitDialog dialog ) {
            using(IReaderCover rs = _turbo.GetReader( EstimateTable.TableName ) ) {
                // A single Estimate object is refilled for every row, so the name and number in an
                // error message are whatever it holds when the exception is thrown.
                Estimate est = new Estimate();
                // Progress is sized by the table's record count; a failing row skips
                // NotifyProgress through continue, so it does not advance the counter.
                Progress pr = new Progress( dialog, rs.RecordCount );
                while(rs.Next()) {
                    try {
                        est.ReadFromDatabase( rs );
                        est.Parent = this.Folder;
                        est.InsertOrAppendTo( this, this.SelectedFolder );
                        // Reached only when both reading and inserting succeed, so a failed
                        // estimate never enters LoadGuids.
                        LoadGuids.Add( est.Recid );
                    }
                    catch(Exception ex) {
                        AweLogger.Error( "Error on convert estimate name: " + est.Name + " num: " + est.Num, ex );
                        pr.NotifyBreak( "Error on convert estimate name: " + est.Name + " num: " + est.Num                            );
                        continue;
                    }
                    pr.NotifyProgress();
                    // Leaves the loop once Progress reports more than 100 (more rows than the
                    // count it was sized by), and logs that conversion stopped.
                    if(pr.Value > 100) {
                        AweLogger.Info( "Процесс конвертирования оценки больше 100%. Конвертирование прервалось." );
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null instead of the pass phrase when Password reports Empty.
        /// </summary>
        private static string GetPassword() {
            Password pass = new Password();
            return pass.Empty ? null : pass.PassPhrase;
        }

	    public string FileName {
            get {
				return _fileName;
			}
            private set {
				_fileName = value;
            }
        }

        #endregion

				#region convert func

        /// <summary>
        /// Reads the children of estimate id and appends each under parentId with the converter
        /// registered for its type text, adding a position when HasPosition allows. Progress
        /// advances once per call, not once per child.
        /// </summary>
        private void ConvertEstimate( int id, Guid parentId, IProgressNotyfy pr ) {
			string sql = EstimateConverter.GetScriptForChild( id );
			using(IReaderCover rs = GetReader( sql, id )) {
				while(rs.Next()) {
					AweObjectConverting con = ConvertingByIdRegistrator.GetConveter( rs.AsString( EstimateTableFields.Type_field ) );
					// Rows whose type has no registered converter are skipped.
					if(con == null)
						continue;
					Guid recId = con.Append( parentId );
					// The same type field is read again as a short and cast to TresorConvertings
					// to decide whether a position is added.
					if(HasPosition( ( (TresorConvertings)(rs.AsShort( EstimateTableFields.Type_field ) ) ) ))
						con.AppendPosition( recId );
				}
			}
			pr.NotifyProgress();
                }

        /// <summary>
        /// Copies every folder row into a property dictionary and inserts it through _turbo under
        /// the selected folder. Returns false as soon as one insert throws; otherwise it returns
        /// the goDown left by the last row's ProcessRecord, which is false when there are no rows.
        /// </summary>
        private bool ConvertFolder( ISPathGroup group ) {
			string sql = EstimateConverter.GetScriptForFolder( group.Id );
			bool goDown = false;
			string table = "Tovar";
			Memo memo;
			Dictionary<string, object> props = new Dictionary<string, object>();
			using(IReaderCover rs = GetReader( sql, group.Id )) {

				foreach(IRecordCover record in rs) {
					// One dictionary serves all rows; clearing it keeps one row's optional keys
					// from leaking into the next and keeps Add from throwing on a repeated key.
					props.Clear();
					Guid id = record.GetValue<Guid>( GeneralTableFields.Recid_field );
					Guid parentId = record.GetValue<Guid>( EstimateTableFields.Parent_field );
					string type2 = record.AsString( EstimateTableFields.Type2_field );
					string numOrd = record.AsString( EstimateTableFields.NumOrd_field );
					string position = record.AsString( EstimateTableFields.PositionID_field );
					props.Add( "ParentId", parentId );
					props.Add( "Num", numOrd );
					props.Add( "Value", position );
					PAU addon = record.GetValue<PAU>( EstimateTableFields.Prop_field );
					if(addon != null) {
						props.Add( "prop", addon );
					}

					props.Add( "Data", record.AsString( EstimateTableFields.Name_field ) );
					memo = record.GetValue<Memo>( EstimateTableFields.Coments_field );
					if(memo != null) {
						props.Add( "Coments", memo );
					}

					props.Add( "Unit1", record.AsString( EstimateTableFields.Text1_field ) );

					props.Add( "Count", record.GetValue<float>( NomenclatureTableFields.Count_field ) );
					props.Add( "Price", record.GetValue<float>( NomenclatureTableFields.Price_field ) );
					props.Add( "Tuda", record.GetValue<float>( NomenclatureTableFields.Trans_field ) );
					props.Add( "TuDa", record.GetValue<float>( EstimateTableFields.TuDA_field ) );
					props.Add( "Kman", record.GetValue<float>( EstimateTableFields.FloatValue_field ) );
					// Singl is true only when the Konst field equals 2.
					props.Add( "Singl", record.GetValue<short>( EstimateTableFields.Konst_field ) == 2 );
					props.Add( "Poz", record.GetValue<float>( EstimateTableFields.Sinteh_field ) );

					props.Add( "PricePL", record.GetValue<float>( jetGesn.gesn.NomenclatureTableFields.LaborCosts_field ) );
					props.Add( "PriceGU", record.GetValue<float>( TransportTableFields.PriceForTransp_field ) );
					props.Add( "u1", record.GetValue<float>( TransportTableFields.Weight_field ) );
					props.Add( "u2", record.GetValue<float>( TransportTableFields.Volume_field ) );
					props.Add( "Kau", record.GetValue<float>( TransportTableFields.KoefTier_field ) );
					props.Add( "PricePLZ", record.GetValue<float>( jetGesn.gesn.NomenclatureTableFields.PricePL_field ) );
					props.Add( "PriceGUI", record.GetValue<float>( TransportTableFields.TransportCosts_field ) );
					props.Add( "PricePLI", record.GetValue<float>( TransportTableFields.LaborCosts_field ) );
					props.Add( "PriceGUZ", record.GetValue<float>( jetGesn.gesn.NomenclatureTableFields.PriceGU_field ) );
					props.Add( "RidCity", record.AsInteger( TransportTableFields.City_field ) );
					props.Add( "EdnLPer", record.AsInteger( TransportTableFields.EdnLPer_field ) );
					props.Add( "EnrLPer", record.AsInteger( TransportTableFields.EnrLPer_field ) );
					props.Add( "KoperCost", record.AsString( TransportTableFields.KoperCost_field ) );
					props.Add( "EdnGU", record.AsString( TransportTableFields.RepTransp_field ) );
					props.Add( "EdnLob", record.AsInteger( TransportTableFields.EdnLob_field ) );
					props.Add( "u1Edn", record.AsInteger( TransportTableFields.WeightedAvge_field ) );
					props.Add( "EnrPer", record.GetValue<float>( TransportTableFields.EnrPer_field ) );
					props.Add( "KlBazPer", record.GetValue<float>( TransportTableFields.KlBazPer_field ) );
					props.Add( "TrBazPer", record.GetValue<float>( TransportTableFields.TrBazPer_field ) );
					// ProcPar and DTyp, like IntegParam and BType below, are added only when the
					// column yields an object, so whatever reads props must allow for these keys
					// to be missing.
					AweConstValue avs = record.GetValue<AweConstValue>( TransportTableFields.TransportPrice_field );
					if(avs != null) {
						props.Add( "ProcPar", avs.FloatValue );
						props.Add( "DTyp", avs.BinaryType );
					}

					AweConstValue avs2 = record.GetValue<AweConstValue>( TransportTableFields.BalTime_field );
					if(avs2 != null) {
						props.Add( "IntegParam", avs2.FloatValue );
						props.Add( "BType", avs2.BinaryType );
					}

					// The parent and the type under the keys ProcessRecord reads.
					props["IdMother"] = record.GetValue<Guid>( EstimateTableFields.Parent_field );
					props["type"] = record.GetValue<short>( GeneralTableFields.Type_field );

					//Невиданная надстройка для оборудования.
					int prp, tp;
					// Overexpenses is added only when both fields parse as integers. With
					// AweTypeMin50 set, prp must exceed 10 with type 70, or lie in 40..49 with any
					// type: prp 45 with type 5 passes, while prp 20 with type 5 does not. Without
					// AweTypeMin50, any positive prp passes.
					if(int.TryParse( record.AsString( EstimateTableFields.IntValue_field ), out prp )
						&& int.TryParse( record.AsString( GeneralTableFields.Type_field ), out tp )
						&& (CaltabexTurboConstants.AweTypeMin50 ? (prp > 10 && tp == 70) || (prp >= 40 && prp <= 49) : prp > 0)
						)
						props.Add( "Overexpenses", prp );
					// The insert comes before ProcessRecord, so goDown is worked out for a record
					// already written.
					try {
						_turbo.InsertEstimateRecord( _selectedFolder, type2, props );
						this.ProcessRecord( props, table, record, out goDown );
					}
					catch(Exception ex) {
						AweLogger.Error( "Error on convert folder record id: " + id, ex );
						// One failure ends the whole folder; rows after it are not inserted.
						return false;
					}
				}
			}
			return goDown;
		}
		
        #endregion

		#region aux functions
        /// <summary>
        /// The rows of the SQL, with its @id parameter set to id.
        /// </summary>
        private IReaderCover GetReader( string sql, object id ) {
            return _cover.SimpleSelect( sql, new Dictionary<string, object> { { "id", id } }, reader => {
                var table = new System.Data.DataTable();
                table.Load( reader );
                return (IReaderCover)new ReaderCover( table );
            } );
        }

        /// <summary>
        /// Decides whether to go down a level. goDown is false for entries of type 70 or 6, and
        /// when IdMother is absent or empty. Otherwise IdMother is kept only if it is among
        /// converted ids, else it is replaced by Guid.Empty, and goDown is true.
        /// </summary>
        private void ProcessRecord( Dictionary<string, object> loader, string table, ICaltabex2000Record record, out bool goDown ) {
            object obj;
            //70 - пользовательское оборудование
            if(loader.TryGetValue( "type", out obj ) && obj is short && ((short)obj == 70 || (short)obj == 6)) {
                goDown = false;
                return;
            }
            Guid guid;
            if(!loader.TryGetValue( "IdMother", out obj ) || (guid = (Guid)obj) == Guid.Empty) {
                goDown = false;
            } else {
                loader["IdMother"] = this._loadGuids.Contains( guid ) ? guid : Guid.Empty;
                goDown = true;
            }
        }

        /// <summary>
        /// goDown ends as the result for the last record, and an empty sequence leaves it false.
        /// </summary>
        private void ProcessOneRecord( Dictionary<string, object> loader, string table, IEnumerable<ICaltabex2000Record> records, out bool goDown ) {
            goDown = false;
            foreach(ICaltabex2000Record record in records) {
                this.ProcessRecord( loader, table, record, out goDown );
            }
        }

        /// <summary>
        /// Runs sql and feeds its rows through ProcessOneRecord; the goDown result is thrown away.
        /// </summary>
        private void ProcessSimpleTable(Dictionary<string, object> loader, string table, string sql) {
            bool goDown;
            IEnumerable<ICaltabex2000Record> records = this.SelectToRecordColection( sql );
            this.ProcessOneRecord(loader, table, records,
                                  out goDown);
        }

        /// <summary>
        /// Lazy: the query runs on first enumeration, and the reader stays open until enumeration
        /// ends or the enumerator is disposed. Each Row wraps the same reader, so it shows its row
        /// only until the next Next call.
        /// </summary>
        private IEnumerable<ICaltabex2000Record> SelectToRecordColection(string sql) {
            using(IReaderCover reader = this._cover.GetReader( sql )) {
                while(reader.Next()) {
                    yield return new Row( reader );
                }
            }
        }

		#endregion aux functions

		#region ICaltabex2000Connector Members

		string ICaltabex2000Connector.StaffFromId( int id ) {
			string sql = "select * from Staff where id = " + id;
			using(IReaderCover reds = _cover.GetReader( sql )) {
				// Empty string when the reader is at its end, otherwise the Use field of the
				// matching Staff row.
				return reds.Eof ? string.Empty : reds.AsString( GeneralFunctionsTable.Use_field );
			}
		}

		/// <summary>
		/// Same query as StaffFromId, but returns the U1 field.
		/// </summary>
		string ICaltabex2000Connector.RefTypeFromId( int id ) {
			string sql = "select * from Staff where id = " + id;
			using(IReaderCover reds = _cover.GetReader( sql )) {
				return reds.Eof ? string.Empty : reds.AsString( GeneralFunctionsTable.U1_field );
			}
		}

		/// <summary>
		/// Lazy like SelectToRecordColection. Each row is copied into a LineEndingRecord, so the
		/// results stay valid after the reader moves on.
		/// </summary>
		IEnumerable<ICaltabex2000LineEndingRecord> ICaltabex2000Connector.GetLineEndings( int id ) {
			string sql = string.Format( "SELECT * FROM {0} WHERE {1} = {2};",
				NatryadTable.TableName, NatryadTable.FutureParent_field, id );
			using(IReaderCover reader = this._cover.GetReader( sql )) {
				while(reader.Next()) {
					yield return new LineEndingRecord( reader.AsInteger( NatryadTable.Fln_field ),
													   reader.AsInteger( NatryadTable.Num2_field ),
													   reader.AsFloat( NatryadTable.Per_field ),
													   reader.AsFloat( NatryadTable.Num1_field ),
													   reader.AsString( NatryadTable.Type2_field ) );
				}
			}
		}

		#endregion
    }
}
