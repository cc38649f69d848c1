/*
 * Maps one row of the prefixed MonedaLocal table, keyed by country code plus currency code, onto
 * typed properties for the record and search framework of LibBaseNavigator. Values travel between
 * the properties and the framework's mDataRow: SetValuesWithDataSet reads them in, and
 * SetDataSetWithValues writes them back. Before a write, ValidateAll runs the per-field IsValid
 * checks, and CanBeChoosen blocks storing a country already used by a company. The search form,
 * grid columns and list SQL form one chain that joins the Pais and Moneda tables for display
 * names. Default rows can be loaded, or wiped and reloaded, from the MonedaLocal.txt file through
 * an install form.
 */
using System;
using System.Data;
using System.Text;

using LibCyretra.Base ;
using LibDb ;
using LibCyretra.DefGen ;
using LibCyretra.Navigator;
using LibCyretra.DataTransfering;

public class clsMonedaLocalNav: LibBaseNavigator
{
#region Variables

    private string mCodigoPais;          ///CodigoPais
    private string mCodigoMoneda;        ///CodigoMoneda
    private string mCodigoMonedaAnt;     ///CodigoMonedaAnt
    private decimal mFactorDeConversion; ///FactorDeConversion
    private int mNumeroDecimales;        ///NumeroDecimales
    private DateTime mVigenteDesde;      ///VigenteDesde
    private DateTime mVigenteHasta;      ///VigenteHasta
    /// <summary>
    /// Held as a bool here but stored in a one-character column. LibConvert.BoolToSN converts it on
    /// write and SNToBool converts it back on read.
    /// </summary>
    private bool mMostrarEtiquetaMoneda; ///MostrarEtiquetaMoneda
#endregion
#region Constructores y Destructores

    public clsMonedaLocalNav()
    {
    }

#endregion

#region Funciones de la interface ILibRecord

    public override  string MessageName()
    {
      return "Moneda Local";
    }

    public override  string ClassName()
    {
      return "clsMonedaLocalNav";
    }

    public override  String GetTableName(){
        return GetTablePrefix()+"MonedaLocal"; 
    }

    /// <summary>
    /// Resets every field to a blank state. Both dates become today, so the range checks in
    /// IsValidVigenteDesde/IsValidVigenteHasta pass on a fresh record. FactorDeConversion becomes
    /// 0, which fails IsValidFactorDeConversion until a real factor is entered. The operator name
    /// and modification date are stamped with the current user and today.
    /// </summary>
    public override void ClrRecord()
    {
      CodigoPais = "";
      CodigoMoneda = "";
      CodigoMonedaAnt = "";
      FactorDeConversion = 0;
      NumeroDecimales = 0;
      VigenteDesde = LibDate.Today();
      VigenteHasta = LibDate.Today();
      MostrarEtiquetaMoneda = false;
      NombreOperador = LibCurrentUser.UserName;
      FechaUltimaModificacion = LibDate.Today();
    }

#endregion

#region Propiedades

    public string CodigoPais                       ///CodigoPais
    {
      get { return mCodigoPais;}
      set { mCodigoPais = LibString.Mid(value, 0,4); }
    }

    public string CodigoMoneda                     ///CodigoMoneda
    {
      get { return mCodigoMoneda;}
      set { mCodigoMoneda = LibString.Mid(value, 0,4); }
    }

    public string CodigoMonedaAnt                  ///CodigoMonedaAnt
    {
      get { return mCodigoMonedaAnt;}
      set { mCodigoMonedaAnt = LibString.Mid(value, 0,4); }
    }

    public decimal FactorDeConversion             ///FactorDeConversion
    {
      get { return mFactorDeConversion;}
      set { mFactorDeConversion = value; }
    }

    public int NumeroDecimales                    ///NumeroDecimales
    {
      get { return mNumeroDecimales;}
      set { mNumeroDecimales = value; }
    }

    public DateTime VigenteDesde                   ///VigenteDesde
    {
      get { return mVigenteDesde;}
      set { mVigenteDesde = LibConvert.DateToDbValue(value); }
    }

