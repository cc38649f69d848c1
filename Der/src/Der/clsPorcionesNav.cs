/*
 * Reads and writes Porciones detail rows, each belonging to a planilla, in one of two tables
 * picked by the fiscal person type given to the constructor. PersonaJuridica uses IGDer_Porciones,
 * which also carries MontoChequeGerencia and MontoBonosDPN; any other type uses
 * IGDer_PorcionesEpn29. Single records move between mDataRow and the properties through
 * SetValuesWithDataSet and SetDataSetWithValues. A planilla's whole detail is loaded with
 * SearchDetail and FillArrayWithDataSet and written back with FillDataSetWithArray, which matches
 * array entries to dataset rows by company, planilla and renglon. Rows inserted from an external
 * DataRow get a due date, a currency code and, when no code came in, converted amounts, all
 * derived from the planilla's EjercicioHasta.
 */
namespace Der
{
   using System;
   using System.Data;
   using LibDb;
   using LibCyretra.DefGen;
   using LibCyretra.Base;
   using LibCyretra.DB;
   using LibCyretra.Navigator;
   using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

   public class clsPorcionesNav : LibBaseNavigator
   {
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      private int mConsecutivoRenglon;
      private int mNumeroDeFila;
      private DateTime mFechaDesde;
      private DateTime mFechaHasta;
      private decimal mMontoEfectivo;
      private decimal mMontoBonos;
      private decimal mMontoCertificados;
      /// <summary>
      /// Set only in the constructor and never changed afterwards. Every PersonaJuridica check in
      /// the class reads it to decide the table name, whether the two jurídica-only amount columns
      /// are read, written and created, and which planilla navigator is used for foreign keys and
      /// EjercicioHasta.
      /// </summary>
      private eTipoDePersonaFiscal mTipoDePersonaFiscal;
      /// <summary>
      /// Used only when mTipoDePersonaFiscal is PersonaJuridica, because only IGDer_Porciones is
      /// created with this column and MontoBonosDPN.
      /// </summary>
      private decimal mMontoChequeGerencia;
      private decimal mMontoBonosDPN;
      private string mCodigoMoneda;
      private DateTime mFechaVencPago;

      /// <summary>
      /// An invalid type only raises a message through LibMsg.PM and construction still finishes.
      /// Every later check compares against PersonaJuridica, so such an instance behaves like the
      /// non-jurídica case and uses IGDer_PorcionesEpn29.
      /// </summary>
      public clsPorcionesNav( eTipoDePersonaFiscal initTipoDePersonaFiscal )
      {
         mTipoDePersonaFiscal = initTipoDePersonaFiscal;
         if( mTipoDePersonaFiscal != eTipoDePersonaFiscal.PersonaJuridica && mTipoDePersonaFiscal !=  eTipoDePersonaFiscal.PersonaNatural )
         {
            LibCyretra.Base.LibMsg.PM( "Se pasó un tipo de persona fiscal inválido al constructor de Porciones" );
         }
      }

      public override string MessageName()
      {
         return( "Porciones" );
      }

      public override string ClassName()
      {
         return( "clsPorcionesNav" );
      }

      public override string GetTableName()
      {
         if( mTipoDePersonaFiscal == eTipoDePersonaFiscal.PersonaJuridica )
         {
            return( "IGDer_Porciones" );
         }
         else
         {
            return( "IGDer_PorcionesEpn29" );
         }
      }

      /// <summary>
      /// Starts a new record for the current company with zero keys and zero amounts. The empty
      /// CodigoMoneda matters: during InsertFromExternalDataRow an empty code is what triggers the
      /// amount conversion in AsignacionesCorrespondientesAReconversionMonetariaSiAplica.
      /// </summary>
      public override void ClrRecord()
      {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         ConsecutivoRenglon = 0;
         NumeroDeFila = 0;
         FechaDesde = LibDate.Today();
         FechaHasta = LibDate.Today();
         MontoEfectivo = 0;
         MontoBonos = 0;
         MontoCertificados = 0;
         MontoChequeGerencia = 0;
         MontoBonosDPN = 0;
         CodigoMoneda = "";
         FechaVencPago = LibDate.EmptyDate();
      }

      public int ConsecutivoCompania
      {
         get
         {
            return mConsecutivoCompania;
         }
         set
         {
            mConsecutivoCompania = value;
         }
      }

      public int ConsecutivoPlanilla
      {
         get
         {
            return mConsecutivoPlanilla;
         }
         set
         {
            mConsecutivoPlanilla = value;
         }
      }

      public int ConsecutivoRenglon
      {
         get
         {
            return mConsecutivoRenglon;
         }
         set
         {
            mConsecutivoRenglon = value;
         }
      }
      public int NumeroDeFila
      {
         get
         {
            return mNumeroDeFila;
         }
         set
         {
            mNumeroDeFila = value;
         }
      }

      /// <summary>
      /// This setter, FechaHasta and FechaVencPago pass the value through LibConvert.DateToDbValue
      /// before storing it, so the getter returns that normalized value rather than necessarily the
      /// exact value assigned.
      /// </summary>
      public DateTime FechaDesde
      {
         get
         {
            return mFechaDesde;
         }
         set
         {
            mFechaDesde = LibConvert.DateToDbValue( value );
         }
      }

