/*
 * Maps one table of detail lines, each keyed by company, working paper, reconciled box and line
 * number, between its database row, this object's properties and arrays of
 * recDetallePapelesDeTrabajo. Single records move through SetValuesWithDataSet and
 * SetDataSetWithValues. SearchDetail loads all lines of one paper and box into mDataSet,
 * FillArrayWithDataSet copies them out to an array, and FillDataSetWithArray merges an edited
 * array back. Line numbers come from GeneraProximoConsecutivoRenglon within the company, paper and
 * box held in the properties, so those must be set before any search or numbering.
 */
using System.Data;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.DB;
using LibDb;
using LibCyretra.Navigator;
using Der;

using LibCyretra.Base;

namespace Der {
	public class clsDetallePapelesDeTrabajoNav: LibBaseNavigator {
		private int                 mConsecutivoCompania;
		private int                 mConsecutivoPapelesDeTrabajo;
		private int                 mCasillaConciliada;
		private int                 mConsecutivoRenglon;
		private string              mDescripcion;
		private decimal             mSaldoContable;
		private decimal             mMontoDebe;
		private decimal             mMontoHaber;
		/// <summary>
		/// Kept as the enum in memory but stored and compared in the table as a one-character value
		/// through CasillaReceptoraDelAjusteAsDB.
		/// </summary>
		private eConciliacionFiscal mCasillaReceptoraDelAjuste;

		public clsDetallePapelesDeTrabajoNav()
			: base() {
		}

		public override string MessageName() {
			return "Detalle";
		}

		public override string ClassName() {
			return "clsDetallePapelesDeTrabajoNav";
		}

		public override string GetTableName() {
			return "IGDer_DetallePapelesDeTrabajo";
		}

		/// <summary>
		/// Company is taken from clsCompaniaActual rather than zero, so a cleared record is already
		/// scoped to the active company.
		/// </summary>
		public override void ClrRecord() {
			ConsecutivoCompania        = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPapelesDeTrabajo= 0;
			CasillaConciliada          = 0;
			ConsecutivoRenglon         = 0;
			Descripcion                = "";
			SaldoContable              = 0;
			MontoDebe                  = 0;
			MontoHaber                 = 0;
			CasillaReceptoraDelAjuste  = eConciliacionFiscal.Mas;
		}

		public int ConsecutivoCompania {
			get { return mConsecutivoCompania; }
			set { mConsecutivoCompania = value; }
		}

		public int ConsecutivoPapelesDeTrabajo {
			get { return mConsecutivoPapelesDeTrabajo; }
			set { mConsecutivoPapelesDeTrabajo = value; }
		}

		public int CasillaConciliada {
			get { return mCasillaConciliada; }
			set { mCasillaConciliada = value; }
		}

		public int ConsecutivoRenglon {
			get { return mConsecutivoRenglon; }
			set { mConsecutivoRenglon = value; }
		}

		public string Descripcion {
			get { return mDescripcion; }
			// Passed through LibString.Mid with length 60, matching the 60-character column
			// declared in SQLCreateTable.
			set { mDescripcion = LibString.Mid( value, 0, 60 ); }
		}

		public decimal SaldoContable {
			get { return mSaldoContable; }
			set { mSaldoContable = value; }
		}

		public decimal MontoDebe {
			get { return mMontoDebe; }
			set { mMontoDebe = value; }
		}

		public decimal MontoHaber {
			get { return mMontoHaber; }
			set { mMontoHaber = value; }
		}

		public eConciliacionFiscal CasillaReceptoraDelAjuste {
			get { return mCasillaReceptoraDelAjuste; }
			set { mCasillaReceptoraDelAjuste = value; }
		}

		/// <summary>
		/// This database form is what SetDataSetWithValues writes and what
		/// RecordWasModifiedByCurrentUser compares against the row.
		/// </summary>
		public string CasillaReceptoraDelAjusteAsDB {
			get { return LibConvert.EnumToDbValue( (int)mCasillaReceptoraDelAjuste ); }
		}