    public DateTime VigenteHasta                   ///VigenteHasta
    {
      get { return mVigenteHasta;}
      set { mVigenteHasta = LibConvert.DateToDbValue(value); }
    }

    public bool MostrarEtiquetaMoneda              ///MostrarEtiquetaMoneda
    {
      get { return mMostrarEtiquetaMoneda;}
      set { mMostrarEtiquetaMoneda = value; }
    }

#endregion

#region Funciones de validacion y preguntas sobre procesos

    /// <summary>
    /// Only the Almacenar action is checked. If any row in the prefixed Compania table carries this
    /// record's CodigoPais, a foreign-key message about the company is sent and the result is
    /// false. Every other action returns true with no query.
    /// </summary>
    public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
    {
        bool result = false;
        if(valAction == eAccionSR.Almacenar)
        {
            if(LibDb.Db.ExistsValue(GetTablePrefix() + "Compania","CodigoPais",Sql.ToSqlValue(CodigoPais)))
            {
                this.SendMsgForeignKeyCanNotBeChoosen(valAction, clsLibComun.PromptCompania(), eGender.Femenine, valShowMessage);
            }
            else
            {
                result = true;
            }
        }
        else
        {
            result = true;
        }
        return result;
    }

    public override bool CanBeInserted()
    {
        return true;
    }

#endregion

#region Funciones de la clase Navigator

    public override void GL_CreateControls(LibCyretra.Navigator.LibFrmSearch refForm)
    {
      // The two filter boxes take the column names CodigoPais and CodigoMoneda, and the sort combo
      // below reuses the same captions, so captions and columns must stay paired.
      LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Código País",true, 5, 10);
      LibCyretra.Navigator.LibSearch.AddControlString(refForm, "CodigoPais",20, 120, 10, 100);  
      LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Código Moneda",true, 5, 35);
      LibCyretra.Navigator.LibSearch.AddControlString(refForm, "CodigoMoneda",20, 120, 35, 100);  

      LibCollRelatedStrings relatedStrings = new LibCollRelatedStrings();
      relatedStrings.Add("Código País", "CodigoPais" );
      relatedStrings.Add("Código Moneda", "CodigoMoneda");
      LibCyretra.Navigator.LibSearch.AddSortOrderComboBox(refForm, relatedStrings);
    }
        