      public DateTime FechaHasta
      {
         get
         {
            return mFechaHasta;
         }
         set
         {
            mFechaHasta = LibConvert.DateToDbValue( value );
         }
      }
      public decimal MontoEfectivo
      {
         get
         {
            return mMontoEfectivo;
         }
         set
         {
            mMontoEfectivo = value;
         }
      }

      public decimal MontoBonos
      {
         get
         {
            return mMontoBonos;
         }
         set
         {
            mMontoBonos = value;
         }
      }

      public decimal MontoCertificados
      {
         get
         {
            return mMontoCertificados;
         }
         set
         {
            mMontoCertificados = value;
         }
      }

      public decimal MontoBonosDPN
      {
         get
         {
            return mMontoBonosDPN;
         }
         set
         {
            mMontoBonosDPN = value;
         }
      }

      public decimal MontoChequeGerencia
      {
         get
         {
            return mMontoChequeGerencia;
         }
         set
         {
            mMontoChequeGerencia = value;
         }
      }

      /// <summary>
      /// These accessors supply the column names used in SQL text, DataRow indexing and change
      /// checks. MontoChequeGerencia, MontoBonosDPN, CodigoMoneda and FechaVencPago have no
      /// accessor and are written as literal strings, which must stay identical in every method
      /// that uses them.
      /// </summary>
      public string GetFN_ConsecutivoCompania()
      {
         return( "ConsecutivoCompania" );
      }

      public string GetFN_ConsecutivoPlanilla()
      {
         return( "ConsecutivoPlanilla" );
      }

      public string GetFN_ConsecutivoRenglon()
      {
         return( "ConsecutivoRenglon" );
      }

      public string GetFN_NumeroDeFila()
      {
         return( "NumeroDeFila" );
      }

      public string GetFN_FechaDesde()
      {
         return( "FechaDesde" );
      }

      public string GetFN_FechaHasta()
      {
         return( "FechaHasta" );
      }

      public string GetFN_MontoEfectivo()
      {
         return( "MontoEfectivo" );
      }

      public string GetFN_MontoBonos()
      {
         return( "MontoBonos" );
      }

      public string GetFN_MontoCertificados()
      {
         return( "MontoCertificados" );
      }

      public override bool CanBeChoosen( eAccionSR valAction, bool valShowMessage )
      {
         return( true );
      }

      /// <summary>
      /// Only company and renglon are checked here, and both must be nonzero; ConsecutivoPlanilla
      /// is left to IsValidConsecutivoPlanilla in ValidateAll.
      /// </summary>
      public override bool CanBeInserted()
      {
         bool vCanBeInserted = false;
         if( ( ConsecutivoCompania != 0 ) && ( ConsecutivoRenglon != 0 ) )
         {
            vCanBeInserted = true;
         }
         return( vCanBeInserted );
      }

      public string CodigoMoneda
      {
         get
         {
            return mCodigoMoneda;
         }
         // The value is cut through LibString.Mid(value, 0, 4), which keeps it within the
         // 4-character CodigoMoneda column built in SQLCreateTable.
         set
         {
            mCodigoMoneda = LibCyretra.Base.LibString.Mid( value, 0, 4 );
         }
      }
      
      public DateTime FechaVencPago
      {
         get
         {
            return mFechaVencPago;
         }
         set
         {
            mFechaVencPago = LibConvert.DateToDbValue( value );
         }
      }
 
      
      /// <summary>
      /// Makes the renglon unique before insertion. A zero renglon, or one that already exists for
      /// this planilla and the current company, is replaced by a generated one. The loop repeats
      /// the lookup so that a generated number that is already taken is replaced again. The search
      /// passes false, so the record's own properties are not overwritten by the row it finds.
      /// </summary>
      public override bool ExecuteProcessBeforeInsert()
      {
         while( ( ConsecutivoRenglon == 0 ) || SearchByConsecutivoRenglon( mConsecutivoRenglon, false ) )
         {
            ConsecutivoRenglon = GeneraProximoConsecutivoRenglon();
         }
         return( true );
      }

      /// <summary>
      /// The order company, planilla, renglon must match the key array that RowToSetValuesFromArray
      /// passes to Rows.Find.
      /// </summary>
      public override string PrimaryKeyFields()
      {
         return( GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() );
      }