		/// <summary>
		/// Display text for the enum, produced by clsEConciliacionFiscal.
		/// </summary>
		public string CasillaReceptoraDelAjusteAsString {
			get { return new clsEConciliacionFiscal().ToString( (int)mCasillaReceptoraDelAjuste ); }
		}

		//*********************  FIELD NAMES
		public string GetFN_ConsecutivoCompania() {
			return "ConsecutivoCompania";
		}

		public string GetFN_ConsecutivoPapelesDeTrabajo() {
			return "ConsecutivoPapelesDeTrabajo";
		}

		public string GetFN_CasillaConciliada() {
			return "CasillaConciliada";
		}

		public string GetFN_ConsecutivoRenglon() {
			return "ConsecutivoRenglon";
		}

		public string GetFN_Descripcion() {
			return "Descripcion";
		}

		public string GetFN_SaldoContable() {
			return "SaldoContable";
		}

		public string GetFN_MontoDebe() {
			return "MontoDebe";
		}

		public string GetFN_MontoHaber() {
			return "MontoHaber";
		}

		public string GetFN_CasillaReceptoraDelAjuste() {
			return "CasillaReceptoraDelAjuste";
		}
		//***********************  NAVIGATION METHODS

		public override bool CanBeChoosen( eAccionSR valAction, bool valShowMessage ) {
			return true;
		}

		/// <summary>
		/// Only company and line number are checked here; paper and box are left to ValidateAll.
		/// </summary>
		public override bool CanBeInserted() {
			bool Result = false;
			if ( ( ConsecutivoCompania != 0 ) && ( ConsecutivoRenglon != 0 ) ) {
				Result = true;
			}
			return Result;
		}

		public override bool ExecuteProcessBeforeInsert() {
			while ( ( ConsecutivoRenglon == 0 ) || ( SearchByConsecutivoRenglon( mConsecutivoRenglon, false ) ) ) {
				ConsecutivoRenglon = GeneraProximoConsecutivoRenglon();
			}
			return true;
		}

		/// <summary>
		/// The four columns together identify one line; RowToSetValuesFromArray passes its Find
		/// values in this same order.
		/// </summary>
		public override string PrimaryKeyFields() {
			return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPapelesDeTrabajo() + ", " + GetFN_CasillaConciliada() + ", " + GetFN_ConsecutivoRenglon();
		}

		/// <summary>
		/// Compares each property with the same column of mDataRow in the order listed and stops at
		/// the first difference; the enum is compared in its database form.
		/// </summary>
		public override bool RecordWasModifiedByCurrentUser() {
			bool Result = false;
			if ( FieldIsNullOrDifferentTo( GetFN_ConsecutivoCompania(), ConsecutivoCompania ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_ConsecutivoPapelesDeTrabajo(), ConsecutivoPapelesDeTrabajo ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_CasillaConciliada(), CasillaConciliada ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_ConsecutivoRenglon(), ConsecutivoRenglon ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_Descripcion(), Descripcion ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_SaldoContable(), SaldoContable ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_MontoDebe(), MontoDebe ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_MontoHaber(), MontoHaber ) ) {
				Result = true;
			} else if ( FieldIsNullOrDifferentTo( GetFN_CasillaReceptoraDelAjuste(), CasillaReceptoraDelAjusteAsDB ) ) {
				Result = true;
			} 
			return Result;
		}