    /// <summary>
    /// The selected row is loaded into a new navigator, not this one, so the search form's own
    /// instance keeps its state. The input form opens as an MDI child of the main form only when
    /// the row is found and InitLookAndFeelAndSetValues returns true.
    /// </summary>
    public override void GL_DoActionOnSelectedRecord(LibCyretra.Navigator.LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
    {
      frmMonedaLocalInput frmInput;
      clsMonedaLocalNav NavTemp = new clsMonedaLocalNav();
       if (NavTemp.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
        {
            frmInput = new frmMonedaLocalInput();
            frmInput.MdiParent = LibDefGen.MainForm;
            if (frmInput.InitLookAndFeelAndSetValues(valAction, NavTemp, refForm))
                frmInput.Show();
        }
    }

    /// <summary>
    /// NombrePais, NombreMoneda and Simbolo come from the Pais and Moneda tables. This list is
    /// therefore valid only inside the join that GL_SqlSearchForFillGrid builds.
    /// </summary>
    public override String GL_FieldsForList()
    {
        string sqlList;
        sqlList = GetTableName() + ".CodigoPais, " +
              GetTablePrefix() + "Pais.Nombre As NombrePais, " + 
              GetTableName() + ".CodigoMoneda, " +
              GetTablePrefix() + "Moneda.Nombre As NombreMoneda, " + 
              GetTablePrefix() + "Moneda.Simbolo, " + 
              GetTableName() + ".FactorDeConversion, " +
              GetTableName() + ".CodigoMonedaAnt, " +
              GetTableName() + ".VigenteDesde, " +
              GetTableName() + ".VigenteHasta" ;

        return sqlList;
    }

    /// Esta funcion es importante para mostrar los campos de 
    /// la lista: los anchos de columnas y sus titulos
    /// Es posible incluir campos que no están en este record, siempre y cuando estén contenidos en
    /// el SQL de la función GL_FieldsForList()
    public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
    {
      // Each name must be a column or alias produced by GL_FieldsForList. FactorDeConversion,
      // CodigoMonedaAnt and Simbolo are selected there but get no grid column here.
      refFieldFormat.Add("CodigoPais", "Cod. País", 8);
      refFieldFormat.Add("NombrePais", "País", 10);
      refFieldFormat.Add("CodigoMoneda", "Cod. Moneda", 8);
      refFieldFormat.Add("NombreMoneda", "Moneda", 10);
      refFieldFormat.Add("VigenteDesde", "Desde", 7);
      refFieldFormat.Add("VigenteHasta", "Hasta", 7);
    }

    /// <summary>
    /// Both joins are INNER, so a MonedaLocal row whose CodigoPais has no match in Pais, or whose
    /// CodigoMoneda has no match in Moneda, never appears in the grid. The WHERE text is wrapped by
    /// Sql.WhereSql. The order-by text is appended verbatim only when non-empty, so it must already
    /// hold its own ORDER BY keyword and leading space.
    /// </summary>
    public override  String GL_SqlSearchForFillGrid(eAccionSR valAction, String valWhereSql, String valOrderBySql )
    {
        String sqlCmd;

        sqlCmd = "SELECT " + GL_FieldsForList();
        sqlCmd = sqlCmd + " FROM " +
                   GetTablePrefix() + "MonedaLocal" + " INNER JOIN " +
                   GetTablePrefix() + "Pais ON " +
                   GetTablePrefix() + "MonedaLocal.CodigoPais = " +
                   GetTablePrefix() + "Pais.Codigo" + " INNER JOIN " +
                   GetTablePrefix() + "Moneda ON " +
                   GetTablePrefix() + "MonedaLocal.CodigoMoneda = " +
                   GetTablePrefix() + "Moneda.Codigo";
        sqlCmd = sqlCmd + Sql.WhereSql(valWhereSql);

        if(LibString.Len(valOrderBySql) > 0)
            sqlCmd = sqlCmd + valOrderBySql;

        return sqlCmd;
    }

    /// <summary>
    /// Composite key. A country may have several currency rows, but each country and currency pair
    /// appears only once, and IsValidCodigoMoneda checks that pair on insert.
    /// </summary>
    public override string PrimaryKeyFields()
    {
        return "CodigoPais,CodigoMoneda";
    }
#endregion

#region Funciones públicas

    /// <summary>
    /// Checks the fields in the listed order and stops at the first one that
    /// FieldIsNullOrDifferentTo reports. The result is true as soon as any tracked field differs.
    /// NombreOperador and FechaUltimaModificacion are not part of the comparison.
    /// </summary>
    public override bool RecordWasModifiedByCurrentUser()
    {
        bool result;
        result = false;
  if(FieldIsNullOrDifferentTo("CodigoPais", CodigoPais))
    result = true;
  else if(FieldIsNullOrDifferentTo("CodigoMoneda", CodigoMoneda))
    result = true;
  else if(FieldIsNullOrDifferentTo("CodigoMonedaAnt", CodigoMonedaAnt))
    result = true;
  else if(FieldIsNullOrDifferentTo("FactorDeConversion", FactorDeConversion))
    result = true;
  else if(FieldIsNullOrDifferentTo("NumeroDecimales", NumeroDecimales))
    result = true;
  else if(FieldIsNullOrDifferentTo("VigenteDesde", VigenteDesde))
    result = true;
  else if(FieldIsNullOrDifferentTo("VigenteHasta", VigenteHasta))
    result = true;
  else if(FieldIsNullOrDifferentTo("MostrarEtiquetaMoneda", MostrarEtiquetaMoneda))
    result = true;
        return result;
    }

    public override void SetDataSetWithValues(eAccionSR valAction)
    {
      // The two key columns are written only on Insertar, so other actions leave the stored key
      // untouched. Every other column is written for any action.
      if(valAction == eAccionSR.Insertar && ColumnInTable("CodigoPais"))
        mDataRow["CodigoPais"] = CodigoPais;
      if(valAction == eAccionSR.Insertar && ColumnInTable("CodigoMoneda"))
        mDataRow["CodigoMoneda"] = CodigoMoneda;
      // Each write is guarded by ColumnInTable. A table without that column is skipped silently
      // instead of raising an error.
      if(ColumnInTable("CodigoMonedaAnt"))
        mDataRow["CodigoMonedaAnt"] = CodigoMonedaAnt;
      if(ColumnInTable("FactorDeConversion"))
        mDataRow["FactorDeConversion"] = FactorDeConversion;
      if(ColumnInTable("NumeroDecimales"))
        mDataRow["NumeroDecimales"] = NumeroDecimales;
      if(ColumnInTable("VigenteDesde"))
        mDataRow["VigenteDesde"] = VigenteDesde;
      if(ColumnInTable("VigenteHasta"))
        mDataRow["VigenteHasta"] = VigenteHasta;
      if(ColumnInTable("MostrarEtiquetaMoneda"))
        mDataRow["MostrarEtiquetaMoneda"] = LibConvert.BoolToSN(MostrarEtiquetaMoneda);
      if(ColumnInTable("NombreOperador"))
        mDataRow["NombreOperador"] = NombreOperador;
      if(ColumnInTable("FechaUltimaModificacion"))
        mDataRow["FechaUltimaModificacion"] = FechaUltimaModificacion;
    }

    public override void SetValuesWithDataSet()
    {
      // With no row loaded, the method returns and leaves all properties as they were.
      if(mDataRow == null)
          return;
      // A column holding a database null is skipped, so the property keeps its previous value
      // instead of being cleared.
      if(ColumnInTable("CodigoPais") && !LibConvert.IsNull(mDataRow["CodigoPais"]))
        CodigoPais = mDataRow["CodigoPais"].ToString();
      if(ColumnInTable("CodigoMoneda") && !LibConvert.IsNull(mDataRow["CodigoMoneda"]))
        CodigoMoneda = mDataRow["CodigoMoneda"].ToString();
      if(ColumnInTable("CodigoMonedaAnt") && !LibConvert.IsNull(mDataRow["CodigoMonedaAnt"]))
        CodigoMonedaAnt = mDataRow["CodigoMonedaAnt"].ToString();
      if(ColumnInTable("FactorDeConversion") && !LibConvert.IsNull(mDataRow["FactorDeConversion"]))
        FactorDeConversion = LibConvert.ToDec(mDataRow["FactorDeConversion"]);
      if(ColumnInTable("NumeroDecimales") && !LibConvert.IsNull(mDataRow["NumeroDecimales"]))
        NumeroDecimales = LibConvert.ToInt(mDataRow["NumeroDecimales"].ToString());
      if(ColumnInTable("VigenteDesde") && !LibConvert.IsNull(mDataRow["VigenteDesde"]))
        VigenteDesde = Convert.ToDateTime(mDataRow["VigenteDesde"].ToString());
      if(ColumnInTable("VigenteHasta") && !LibConvert.IsNull(mDataRow["VigenteHasta"]))
        VigenteHasta = Convert.ToDateTime(mDataRow["VigenteHasta"].ToString());
      if(ColumnInTable("MostrarEtiquetaMoneda") && !LibConvert.IsNull(mDataRow["MostrarEtiquetaMoneda"]))
        MostrarEtiquetaMoneda = LibConvert.SNToBool(mDataRow["MostrarEtiquetaMoneda"].ToString());
      if(ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"]))
        NombreOperador = mDataRow["NombreOperador"].ToString();
      if(ColumnInTable("FechaUltimaModificacion") && !LibConvert.IsNull(mDataRow["FechaUltimaModificacion"]))
        FechaUltimaModificacion = Convert.ToDateTime(mDataRow["FechaUltimaModificacion"].ToString());
      }

    /// <summary>
    /// Builds the DDL in the same column order as the properties. The three codes are VARCHAR(4),
    /// the factor is DECIMAL(25,4) and the flag is CHAR(1). NumeroDecimales, NombreOperador and
    /// FechaUltimaModificacion allow nulls. Each NOT NULL constraint is named nn plus the table
    /// name plus a shortened column stem. The last column is the framework's timestamp field from
    /// GetFN_TimeStamp.
    /// </summary>
    public override string SQLCreateTable()
    {
        StringBuilder valSQLTable = new StringBuilder();

        valSQLTable.Append(Sql.CreateTable(GetTableName()) + " ( ");
        valSQLTable.Append("CodigoPais" + Sql.VarCharTypeForDb(4) + " CONSTRAINT nn" + GetTableName() + "CodigoPais NOT NULL, ");
        valSQLTable.Append("CodigoMoneda" + Sql.VarCharTypeForDb(4) + " CONSTRAINT nn" + GetTableName() + "CodigoMone NOT NULL, ");
        valSQLTable.Append("CodigoMonedaAnt" + Sql.VarCharTypeForDb(4) + " CONSTRAINT nn" + GetTableName() + "CodigoMone NOT NULL, ");
        valSQLTable.Append("FactorDeConversion"+ Sql.DecimalTypeForDb(25,4) + " CONSTRAINT nn" + GetTableName() + "FactorDeCo NOT NULL, ");
        valSQLTable.Append("NumeroDecimales"+ Sql.NumericTypeForDb(10,0) + ", ");
        valSQLTable.Append("VigenteDesde"+ Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "VigenteDes NOT NULL, ");
        valSQLTable.Append("VigenteHasta"+ Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "VigenteHas NOT NULL, ");
        valSQLTable.Append("MostrarEtiquetaMoneda"+ Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "MostrarEti NOT NULL, ");
        valSQLTable.Append("NombreOperador" + Sql.VarCharTypeForDb(10) + ", ");
        valSQLTable.Append("FechaUltimaModificacion" + Sql.DateTypeForDb() + ", ");
        valSQLTable.Append(GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")" );

        return valSQLTable.ToString();
    }

    /// <summary>
    /// Filters on currency alone, across all countries.
    /// </summary>
    public bool SearchByCodigoMoneda(string valCodigoMoneda, bool valSetValues)
    {
        string whereClause = Sql.SqlValueWithAnd("","CodigoMoneda",valCodigoMoneda);
        return SearchBySqlWhereClause(whereClause,valSetValues);
    }
    
    /// <summary>
    /// Both key parts are given, so at most one row can match.
    /// </summary>
    public bool SearchByCodigoPaisYCodigoMoneda(string valCodigoPais, string valCodigoMoneda, bool valSetValues)
    {
        string whereClause = Sql.SqlValueWithAnd("","CodigoPais",valCodigoPais);
        whereClause = Sql.SqlValueWithAnd(whereClause,"CodigoMoneda",valCodigoMoneda);
        return SearchBySqlWhereClause(whereClause,valSetValues);
    }

    public void RealizaLosCalculos()
    {
      LibMsg.CodeMissingFor("RealizaLosCalculos");
    }
#endregion

#region Funciones privadas

    /// <summary>
    /// The first validator assigns valido. Each later one sits left of &amp;&amp; valido, so every
    /// check still runs after an earlier failure and can add its own message.
    /// IsValidFechaUltimaModificacion and NumeroDecimales are not checked here.
    /// </summary>
    public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
    {
      string errorMessage = "";
      bool valido = true;

      valido =                               IsValidCodigoPais        (valAction, CodigoPais                         ,ref errorMessage);
      valido = IsValidCodigoMoneda      (valAction, CodigoMoneda       ,CodigoPais ,ref errorMessage) && valido;
      valido = IsValidCodigoMonedaAnt   (valAction, CodigoMonedaAnt    ,ref errorMessage) && valido;
      valido = IsValidFactorDeConversion(valAction, FactorDeConversion ,ref errorMessage) && valido;
      valido = IsValidVigenteDesde      (valAction, VigenteDesde       ,VigenteHasta, ref errorMessage) && valido;
      valido = IsValidVigenteHasta      (valAction, VigenteHasta       ,VigenteDesde, ref errorMessage) && valido;

      outErrorMessage = errorMessage;

      return valido;
    }
    /// <summary>
    /// Cancelar and Almacenar pass without checks. For other actions the code is trimmed first, so
    /// an all-space value counts as missing.
    /// </summary>
    public bool IsValidCodigoPais(eAccionSR valAction, string valCodigoPais, ref string refErrorMessage)
    {
        bool valido = true;
        if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
            return true;
        valCodigoPais = LibString.Trim(valCodigoPais);
        if(valCodigoPais == "")
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("CodigoPais"));
            valido = false;
        }
      return valido;
    }
    /// <summary>
    /// Eliminar is skipped as well. For other actions the checks run in order: blank code, then a
    /// code absent from the Moneda table, then, only on Insertar, an existing row with the same
    /// country and currency. Only the first failing check adds a message.
    /// </summary>
    public bool IsValidCodigoMoneda(eAccionSR valAction, string valCodigoMoneda,string valCodigoPais , ref string refErrorMessage)
    {
        bool valido = true;;
        if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar || valAction == eAccionSR.Eliminar)
            return true;
        valCodigoMoneda = LibString.Trim(valCodigoMoneda);
        if(valCodigoMoneda == "")
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("CodigoMoneda"));
            valido = false;
        }
        else if(!MonedaEsValida(valCodigoMoneda))
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("CodigoMoneda"));
            valido = false;
      }
       else if(valAction == eAccionSR.Insertar && ExistePaisYMoneda(valCodigoPais, valCodigoMoneda))
       {
           refErrorMessage = "Ya esta creada una moneda local con este mismo valor de país y moneda. Recuerde que no esta permitido repetir moneda local.";
           valido = false;
       }
      return valido;
    }
    public bool IsValidCodigoMonedaAnt(eAccionSR valAction, string valCodigoMonedaAnt, ref string refErrorMessage)
    {
      bool result = true;
      if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
        return true;
        valCodigoMonedaAnt = LibString.Trim(valCodigoMonedaAnt);
      if (valCodigoMonedaAnt == "")
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("CodigoMonedaAnt"));
        result = false;
      }
      return result;
    }
    public bool IsValidFactorDeConversion(eAccionSR valAction, decimal valFactorDeConversion, ref string refErrorMessage)
    {
      bool result = true;
      if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
        return true;
        // Only exactly zero is rejected. A negative factor passes this check.
        if (valFactorDeConversion == 0)
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("FactorDeConversion"));
        result = false;
      }
      return result;
    }
    /// <summary>
    /// Two independent checks, and both may fire. The first compares against LibDate.EmptyDate().
    /// The second fails when the start is after the end, for example a start one day after the end;
    /// equal dates pass.
    /// </summary>
    public  bool IsValidVigenteDesde(eAccionSR valAction, DateTime valVigenteDesde,DateTime valVigenteHasta  ,ref string refErrorMessage)
    {
      bool result = true;
      if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
        return true;
      if (valVigenteDesde == LibDate.EmptyDate())
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
            result = false;
        }
        if (valVigenteDesde > valVigenteHasta)
        {
            // Assigned directly, replacing earlier accumulated messages.
            refErrorMessage = "La fecha vigente desde debe ser menor ó igual a la fecha vigente hasta.";
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Mirrors IsValidVigenteDesde. ValidateAll calls both, so an inverted range produces a failure
    /// from each.
    /// </summary>
    public  bool IsValidVigenteHasta(eAccionSR valAction, DateTime valVigenteHasta,DateTime valVigenteDesde ,ref string refErrorMessage)
    {
      bool result = true;
      if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
        return true;
      if (valVigenteDesde == LibDate.EmptyDate())
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, this.MsgRequiredField("VigenteHasta"));
        result = false;
      }
        if (valVigenteHasta < valVigenteDesde)
        {
            refErrorMessage = "La fecha vigente hasta debe ser mayor ó igual a la fecha vigente desde.";
        result = false;
      }
      return result;
    }
    /// <summary>
    /// Fails when LibDefGen.DateIsGreaterThanDateLimitForEnterData reports the date beyond the
    /// entry limit. ValidateAll does not call it.
    /// </summary>
    public  bool IsValidFechaUltimaModificacion(eAccionSR valAction, DateTime valFechaUltimaModificacion, ref string refErrorMessage)
    {
      bool result = true;
      if(valAction == eAccionSR.Cancelar || valAction == eAccionSR.Almacenar)
        return true;
      if(LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaUltimaModificacion, false, valAction))
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Clearing first gives every column missing from valRow its ClrRecord default before the row's
    /// values are applied and inserted.
    /// </summary>
    public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
    {
      this.ClrRecord();
      this.SetValuesWithDataRow(valRow);
        return this.InsertRecord(out outErrorMsg);
    }

    /// <summary>
    /// The flag tells the install form whether it runs as part of table creation. The actual
    /// reading and inserting is done by LibFrmInstallTable with clsMonedaLocalImpExp as the row
    /// handler.
    /// </summary>
    private void LeeArchivoYGrabaRegistrosEnLaTabla(bool valInvokedFromCreateTable)
    {
        string fileAndPath = LibWorkPaths.PathOfCommonTablesForCountry("") + "MonedaLocal.txt";
        LibFrmInstallTable frmInstall;
      frmInstall = new LibFrmInstallTable(valInvokedFromCreateTable, fileAndPath, this.MessageName(), GetTableName(), new clsMonedaLocalImpExp());
        frmInstall.StartInstallProcess();
  }

    //!< Las informaciones que traiga el archivo se almacenan en la tabla
    public override void InsertDefaultRecords()
    {
        LeeArchivoYGrabaRegistrosEnLaTabla(true);
    }                 

  //!< Nos permite volver a ejecutar el archivo sin tener que eliminar la Tabla ni sus registros
    public void ReinstalarDatos()
    {
      LeeArchivoYGrabaRegistrosEnLaTabla(false);
    }

    /// <summary>
    /// An empty code returns "" without a query. Otherwise the name comes from a separate
    /// clsPaisNav instance, so this record is unchanged. A code not found also yields "".
    /// </summary>
    public string NombrePais(string valCodigoPais)
    {
      string result="";
        clsPaisNav nav = new clsPaisNav();
      if(valCodigoPais != ""  && nav.SearchByCodigo(valCodigoPais, true))
        result = nav.Nombre;
    return result;
    }

    /// <summary>
    /// Same pattern as NombrePais, using a separate clsMonedaNav instance.
    /// </summary>
    public string NombreMoneda(string valCodigoMoneda)
    {
      string result="";
        clsMonedaNav nav = new clsMonedaNav();
      if(valCodigoMoneda != ""  && nav.SearchByCodigo(valCodigoMoneda, true))
        result = nav.Nombre;
    return result;
    }

    /// <summary>
    /// Verifica si el codigo de moneda existe y es valido para la moneda local
    /// </summary>
    /// <param name="valCodigoMoneda"> Código de moneda a verificar</param>
    /// <returns>true si la moneda existe; false en caso contrario</returns>
    private bool MonedaEsValida(string valCodigoMoneda)
    {
        bool result = false;
        clsMonedaNav monedaNav = new clsMonedaNav();
        if (monedaNav.SearchByCodigo(valCodigoMoneda, false))
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Verifica que no existan campos duplicados en el país
    /// </summary>
    /// <param name="valCodigoPais"> Código de país a verificar</param>
    /// <param name="valCodigoMoneda"> Código de Moneda a verificar</param> 
    /// <returns>true si existe país y moneda; false en caso contrario</returns>
    private bool ExistePaisYMoneda(string valCodigoPais, string valCodigoMoneda)
    {
        bool result = false;
        string sql = "";
        string whereClause = "";

        ///Construye la consulta que envía a la base de datos para evaluar si existe o no
        whereClause = Sql.SqlValueWithAnd("", "CodigoPais", valCodigoPais);
        whereClause = Sql.SqlValueWithAnd(whereClause, "CodigoMoneda", valCodigoMoneda); ;
        // SELECT * on this table with both codes in the WHERE clause. Any row found makes the pair
        // count as existing.
        sql = "SELECT * FROM " + GetTableName() + Sql.WhereSql(whereClause);
        if (this.SearchBySql(sql, false))
        {
            result = true ;
        }

        return result;
    }

    /// <summary>
    /// Nothing changes unless the user answers yes. On yes, every row of the table is deleted
    /// before InsertDefaultRecords reloads from the file, so all rows edited by hand are lost.
    /// </summary>
    public void InstalaLasMonedasLocales()
    {
        if (LibMsg.YesNoMsg("Este proceso BORRARA las Monedas Locales que usted tiene registradas y las substituirá con las que vienen en el programa de instalación de " + LibDefGen.CyretraName() + ".\n¿Está seguro de que desea continuar?.", "Instalar Monedas Locales"))
        {
            Db.Execute("DELETE FROM " + this.GetTableName());
            this.InsertDefaultRecords();
            LibMsg.Success("Instalación realizada con éxito");
        }
    }

    #region SQLs
    /// <summary>
    /// Joins the Moneda table twice: once as MonedaActual for CodigoMoneda and once as
    /// MonedaAnterior for CodigoMonedaAnt. Each row thus carries the names and symbols of both
    /// currencies. The filter is this record's CodigoPais, and rows are ordered by country and then
    /// VigenteDesde, so the earliest period comes first.
    /// </summary>
    private string SQLSearchTotalEnOrdenAsc()
    {
        string whereSql = "";
        StringBuilder strSQL = new StringBuilder();

        whereSql = Sql.SqlValueWithAnd("", "MonedaLocal.CodigoPais", this.CodigoPais);

        strSQL.AppendLine("SELECT MonedaLocal.CodigoPais, MonedaLocal.CodigoMoneda, MonedaLocal.CodigoMonedaAnt, ");
        strSQL.AppendLine("MonedaLocal.FactorDeConversion, MonedaLocal.NumeroDecimales, MonedaLocal.VigenteDesde, MonedaLocal.VigenteHasta, ");
        strSQL.AppendLine("MonedaLocal.MostrarEtiquetaMoneda, MonedaActual.Nombre AS NombreMoneda, MonedaActual.Simbolo AS SimboloMoneda, ");
        strSQL.AppendLine("MonedaAnterior.Nombre AS NombreMonedaAnt, MonedaAnterior.Simbolo AS SimboloMonedaAnt ");
        // Both joins are INNER, so a row whose previous currency code is not in Moneda is left out
        // of the result.
        strSQL.AppendLine("FROM " + new clsMonedaNav().GetTableName() + " AS MonedaActual INNER JOIN (" + GetTableName() + " AS MonedaLocal INNER JOIN " + new clsMonedaNav().GetTableName() + " AS MonedaAnterior ");
        strSQL.AppendLine("ON MonedaAnterior.Codigo = MonedaLocal.CodigoMonedaAnt) ON MonedaActual.Codigo = MonedaLocal.CodigoMoneda");
        strSQL.Append(Sql.WhereSql(whereSql));
        strSQL.Append(" ORDER BY CodigoPais," + "VigenteDesde");

        return strSQL.ToString();
    }
    #endregion
    #region Navegar
    /// <summary>
    /// Needs CodigoPais set beforehand, because the query filters on it. The search goes through
    /// SearchBySqlOnlyForView.
    /// </summary>
    public bool SearchAll(bool valDoSetNavValues)
    {
        return this.SearchBySqlOnlyForView(this.SQLSearchTotalEnOrdenAsc(), valDoSetNavValues);
    }
    #endregion
    #endregion
}