      /// <summary>
      /// Returns true as soon as any field differs from the same column in the current row, so
      /// later fields are not checked once one difference is found. The two jurídica-only amounts
      /// are compared only for PersonaJuridica, because the other table has no such columns.
      /// FillDataSetWithArray relies on this to decide whether an existing row needs its values
      /// rewritten.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser()
      {
         bool vRecordWasModifiedByCurrentUser = false;
         if( FieldIsNullOrDifferentTo( GetFN_ConsecutivoCompania(), ConsecutivoCompania ) )
         {
            vRecordWasModifiedByCurrentUser = true;
         }
         else
            if( FieldIsNullOrDifferentTo( GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla ) )
            {
               vRecordWasModifiedByCurrentUser = true;
            }
            else
               if( FieldIsNullOrDifferentTo( GetFN_ConsecutivoRenglon(), ConsecutivoRenglon ) )
               {
                  vRecordWasModifiedByCurrentUser = true;
               }
               else
                  if( FieldIsNullOrDifferentTo( GetFN_NumeroDeFila(), NumeroDeFila ) )
                  {
                     vRecordWasModifiedByCurrentUser = true;
                  }
                  else
                     if( FieldIsNullOrDifferentTo( GetFN_FechaDesde(), FechaDesde ) )
                     {
                        vRecordWasModifiedByCurrentUser = true;
                     }
                     else
                        if( FieldIsNullOrDifferentTo( GetFN_FechaHasta(), FechaHasta ) )
                        {
                           vRecordWasModifiedByCurrentUser = true;
                        }
                        else
                           if( FieldIsNullOrDifferentTo( GetFN_MontoEfectivo(), MontoEfectivo ) )
                           {
                              vRecordWasModifiedByCurrentUser = true;
                           }
                           else
                              if( FieldIsNullOrDifferentTo( GetFN_MontoBonos(), MontoBonos ) )
                              {
                                 vRecordWasModifiedByCurrentUser = true;
                              }
                              else
                                 if( FieldIsNullOrDifferentTo( GetFN_MontoCertificados(), MontoCertificados ) )
                                 {
                                    vRecordWasModifiedByCurrentUser = true;
                                 }
                                 else
                                    if( mTipoDePersonaFiscal == eTipoDePersonaFiscal.PersonaJuridica && FieldIsNullOrDifferentTo( "MontoChequeGerencia", MontoChequeGerencia ) )
                                    {
                                       vRecordWasModifiedByCurrentUser = true;
                                    }
                                    else
                                       if( mTipoDePersonaFiscal == eTipoDePersonaFiscal.PersonaJuridica && FieldIsNullOrDifferentTo( "MontoBonosDPN", MontoBonosDPN ) )
                                       {
                                          vRecordWasModifiedByCurrentUser = true;
                                       }
                                       else
                                          if( FieldIsNullOrDifferentTo( "CodigoMoneda", CodigoMoneda ) )
                                          {
                                             vRecordWasModifiedByCurrentUser = true;
                                          }
                                          else
                                             if( FieldIsNullOrDifferentTo( "FechaVencPago", FechaVencPago ) )
                                             {
                                                vRecordWasModifiedByCurrentUser = true;
                                             }
         return( vRecordWasModifiedByCurrentUser );
      }