		/// <summary>
		/// Key columns are written only on Insert, so an Update never changes which line a row is;
		/// any column not in the table is skipped.
		/// </summary>
		public override void SetDataSetWithValues( eAccionSR valAction ) {
			if ( ( valAction == eAccionSR.Insert ) && ( ColumnInTable( GetFN_ConsecutivoCompania() ) ) ) {
				mDataRow[ GetFN_ConsecutivoCompania() ] = ConsecutivoCompania;
			}
			if ( ( valAction == eAccionSR.Insert ) && ( ColumnInTable( GetFN_ConsecutivoPapelesDeTrabajo() ) ) ) {
				mDataRow[ GetFN_ConsecutivoPapelesDeTrabajo() ] = ConsecutivoPapelesDeTrabajo;
			}
			if ( ( valAction == eAccionSR.Insert ) && ( ColumnInTable( GetFN_CasillaConciliada() ) ) ) {
				mDataRow[ GetFN_CasillaConciliada() ] = CasillaConciliada;
			}
			if ( ( valAction == eAccionSR.Insert ) && ( ColumnInTable( GetFN_ConsecutivoRenglon() ) ) ) {
				mDataRow[ GetFN_ConsecutivoRenglon() ] = ConsecutivoRenglon;
			}
			if ( ColumnInTable( GetFN_Descripcion() ) ) {
				mDataRow[ GetFN_Descripcion() ] = Descripcion;
			}
			if ( ColumnInTable( GetFN_SaldoContable() ) ) {
				mDataRow[ GetFN_SaldoContable() ] = SaldoContable;
			}
			if ( ColumnInTable( GetFN_MontoDebe() ) ) {
				mDataRow[ GetFN_MontoDebe() ] = MontoDebe;
			}
			if ( ColumnInTable( GetFN_MontoHaber() ) ) {
				mDataRow[ GetFN_MontoHaber() ] = MontoHaber;
			}
			if ( ColumnInTable( GetFN_CasillaReceptoraDelAjuste() ) ) {
				mDataRow[ GetFN_CasillaReceptoraDelAjuste() ] = CasillaReceptoraDelAjusteAsDB;
			}
		}