      /// <summary>
      /// The three key columns are written only for Insertar, so a Modificar leaves an existing
      /// row's key untouched. Each column is written only if ColumnInTable finds it in the loaded
      /// table, so a field list without a column simply skips it.
      /// </summary>
      public override void SetDataSetWithValues( eAccionSR valAction )
      {
         if( valAction == eAccionSR.Insertar && ColumnInTable( GetFN_ConsecutivoCompania() ) )
         {
            mDataRow[ GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
         }
         if( valAction == eAccionSR.Insertar && ColumnInTable( GetFN_ConsecutivoPlanilla() ) )
         {
            mDataRow[ GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         }
         if( valAction == eAccionSR.Insertar && ColumnInTable( GetFN_ConsecutivoRenglon() ) )
         {
            mDataRow[ GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
         }
         if( ColumnInTable( GetFN_NumeroDeFila() ) )
         {
            mDataRow[ GetFN_NumeroDeFila()] = NumeroDeFila;
         }
         if( ColumnInTable( GetFN_FechaDesde() ) )
         {
            mDataRow[ GetFN_FechaDesde()] = FechaDesde;
         }
         if( ColumnInTable( GetFN_FechaHasta() ) )
         {
            mDataRow[ GetFN_FechaHasta()] = FechaHasta;
         }
         if( ColumnInTable( GetFN_MontoEfectivo() ) )
         {
            mDataRow[ GetFN_MontoEfectivo()] = MontoEfectivo;
         }
         if( ColumnInTable( GetFN_MontoBonos() ) )
         {
            mDataRow[ GetFN_MontoBonos()] = MontoBonos;
         }
         if( ColumnInTable( GetFN_MontoCertificados() ) )
         {
            mDataRow[ GetFN_MontoCertificados()] = MontoCertificados;
         }
         // The two extra amounts exist only in the jurídica table, hence the type check on top of
         // ColumnInTable.
         if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
         {
            if( ColumnInTable( "MontoChequeGerencia" ) )
            {
               mDataRow[ "MontoChequeGerencia"]= MontoChequeGerencia;
            }
            if( ColumnInTable( "MontoBonosDPN" ) )
            {
               mDataRow[ "MontoBonosDPN"]= MontoBonosDPN;
            }
         }
         if( ColumnInTable( "CodigoMoneda" ) )
         {
            mDataRow[ "CodigoMoneda"]= CodigoMoneda;
         }    
         if( ColumnInTable( "FechaVencPago" ) )
         {
            mDataRow[ "FechaVencPago"]= FechaVencPago;
         }    

      }

      /// <summary>
      /// A null or missing column leaves the property's earlier value in place instead of resetting
      /// it. Callers that need clean values, as InsertFromExternalDataRow does, call ClrRecord
      /// first.
      /// </summary>
      public override void SetValuesWithDataSet()
      {
         if( mDataRow == null )
         {
            return;
         }
         if( ColumnInTable( GetFN_ConsecutivoCompania() ) && !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoCompania()] ) )
         {
            ConsecutivoCompania = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoCompania()].ToString() );
         }
         if( ColumnInTable( GetFN_ConsecutivoPlanilla() ) && !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoPlanilla()] ) )
         {
            ConsecutivoPlanilla = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoPlanilla()].ToString() );
         }
         if( ColumnInTable( GetFN_ConsecutivoRenglon() ) && !LibConvert.IsNull( mDataRow[ GetFN_ConsecutivoRenglon()] ) )
         {
            ConsecutivoRenglon = LibConvert.ToInt( mDataRow[ GetFN_ConsecutivoRenglon()].ToString() );
         }
         if( ColumnInTable( GetFN_NumeroDeFila() ) && !LibConvert.IsNull( mDataRow[ GetFN_NumeroDeFila()] ) )
         {
            NumeroDeFila = LibConvert.ToInt( mDataRow[ GetFN_NumeroDeFila()].ToString() );
         }
         if( ColumnInTable( GetFN_FechaDesde() ) && !LibConvert.IsNull( mDataRow[ GetFN_FechaDesde()] ) )
         {
            // Dates go through ToString and Convert.ToDateTime, so the value is parsed back from
            // its text form.
            FechaDesde = Convert.ToDateTime( mDataRow[ GetFN_FechaDesde()].ToString() );
         }
         if( ColumnInTable( GetFN_FechaHasta() ) && !LibConvert.IsNull( mDataRow[ GetFN_FechaHasta()] ) )
         {
            FechaHasta = Convert.ToDateTime( mDataRow[ GetFN_FechaHasta()].ToString() );
         }
         if( ColumnInTable( GetFN_MontoEfectivo() ) && !LibConvert.IsNull( mDataRow[ GetFN_MontoEfectivo()] ) )
         {
            MontoEfectivo = LibConvert.ToDec( mDataRow[ GetFN_MontoEfectivo()] );
         }
         if( ColumnInTable( GetFN_MontoBonos() ) && !LibConvert.IsNull( mDataRow[ GetFN_MontoBonos()] ) )
         {
            MontoBonos = LibConvert.ToDec( mDataRow[ GetFN_MontoBonos()] );
         }
         if( ColumnInTable( GetFN_MontoCertificados() ) && !LibConvert.IsNull( mDataRow[ GetFN_MontoCertificados()] ) )
         {
            MontoCertificados = LibConvert.ToDec( mDataRow[ GetFN_MontoCertificados()] );
         }
         if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
         {
            if( ColumnInTable( "MontoChequeGerencia" ) && !LibConvert.IsNull( mDataRow[ "MontoChequeGerencia"] ) )
            {
               MontoChequeGerencia = LibConvert.ToDec( mDataRow[ "MontoChequeGerencia"] );
            }
            if( ColumnInTable( "MontoBonosDPN" ) && !LibConvert.IsNull( mDataRow[ "MontoBonosDPN"] ) )
            {
               MontoBonosDPN = LibConvert.ToDec( mDataRow[ "MontoBonosDPN"] );
            }
         }
         if( ColumnInTable( "CodigoMoneda" ) && !LibConvert.IsNull( mDataRow[ "CodigoMoneda"] ) )
         {
            CodigoMoneda = mDataRow[ "CodigoMoneda"].ToString();
         }
         if( ColumnInTable( "FechaVencPago" ) && !LibConvert.IsNull( mDataRow[ "FechaVencPago"] ) )
         {
            FechaVencPago = Convert.ToDateTime( mDataRow[ "FechaVencPago"].ToString() );
         }    

      }

      /// <summary>
      /// Builds the CREATE TABLE text for whichever table the person type selects. The non-jurídica
      /// table gets 11 data columns plus the timestamp column, and the jurídica table gets 13 plus
      /// the timestamp. Only the three key columns are declared NOT NULL, and all amounts use
      /// DecimalTypeForDb(25, 4).
      /// </summary>
      public override string SQLCreateTable()
      {
         System.Text.StringBuilder vSentencia = new System.Text.StringBuilder();
         vSentencia.Append( Sql.CreateTable( GetTableName() ) + " ( " );
         vSentencia.Append( GetFN_ConsecutivoCompania() + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " );
         vSentencia.Append( GetFN_ConsecutivoPlanilla() + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " );
         vSentencia.Append( GetFN_ConsecutivoRenglon() + Sql.NumericTypeForDb( 10, 0 ) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " );
         vSentencia.Append( GetFN_NumeroDeFila() + Sql.NumericTypeForDb( 10, 0 ) + ", " );
         vSentencia.Append( GetFN_FechaDesde() + Sql.DateTypeForDb() + ", " );
         vSentencia.Append( GetFN_FechaHasta() + Sql.DateTypeForDb() + ", " );
         vSentencia.Append( GetFN_MontoEfectivo() + Sql.DecimalTypeForDb( 25, 4 ) + ", " );
         vSentencia.Append( GetFN_MontoBonos() + Sql.DecimalTypeForDb( 25, 4 ) + ", " );
         vSentencia.Append( GetFN_MontoCertificados() + Sql.DecimalTypeForDb( 25, 4 ) + ", " );
         if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
         {
            vSentencia.Append( "MontoChequeGerencia" + Sql.DecimalTypeForDb( 25, 4 ) + ", " );
            vSentencia.Append( "MontoBonosDPN" + Sql.DecimalTypeForDb( 25, 4 ) + ", " );
         }
         vSentencia.Append( "CodigoMoneda" + Sql.VarCharTypeForDb(4) + ", " );
         vSentencia.Append( "FechaVencPago" + Sql.DateTypeForDb() + ", " );
         // The timestamp column is appended last because it closes the column list with the
         // parenthesis; every earlier append ends with a comma.
         vSentencia.Append( GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")" );
         return( vSentencia.ToString() );
      }

      /// <summary>
      /// Filters by the given renglon, the record's ConsecutivoPlanilla property and
      /// clsCompaniaActual.ConsecutivoCompania, not the ConsecutivoCompania property. With
      /// valSetValues false, only existence is reported.
      /// </summary>
      public bool SearchByConsecutivoRenglon( int valConsecutivoRenglon, bool valSetValues )
      {
         string vWhereClause = Sql.SqlIntValueWithAnd( "", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon );
         vWhereClause = Sql.SqlIntValueWithAnd( vWhereClause, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla );
         vWhereClause = Sql.SqlIntValueWithAnd( vWhereClause, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania );
         return( SearchBySqlWhereClause( vWhereClause, valSetValues ) );
      }

      /// <summary>
      /// Links this table's company and planilla columns to the same columns of the planilla table:
      /// clsEpn29Nav for any non-jurídica type and clsEpj28Nav for PersonaJuridica. The same split
      /// is used in FechaEjercicioHasta.
      /// </summary>
      public override void AddForeignKeys()
      {
         if ( mTipoDePersonaFiscal !=  eTipoDePersonaFiscal.PersonaJuridica )
         {
            clsEpn29Nav vRecPlaObligacionesEnteParaOtrosEnterosNavigator = new clsEpn29Nav();
            LibDb.Db.AddForeignKey( vRecPlaObligacionesEnteParaOtrosEnterosNavigator.GetTableName(),
                                    GetTableName(),
                                    new string[]{ vRecPlaObligacionesEnteParaOtrosEnterosNavigator.GetFN_ConsecutivoCompania(), vRecPlaObligacionesEnteParaOtrosEnterosNavigator.GetFN_ConsecutivoPlanilla() },
                                    new string[]{ GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() },
                                    true );
         }
         else
         {
            clsEpj28Nav vRecPlaObligacionesEnte = new clsEpj28Nav();
            LibDb.Db.AddForeignKey( vRecPlaObligacionesEnte.GetTableName(),
                                    GetTableName(),
                                    new string[]{ vRecPlaObligacionesEnte.GetFN_ConsecutivoCompania(), vRecPlaObligacionesEnte.GetFN_ConsecutivoPlanilla() },
                                    new string[]{ GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() },
                                    true );
         }
      }

      /// <summary>
      /// Unlike SearchByConsecutivoRenglon, this uses the ConsecutivoCompania property, so it sees
      /// the company of whatever record was last loaded or cleared.
      /// </summary>
      private string SQLSearchDetail( int valConsecutivoPlanilla )
      {
         string vWhere = "";
         vWhere = Sql.SqlIntValueWithAnd( vWhere, GetFN_ConsecutivoCompania(), this.ConsecutivoCompania );
         vWhere = Sql.SqlIntValueWithAnd( vWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla );
         return( vWhere );
      }

      public bool SearchDetail( eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues )
      {
         bool vSearchOk = false;
         // Loads every row of this company and the given planilla into mDataSet using the
         // type-specific field list, replacing whatever the dataset held before.
         InitAndFillDataSet( valAction, SQLSearchDetail( valConsecutivoPlanilla ), ListOfFieldsForInput() );
         // Returns true when rows exist; the properties take the first row's values only when
         // valSetValues is set.
         if( mDataSet.Tables[0].Rows.Count > 0 )
         {
            vSearchOk = true;
            if( valSetValues == true )
            {
               SetValuesWithDataSet();
            }
         }
         return( vSearchOk );
      }

      /// <summary>
      /// The jurídica-only columns are appended at the end, after the shared ones, so the
      /// non-jurídica table is never asked for columns it does not have.
      /// </summary>
      private string ListOfFieldsForInput()
      {
         string vListOfFieldsForInput = GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() +
                                        ", " + GetFN_NumeroDeFila() + ", " + GetFN_FechaDesde() + ", " + GetFN_FechaHasta() + ", " + GetFN_MontoEfectivo() +
                                        ", " + GetFN_MontoBonos() + ", " + GetFN_MontoCertificados() + ", CodigoMoneda, FechaVencPago" ;
         if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
         {
            vListOfFieldsForInput += ", MontoChequeGerencia, MontoBonosDPN";
         }
         return( vListOfFieldsForInput );
      }

      /// <summary>
      /// The array is reinitialized at its current length, not resized to the row count. If there
      /// are 15 rows and the array holds 12, rows 12 to 14 are still read into the properties but
      /// not copied, and the properties end up holding the last row's values. When there are fewer
      /// rows than slots, the extra slots keep whatever InitializeArray put in them. mDataRow is
      /// also left pointing at the last row.
      /// </summary>
      public void FillArrayWithDataSet( ref recPorciones[] refArray )
      {
         recPorciones.InitializeArray( ref refArray, refArray.GetLength( 0 ) );
         for( int vRow = 0; vRow < mDataSet.Tables[0].Rows.Count; vRow++ )
         {
            mDataRow = mDataSet.Tables[0].Rows[vRow];
            SetValuesWithDataRow( mDataRow);
            if( vRow < refArray.GetLength( 0 ) )
            {
               refArray[vRow].ConsecutivoCompania = ConsecutivoCompania;
               refArray[vRow].ConsecutivoPlanilla = ConsecutivoPlanilla;
               refArray[vRow].ConsecutivoRenglon = ConsecutivoRenglon;
               refArray[vRow].NumeroDeFila = NumeroDeFila;
               refArray[vRow].FechaDesde = FechaDesde;
               refArray[vRow].FechaHasta = FechaHasta;
               refArray[vRow].MontoEfectivo = MontoEfectivo;
               refArray[vRow].MontoBonos = MontoBonos;
               refArray[vRow].MontoCertificados = MontoCertificados;
               refArray[vRow].FechaVencPago = FechaVencPago;
               refArray[vRow].CodigoMoneda = CodigoMoneda;
               // For non-jurídica records these two members of each array entry are left as
               // InitializeArray set them.
               if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
               {
                  refArray[vRow].MontoChequeGerencia = MontoChequeGerencia;
                  refArray[vRow].MontoBonosDPN = MontoBonosDPN;
               }
            }
         }
      }

      /// <summary>
      /// Copies each array entry into the properties, then looks up a dataset row with the same
      /// company, planilla and renglon. Entries with no matching row become new rows and get a new
      /// renglon in place of the one they came with. Entries that match an existing row rewrite its
      /// non-key columns only when RecordWasModifiedByCurrentUser reports a difference. Dataset
      /// rows that have no entry in the array are not touched here.
      /// </summary>
      public void FillDataSetWithArray( recPorciones[] valArray, int valConsecutivoPlanilla )
      {
         bool vAdded;
         bool vFirstTime = true;
         int vLast = 0;
         // Company always comes from clsCompaniaActual, and planilla from the argument, so array
         // entries cannot move rows to another company or planilla.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         for( int vRow = 0; vRow < valArray.GetLength( 0 ); vRow++ )
         {
            vAdded = false;
            ConsecutivoPlanilla = valConsecutivoPlanilla;
            ConsecutivoRenglon = valArray[vRow].ConsecutivoRenglon;
            NumeroDeFila = valArray[vRow].NumeroDeFila;
            FechaDesde = valArray[vRow].FechaDesde;
            FechaHasta = valArray[vRow].FechaHasta;
            MontoEfectivo = valArray[vRow].MontoEfectivo;
            MontoBonos = valArray[vRow].MontoBonos;
            MontoCertificados = valArray[vRow].MontoCertificados;
            FechaVencPago = valArray[vRow].FechaVencPago;
            CodigoMoneda = valArray[vRow].CodigoMoneda;
            if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
            {
               MontoChequeGerencia = valArray[vRow].MontoChequeGerencia;
               MontoBonosDPN = valArray[vRow].MontoBonosDPN;
            }
            // RowToSetValuesFromArray sets mDataRow, and RecordWasModifiedByCurrentUser and
            // SetDataSetWithValues then work on that found or newly created row.
            mDataRow = RowToSetValuesFromArray( ref vAdded, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon );
            if( vAdded == true )
            {
               // GeneraProximoConsecutivoRenglon reads the table in the database, not the rows
               // added to mDataSet in this loop. It is asked only once, and later new rows count
               // up from it. If it yields 5, three new entries get renglon 5, 6 and 7 instead of
               // all three receiving 5.
               if( vFirstTime )
               {
                  ConsecutivoRenglon = GeneraProximoConsecutivoRenglon();
                  vFirstTime = false;
                  vLast = ConsecutivoRenglon;
               }
               else
               {
                  ConsecutivoRenglon = vLast + 1;
                  vLast = ConsecutivoRenglon;
               }
               // The new row is filled with Insertar so its key columns are written before it is
               // added; Rows.Add would otherwise receive a row with no key.
               SetDataSetWithValues( eAccionSR.Insertar );
               mDataSet.Tables[0].Rows.Add( mDataRow);
            }
            else
            {
               if( RecordWasModifiedByCurrentUser() == true )
               {
                  SetDataSetWithValues( eAccionSR.Modificar );
               }
            }
         }
      }

      /// <summary>
      /// Returns the existing row for the key when Rows.Find finds one, or a new detached row with
      /// refIsAddedRow set to true. Rows.Find searches by the table's primary key, so the key
      /// values must follow that key's column order.
      /// </summary>
      private DataRow RowToSetValuesFromArray( ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla,
                                               int valConsecutivoRenglon )
      {
         object[] vRowKey = new object[3]{ valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon } ;
         refIsAddedRow = false;
         DataRow vRow = mDataSet.Tables[0].Rows.Find( vRowKey );
         if( vRow == null )
         {
            vRow = mDataSet.Tables[0].NewRow();
            refIsAddedRow = true;
         }
         return( vRow );
      }

      /// <summary>
      /// Beyond answering the question, this applies the array to mDataSet through
      /// FillDataSetWithArray, so the dataset keeps the added and modified rows afterwards.
      /// </summary>
      public bool DetailArrayWasModified( recPorciones[] valArray, int valConsecutivoPlanilla )
      {
         bool vModified;
         FillDataSetWithArray( valArray, valConsecutivoPlanilla );
         vModified = Db.DataSetHasChanges( mDataSet );
         return( vModified );
      }

      /// <summary>
      /// The &amp;&amp; chain stops at the first failure, so at most one required-field message is
      /// produced. With company and planilla both zero, only the company message is returned.
      /// </summary>
      public override bool ValidateAll( eAccionSR valAction, out string outErrorMessage )
      {
         string vErrorMessage = "";
         bool vResult = true;
         vResult = IsValidConsecutivoCompania( valAction, ConsecutivoCompania, ref vErrorMessage );
         vResult = vResult && IsValidConsecutivoPlanilla( valAction, ConsecutivoPlanilla, ref vErrorMessage );
         vResult = vResult && IsValidConsecutivoRenglon( valAction, ConsecutivoRenglon, ref vErrorMessage );
         outErrorMessage = vErrorMessage;
         return vResult;
      }

      /// <summary>
      /// Skipped for Eliminar and Buscar. For other actions a zero value counts as missing, and the
      /// message is added to refErrorMessage through BuildValidationMessage. The planilla and
      /// renglon checks below follow the same pattern.
      /// </summary>
      public bool IsValidConsecutivoCompania( eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage )
      {
         bool vIsOk = true;

         if( valAction == eAccionSR.Eliminar || valAction == eAccionSR.Buscar )
         {
            return( true );
         }

         if( valConsecutivoCompania == 0 )
         {
            refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoCompania() ) );
            vIsOk = false;
         }
         return( vIsOk );
      }

      public bool IsValidConsecutivoPlanilla( eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage )
      {
         bool vIsOk = true;

         if( valAction == eAccionSR.Eliminar || valAction == eAccionSR.Buscar )
         {
            return( true );
         }

         if( valConsecutivoPlanilla == 0 )
         {
            refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoPlanilla() ) );
            vIsOk = false;
         }
         return( vIsOk );
      }

      public bool IsValidConsecutivoRenglon( eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage )
      {
         bool vIsOk = true;

         if( valAction == eAccionSR.Eliminar || valAction == eAccionSR.Buscar )
         {
            return( true );
         }

         if( valConsecutivoRenglon == 0 )
         {
            refErrorMessage = BuildValidationMessage( refErrorMessage, MsgRequiredField( GetFN_ConsecutivoRenglon() ) );
            vIsOk = false;
         }
         return( vIsOk );
      }

      /// <summary>
      /// Rejects a due date that LibDefGen.DateIsGreaterThanDateLimitForEnterData reports as beyond
      /// its limit, and uses that library's MessageDateRestrictionDemoProgram text as the error.
      /// </summary>
      public bool IsValidFechaVencPago( eAccionSR valAction, DateTime valFechaVencPago, ref string refErrorMessage )
      {
         bool vIsOk = true;

         if( valAction == eAccionSR.Eliminar || valAction == eAccionSR.Buscar )
         {
            return( true );
         }

         if( LibDefGen.DateIsGreaterThanDateLimitForEnterData( valFechaVencPago, false, valAction ) )
         {
            refErrorMessage = BuildValidationMessage( refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram() );
            vIsOk = false;
         }
         return( vIsOk );
      }

      /// <summary>
      /// ClrRecord runs before SetValuesWithDataRow so columns absent or null in the external row
      /// keep defaults instead of values left from an earlier record. The company is forced to the
      /// current one after copying, whatever the row held. Conversion must run before
      /// ReasignaFechaVencPagoYMoneda, because that method fills CodigoMoneda and could make the
      /// empty-code check skip the conversion. FechaVencPago and CodigoMoneda are therefore always
      /// recomputed, even when the row supplied them.
      /// </summary>
      public override bool InsertFromExternalDataRow( DataRow valRow, out string outErrorMsg )
      {
         ClrRecord();
         SetValuesWithDataRow( valRow );
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         AsignacionesCorrespondientesAReconversionMonetariaSiAplica();
         ReasignaFechaVencPagoYMoneda();
         return ( base.InsertRecord( out outErrorMsg ) );
      }

      private void ReasignaFechaVencPagoYMoneda()
      {
         FechaVencPago = AsignaFechaVencPago();
         CodigoMoneda = BuscaCodigoMonedaLocalDeFecha( FechaVencPago );
      }
                       
      /// <summary>
      /// The next number is scoped to this record's company and planilla, so each planilla numbers
      /// its renglones on its own.
      /// </summary>
      public int GeneraProximoConsecutivoRenglon()
      {
         string vWhere = LibDb.Sql.SqlIntValueWithAnd( "", "ConsecutivoCompania", ConsecutivoCompania );
         vWhere = LibDb.Sql.SqlIntValueWithAnd( vWhere, "ConsecutivoPlanilla", ConsecutivoPlanilla );
         vWhere = LibDb.Sql.WhereSql( vWhere );
         return LibBaseNavigator.GenerateNextIntConsecutive( "ConsecutivoRenglon", GetTableName(), vWhere );
      }

      /// <summary>
      /// Runs only when CodigoMoneda is empty, which is how imported rows without a currency code
      /// are recognized. The due date and code are set first because every amount is converted at
      /// that due date. The two jurídica-only amounts are converted only for PersonaJuridica.
      /// </summary>
      private void AsignacionesCorrespondientesAReconversionMonetariaSiAplica()
      {
         if ( CodigoMoneda == "" )
         {
            FechaVencPago = AsignaFechaVencPago();
            CodigoMoneda = BuscaCodigoMonedaLocalDeFecha( FechaVencPago );
            MontoEfectivo = ConvertirBolivarABolivarFuerte( MontoEfectivo, FechaVencPago );
            MontoBonos = ConvertirBolivarABolivarFuerte( MontoBonos, FechaVencPago );
            MontoCertificados = ConvertirBolivarABolivarFuerte( MontoCertificados, FechaVencPago );
            if ( mTipoDePersonaFiscal ==  eTipoDePersonaFiscal.PersonaJuridica )
            {
               MontoBonosDPN = ConvertirBolivarABolivarFuerte( MontoBonosDPN, FechaVencPago );
               MontoChequeGerencia = ConvertirBolivarABolivarFuerte( MontoChequeGerencia, FechaVencPago );
            }
         }
      }

      private string BuscaCodigoMonedaLocalDeFecha( DateTime valFecha )
      {
         return clsMonedaLocalActual.CodigoMoneda( valFecha );
      }
      
      
      /// <summary>
      /// Derives the due date from the planilla's EjercicioHasta and the renglon number. The base
      /// is EjercicioHasta minus one year plus six months. Renglon 1 falls on the last day of the
      /// base month, and renglon n on the last day of the month n - 1 months later. If
      /// EjercicioHasta is in December of year Y, the base is June of Y, renglon 1 gets the last
      /// day of June and renglon 3 the last day of August.
      /// </summary>
      private DateTime AsignaFechaVencPago()
      {
         DateTime vFechaVencPago = LibDate.EmptyDate();
         DateTime vFechaUltimaAnterior = FechaEjercicioHasta().AddYears( -1 ).AddMonths( 6 );
         DateTime vFechaAnterior = vFechaUltimaAnterior;// esta instrucción está para que nunca inicialize una fecha en vacío
         if( ConsecutivoRenglon == 1 )
         {
            vFechaVencPago = FechaUltimoDiaFechaActualizada( vFechaUltimaAnterior );
         }
         else
         {
            vFechaAnterior = FechaUltimoDiaFechaActualizada( vFechaUltimaAnterior.AddMonths( ConsecutivoRenglon - 1 ) );
            vFechaVencPago = vFechaAnterior;
         }
         return vFechaVencPago;
      }

      /// <summary>
      /// Keeps year and month and replaces the day with the month's last day, dropping any time of
      /// day. A date in February of a leap year becomes the 29th.
      /// </summary>
      private DateTime FechaUltimoDiaFechaActualizada( DateTime valFecha )
      {
         DateTime vFecha;
         int vDay = LibDate.LastDayOfTheMonth( valFecha.Month, valFecha.Year ) ;
         int vMonth = valFecha.Month ;
         int vYear = valFecha.Year ;
         vFecha = new DateTime( vYear, vMonth, vDay ) ;//Punto de partida para las cuotas de los montos a pagar
         return vFecha;
      }

      /// <summary>
      /// Looks up the planilla in the table that matches the person type and returns its
      /// EjercicioHasta. If no planilla with this ConsecutivoPlanilla is found, LibDate.EmptyDate()
      /// is returned and AsignaFechaVencPago works from that value.
      /// </summary>
      private DateTime FechaEjercicioHasta()
      {
         DateTime vFechaEjercicioHasta = LibDate.EmptyDate() ;
         if ( mTipoDePersonaFiscal !=  eTipoDePersonaFiscal.PersonaJuridica )
         {
            clsEpn29Nav aRecPlaObligacionesEnteParaOtrosEnteros = new clsEpn29Nav();
            if ( aRecPlaObligacionesEnteParaOtrosEnteros.SearchByConsecutivoPlanilla( ConsecutivoPlanilla, true ) )
            {
               vFechaEjercicioHasta = aRecPlaObligacionesEnteParaOtrosEnteros.EjercicioHasta;
            }
         }
         else
         {
            clsEpj28Nav aRecPlaObligacionesEnte = new clsEpj28Nav() ;
            if ( aRecPlaObligacionesEnte.SearchByConsecutivoPlanilla( ConsecutivoPlanilla, true ) )
            {
               vFechaEjercicioHasta = aRecPlaObligacionesEnte.EjercicioHasta; 
            }
         }
         return vFechaEjercicioHasta;
      }
      
      /// <summary>
      /// Zero amounts are returned as they are without calling clsMonedaLocalActual. Any other
      /// amount is converted by ConvierteMontoALaFecha at valFechaOperacion, which callers pass as
      /// the record's FechaVencPago.
      /// </summary>
      private decimal ConvertirBolivarABolivarFuerte( decimal valMonto, DateTime valFechaOperacion )
      {
         decimal vMonto;
         if (valMonto == 0)
         {
            return valMonto;
         }
         vMonto = clsMonedaLocalActual.ConvierteMontoALaFecha( valMonto, valFechaOperacion ) ;
         return vMonto ;
      }
      
   }

}