		/// <summary>
		/// A null row leaves every property untouched, and a null or missing column keeps its
		/// current value, so callers wanting defaults call ClrRecord first.
		/// </summary>
		public override void SetValuesWithDataSet() {
			if ( mDataRow == null ) {
				return ;
			}
			if ( ColumnInTable( GetFN_ConsecutivoCompania() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoCompania() ] ) ) ) {
				ConsecutivoCompania = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoCompania() ].ToString() );
			}
			if ( ColumnInTable( GetFN_ConsecutivoPapelesDeTrabajo() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoPapelesDeTrabajo() ] ) ) ) {
				ConsecutivoPapelesDeTrabajo = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoPapelesDeTrabajo() ].ToString() );
			}
			if ( ColumnInTable( GetFN_CasillaConciliada() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_CasillaConciliada() ] ) ) ) {
				CasillaConciliada = LibConvert.ToInt( mDataRow[ GetFN_CasillaConciliada() ].ToString() );
			}
			if ( ColumnInTable( GetFN_ConsecutivoRenglon() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoRenglon() ] ) ) ) {
				ConsecutivoRenglon = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoRenglon() ].ToString() );
			}
			if ( ColumnInTable( GetFN_Descripcion() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_Descripcion() ] ) ) ) {
				Descripcion = mDataRow[ GetFN_Descripcion() ].ToString();
			}
			if ( ColumnInTable( GetFN_SaldoContable() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_SaldoContable() ] ) ) ) {
				SaldoContable = LibConvert.ToDec( mDataRow[ GetFN_SaldoContable() ] );
			}
			if ( ColumnInTable( GetFN_MontoDebe() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_MontoDebe() ] ) ) ) {
				MontoDebe = LibConvert.ToDec( mDataRow[ GetFN_MontoDebe() ] );
			}
			if ( ColumnInTable( GetFN_MontoHaber() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_MontoHaber() ] ) ) ) {
				MontoHaber = LibConvert.ToDec( mDataRow[ GetFN_MontoHaber() ] );
			}
			if ( ColumnInTable( GetFN_CasillaReceptoraDelAjuste() ) && ( !LibConvert.IsNull( mDataRow[ GetFN_CasillaReceptoraDelAjuste() ] ) ) ) {
                // The stored text is turned back into the enum through
                // clsEConciliacionFiscal.ToInt.
                CasillaReceptoraDelAjuste = (eConciliacionFiscal)new clsEConciliacionFiscal().ToInt( mDataRow[ GetFN_CasillaReceptoraDelAjuste() ].ToString(), true );
			}
		}

		/// <summary>
		/// Builds the create statement: four numeric key columns declared NOT NULL, a 60-character
		/// description, three decimals of precision 25 and scale 4, a one-character adjustment box
		/// declared NOT NULL, and the timestamp column last.
		/// </summary>
		public override string SQLCreateTable() {
			string SQLCreateTableString;
			SQLCreateTableString = Sql.CreateTable( GetTableName() ) + " ( ";
			SQLCreateTableString = SQLCreateTableString + GetFN_ConsecutivoCompania()          + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			SQLCreateTableString = SQLCreateTableString + GetFN_ConsecutivoPapelesDeTrabajo()  + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			SQLCreateTableString = SQLCreateTableString + GetFN_CasillaConciliada()            + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "CasillaCon NOT NULL, ";
			SQLCreateTableString = SQLCreateTableString + GetFN_ConsecutivoRenglon()           + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			SQLCreateTableString = SQLCreateTableString + GetFN_Descripcion()                  + Sql.VarCharTypeForDb( 60 )    + ", ";
			SQLCreateTableString = SQLCreateTableString + GetFN_SaldoContable()                + Sql.DecimalTypeForDb( 25, 4 ) + ", ";
			SQLCreateTableString = SQLCreateTableString + GetFN_MontoDebe()                    + Sql.DecimalTypeForDb( 25, 4 ) + ", ";
			SQLCreateTableString = SQLCreateTableString + GetFN_MontoHaber()                   + Sql.DecimalTypeForDb( 25, 4 ) + ", ";
			SQLCreateTableString = SQLCreateTableString + GetFN_CasillaReceptoraDelAjuste()    + Sql.CharTypeForDb( 1 )        + " CONSTRAINT nn" + GetTableName() + "CasillaRec NOT NULL, ";
			SQLCreateTableString = SQLCreateTableString + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
			return SQLCreateTableString;
		}

		/// <summary>
		/// Matches the given line number within the company, paper and box currently in the
		/// properties; with valSetValues false only the existence result matters, as
		/// ExecuteProcessBeforeInsert uses it.
		/// </summary>
		public bool SearchByConsecutivoRenglon( int valConsecutivoRenglon, bool valSetValues ) {
			string Where;

			Where = Sql.SqlIntValueWithAnd( "", "ConsecutivoRenglon", valConsecutivoRenglon );
            Where = Sql.SqlIntValueWithAnd( Where, "ConsecutivoCompania", ConsecutivoCompania );
			Where = Sql.SqlIntValueWithAnd( Where, "ConsecutivoPapelesDeTrabajo", ConsecutivoPapelesDeTrabajo );
			Where = Sql.SqlIntValueWithAnd( Where, "CasillaConciliada", CasillaConciliada );
			return base.SearchBySqlWhereClause( Where, valSetValues );
		}

		/// <summary>
		/// Makes the company, paper and box columns here reference the same three columns of the
		/// clsPapelesDeTrabajoNav table, tying each detail line to one working paper and box.
		/// </summary>
		public override void AddForeignKeys() {
			clsPapelesDeTrabajoNav Tmp = new clsPapelesDeTrabajoNav();
			Db.AddForeignKey( Tmp.GetTableName(), GetTableName(),
				new string[] { Tmp.GetFN_ConsecutivoCompania(), Tmp.GetFN_ConsecutivoPapelesDeTrabajo(), Tmp.GetFN_CasillaConciliada() },
				new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPapelesDeTrabajo(), GetFN_CasillaConciliada() }, true );

		}

		/// <summary>
		/// Company comes from the property while paper and box come from the arguments, so
		/// ConsecutivoCompania must be set before searching.
		/// </summary>
		private string SQLSearchDetail( int valConsecutivoPapelesDeTrabajo, int valCasillaConciliada ) {
			string Wh = "";

			Wh = Sql.SqlIntValueWithAnd( Wh, GetFN_ConsecutivoCompania(), ConsecutivoCompania );
			Wh = Sql.SqlIntValueWithAnd( Wh, GetFN_ConsecutivoPapelesDeTrabajo(), valConsecutivoPapelesDeTrabajo );
			Wh = Sql.SqlIntValueWithAnd( Wh, GetFN_CasillaConciliada(), valCasillaConciliada );
			return Wh;
		}

		/// <summary>
		/// Loads every line of one paper and box into the data set. It returns true when rows
		/// exist; the properties take the first row's values only when valSetValues is set.
		/// </summary>
		public bool SearchDetail( eAccionSR valAction, int valConsecutivoPapelesDeTrabajo, int valCasillaConciliada, bool valSetValues ){
			bool Result = false;
			// The first table of mDataSet filled here is the one FillArrayWithDataSet reads and
			// FillDataSetWithArray merges into, so this call comes before those two.
			base.InitAndFillDataSet( valAction, SQLSearchDetail( valConsecutivoPapelesDeTrabajo, valCasillaConciliada ), ListOfFieldsForInput() );
			if( mDataSet.Tables[ 0 ].Rows.Count != 0 ) {
				Result = true;
				if( valSetValues ) {
					SetValuesWithDataSet();
				}
			}
			return Result;
		}

		/// <summary>
		/// The nine data columns in table order, without the timestamp column.
		/// </summary>
		private string ListOfFieldsForInput() {
			string ListOfFieldsForInputString;
			ListOfFieldsForInputString = GetFN_ConsecutivoCompania()          + ", " +
			                             GetFN_ConsecutivoPapelesDeTrabajo()  + ", " +
			                             GetFN_CasillaConciliada()            + ", " +
			                             GetFN_ConsecutivoRenglon()           + ", " +
			                             GetFN_Descripcion()                  + ", " +
			                             GetFN_SaldoContable()                + ", " +
			                             GetFN_MontoDebe()                    + ", " +
			                             GetFN_MontoHaber()                   + ", " +
			                             GetFN_CasillaReceptoraDelAjuste()    ;
			return ListOfFieldsForInputString;
		}

		/// <summary>
		/// The array is rebuilt at its current length with fresh records, so the caller chooses the
		/// size and refArray must not be null. Rows beyond that length are read but not copied, and
		/// with fewer rows the remaining entries keep cleared values. Example: length 5 and 3 rows
		/// fill entries 0 to 2 and leave 3 and 4 cleared.
		/// </summary>
		public void FillArrayWithDataSet( ref recDetallePapelesDeTrabajo[] refArray ) {
			recDetallePapelesDeTrabajo.InitializeArray( ref refArray, refArray.GetLength( 0 )  );
			for ( int I = 0; I < mDataSet.Tables[ 0 ].Rows.Count; I++ ) {
				mDataRow = mDataSet.Tables[ 0 ].Rows[ I ];
				// Every row passes through the properties, so after the loop they and mDataRow
				// hold the last row's values.
				SetValuesWithDataRow( mDataRow );
				if ( I < refArray.GetLength( 0 ) ) {
					refArray[ I ].ConsecutivoCompania          = ConsecutivoCompania;
					refArray[ I ].ConsecutivoPapelesDeTrabajo  = ConsecutivoPapelesDeTrabajo;
					refArray[ I ].CasillaConciliada            = CasillaConciliada;
					refArray[ I ].ConsecutivoRenglon           = ConsecutivoRenglon;
					refArray[ I ].Descripcion                  = Descripcion;
					refArray[ I ].SaldoContable                = SaldoContable;
					refArray[ I ].MontoDebe                    = MontoDebe;
					refArray[ I ].MontoHaber                   = MontoHaber;
					refArray[ I ].CasillaReceptoraDelAjuste    = CasillaReceptoraDelAjuste;
				}
			}
		}

		/// <summary>
		/// Merges each array entry into the first table of mDataSet under the given paper and box
		/// and the current company. An entry whose key matches a row updates that row only if a
		/// value differs; an entry with no match becomes a new row with a fresh line number.
		/// </summary>
		public void FillDataSetWithArray( recDetallePapelesDeTrabajo[] valArray, int valConsecutivoPapelesDeTrabajo, int valCasilla ) {
			bool IsAddedRow;
			bool FirstTime = true;
			int SaveIncrementConcepto = 0;
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			for ( int i = 0; i < valArray.GetLength( 0 ); i++ ) {
				IsAddedRow = false;
				ConsecutivoPapelesDeTrabajo = valConsecutivoPapelesDeTrabajo;
				CasillaConciliada = valCasilla;
				ConsecutivoRenglon = valArray[ i ].ConsecutivoRenglon;
				Descripcion = valArray[ i ].Descripcion;
				SaldoContable = valArray[ i ].SaldoContable;
				MontoDebe = valArray[ i ].MontoDebe;
				MontoHaber = valArray[ i ].MontoHaber;
				CasillaReceptoraDelAjuste = valArray[ i ].CasillaReceptoraDelAjuste;
				// The lookup uses the line number carried by the array entry, before any
				// renumbering below.
				mDataRow = RowToSetValuesFromArray( out IsAddedRow, ConsecutivoCompania , ConsecutivoPapelesDeTrabajo,  CasillaConciliada, ConsecutivoRenglon);
				if ( IsAddedRow ) {
					// Only the first new row asks the generator; later new rows take the previous
					// new number plus one, so lines added in one call are consecutive. Example:
					// the generator returns 7, and the next two new entries become 8 and 9.
					if ( FirstTime ) {
						ConsecutivoRenglon= GeneraProximoConsecutivoRenglon();
						FirstTime = false;
						SaveIncrementConcepto = ConsecutivoRenglon;
					} else {
						ConsecutivoRenglon = SaveIncrementConcepto + 1;
						SaveIncrementConcepto = ConsecutivoRenglon;
					}
					this.SetDataSetWithValues( eAccionSR.Insert );
					// A new row is added to the table only after all its values, including the new
					// line number, are set.
					mDataSet.Tables[ 0 ].Rows.Add( mDataRow );
				} else if ( this.RecordWasModifiedByCurrentUser() ) {
					this.SetDataSetWithValues( eAccionSR.Update );
				}
			}
		}
		
		/// <summary>
		/// DataRowCollection.Find searches by the DataTable's primary key, so the four values must
		/// follow that key's column order. When nothing matches, a detached NewRow is returned and
		/// the caller must add it.
		/// </summary>
		private DataRow RowToSetValuesFromArray( out bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPapelesDeTrabajo, int valCasillaConciliada, int valConsecutivoRenglon ) {
			object[] valuesFormyArray = new object[] { valConsecutivoCompania, valConsecutivoPapelesDeTrabajo, valCasillaConciliada, valConsecutivoRenglon};

			refIsAddedRow = false;
			DataRow TmpRow = mDataSet.Tables[ 0 ].Rows.Find( valuesFormyArray );
			if( TmpRow == null ) {
				TmpRow = mDataSet.Tables[ 0 ].NewRow();
				refIsAddedRow = true;
			}
			return TmpRow;
		}

		/// <summary>
		/// Fills mDataSet with the array as a side effect, then reports whether the data set holds
		/// pending changes; those changes stay in the data set after the call.
		/// </summary>
		public bool DetailArrayWasModified( recDetallePapelesDeTrabajo[] valArray, int valConsecutivoPapelesDeTrabajo, int valCasilla ) {
			FillDataSetWithArray( valArray, valConsecutivoPapelesDeTrabajo, valCasilla );
			bool Result = Db.DataSetHasChanges( mDataSet );
			return Result;
		}

		/// <summary>
		/// The checks are chained with &amp;&amp;, so after the first failure the rest are skipped
		/// and the message holds only that first error. Example: company 0 fails and the paper
		/// check never runs.
		/// </summary>
		public override bool ValidateAll( eAccionSR valAction, out string outErrorMessage ) {
			string ErrorMsg = "";
			bool Result = true;

			Result      =      IsValidConsecutivoCompania( valAction, ConsecutivoCompania, ref ErrorMsg );
			Result      = Result && IsValidConsecutivoPapelesDeTrabajo( valAction, ConsecutivoPapelesDeTrabajo, ref ErrorMsg );
			Result      = Result && IsValidCasillaConciliada( valAction, CasillaConciliada, ref ErrorMsg );
			Result      = Result && IsValidConsecutivoRenglon( valAction, ConsecutivoRenglon, ref ErrorMsg );

			outErrorMessage = ErrorMsg;
			return Result;
		}

		/// <summary>
		/// Find and Delete are exempt; otherwise the company must be nonzero and equal to the
		/// current company, so 3 fails while the active company is 5.
		/// </summary>
		public bool IsValidConsecutivoCompania( eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage ){
			bool Result = true;
			if( valAction == eAccionSR.Find || valAction == eAccionSR.Delete ) {
				return true;
			}
			if( valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania ) {
				refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoCompania() ) );
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Find and Delete are exempt; for any other action a zero paper number counts as a missing
		/// required field.
		/// </summary>
		public bool IsValidConsecutivoPapelesDeTrabajo( eAccionSR valAction, int valConsecutivoPapelesDeTrabajo, ref string refErrorMessage ) {
			bool Result = true;
			if ( valAction == eAccionSR.Find || valAction == eAccionSR.Delete ) {
				return true;
			}
			if ( valConsecutivoPapelesDeTrabajo == 0 ) {
				refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoPapelesDeTrabajo() ) );
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Same rule for the box: zero fails except on Find and Delete.
		/// </summary>
		public bool IsValidCasillaConciliada( eAccionSR valAction, int valCasillaConciliada, ref string refErrorMessage ) {
			bool Result = true;
			if ( valAction == eAccionSR.Find || valAction == eAccionSR.Delete ) {
				return true;
			}
			if ( valCasillaConciliada == 0 ) {
				refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_CasillaConciliada() ) );
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Same rule for the line number: zero fails except on Find and Delete.
		/// </summary>
		public bool IsValidConsecutivoRenglon( eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage ) {
			bool Result = true;
			if ( valAction == eAccionSR.Find || valAction == eAccionSR.Delete ) {
				return true;
			}
			if ( valConsecutivoRenglon == 0 ) {
				refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoRenglon() ) );
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// ClrRecord runs first, so columns absent from valRow keep their defaults; the company is
		/// then set to the current company, whatever the row held.
		/// </summary>
		public override bool InsertFromExternalDataRow( DataRow valRow, out string outErrorMsg ) {
			ClrRecord();
			SetValuesWithDataRow( valRow );
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			return base.InsertRecord( out outErrorMsg );
		}

		/// <summary>
		/// The next number is scoped to the company, paper and box in the properties; Sql.WhereSql
		/// turns the conditions into the clause passed with the column and table to
		/// GenerateNextIntConsecutive.
		/// </summary>
		public int GeneraProximoConsecutivoRenglon() {
			string WhereClause;

			WhereClause = Sql.SqlIntValueWithAnd( "", "ConsecutivoCompania", ConsecutivoCompania );
			WhereClause = Sql.SqlIntValueWithAnd( WhereClause, "ConsecutivoPapelesDeTrabajo", ConsecutivoPapelesDeTrabajo );
			WhereClause = Sql.SqlIntValueWithAnd( WhereClause, "CasillaConciliada", CasillaConciliada );
			WhereClause = Sql.WhereSql( WhereClause );
			return  GenerateNextIntConsecutive( "ConsecutivoRenglon", GetTableName(), WhereClause );
		}
	}
}
