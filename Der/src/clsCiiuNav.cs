/*
 * Maintains the records of a table named by the table prefix plus "Ciiu", where each record holds
 * a code, a description and a title flag. The class is a LibBaseNavigator, and its overrides clear
 * the current record, load it from the data row (SetValuesWithDataSet), write it back
 * (SetDataSetWithValues), validate it, build the CREATE TABLE statement and set up the search
 * controls and grid columns. Deletion is gated twice. CanBeChoosen refuses a code that a Compania
 * row still references, and then both it and ExecuteProcessBeforeDelete defer to the optional
 * ILibTableNav given to the constructor. Default rows are loaded from a "Ciiu.txt" file through an
 * install form that uses clsCiiuImpExp.
 */
using System;
using System.Data;
using LibDb;
using Der;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.DataTransfering;
using LibCyretra.Navigator;

public class clsCiiuNav: LibBaseNavigator
{
   #region Variables
   /// <summary>
   /// Backing fields for the properties below; the two text setters pass values through
   /// LibString.Mid with the same widths as the varchar columns in SQLCreateTable (6 and 255).
   /// </summary>
   private string mCodigo;
   private string mDescripcion;
   private bool mEsTitulo;
   /// <summary>
   /// Optional extra delete checks; when it is null, both CanBeChoosen and
   /// ExecuteProcessBeforeDelete allow the delete.
   /// </summary>
   private ILibTableNav insProcesos;
   #endregion //Variables

   #region Constructores
   public clsCiiuNav()
   {
      insProcesos = null;
   }

   /// <summary>
   /// GL_DoActionOnSelectedRecord uses this constructor to hand the same collaborator to the
   /// navigator it builds for the input form.
   /// </summary>
   public clsCiiuNav(ILibTableNav refProcesos)
   {
      insProcesos = refProcesos;
   }
   #endregion

   public override string MessageName()
   {
      return "C.I.I.U.";
   }

   public override string ClassName()
   {
      return "clsCiiuNav";
   }

   public override string GetTableName()
   {
      return GetTablePrefix() + "Ciiu";
   }

   /// <summary>
   /// Starts a blank record stamped with the current user and today's date;
   /// InsertFromExternalDataRow calls this first so values from the previous record do not carry
   /// into the imported one.
   /// </summary>
   public override void ClrRecord()
   {
      Codigo = "";
      Descripcion = "";
      EsTitulo = false;
      NombreOperador = LibCurrentUser.UserName;
      FechaUltimaModificacion = LibDate.Today();
   }

   // Properties
   public string Codigo 
   {
      get{return mCodigo;} 
      set{mCodigo=LibString.Mid(value, 0,6);}
   }

   public string Descripcion 
   {
      get{return mDescripcion;} 
      set{mDescripcion=LibString.Mid(value, 0,255);}
   }

   public bool EsTitulo 
   {
      get{return mEsTitulo;} 
      set{mEsTitulo=value;}
   }
   //fin de propiedades

    public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
    {
       bool rChoosen = false;
       if (valAction == eAccionSR.Borrar)
       {
          if (Db.ExistsValue(GetTablePrefix() + "Compania", "CodigoCIIU", Sql.ToSqlValue(Codigo)))
          {
             SendMsgForeignKeyCanNotBeChoosen(valAction, clsLibComun.PromptCompania(),
                                              eGender.Masculine, valShowMessage);
          }
          else if (Db.ExistsValueWithValidation(GetTablePrefix() + "Compania", "CodigoCIIU2",
                                                Sql.ToSqlValue(Codigo), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
          {
             SendMsgForeignKeyCanNotBeChoosen(valAction, clsLibComun.PromptCompania(),
                                              eGender.Masculine, valShowMessage);
          }
          else if (insProcesos == null)
             rChoosen = true;
          else
             rChoosen = insProcesos.CanBeChoosen(mDataRow, valAction, valShowMessage);
       }
       else
          rChoosen = true;
       return rChoosen;
    }

    /// <summary>
    /// Only the empty string is rejected here; a code made of spaces passes, although IsValidCodigo
    /// trims it and then reports it as missing.
    /// </summary>
    public override bool CanBeInserted()
    {
        bool resutl = false;
        if (Codigo != "") resutl = true;
        return resutl;
    }

   /// <summary>
   /// Labels sit at x=10 and inputs at x=120, with rows 25 pixels apart (y = 10, 35, 60). The
   /// description search box takes 50 characters.
   /// </summary>
   public override void GL_CreateControls(LibFrmSearch refForm)
   {
      LibSearch.AddControlLabel(refForm,   "Código C.I.I.U.",        true,   10, 10 );
      LibSearch.AddControlString(refForm,  "Codigo",                 6,      120,10 ,40 );
      LibSearch.AddControlLabel(refForm,   "Descripción",            true,   10, 35 );
      LibSearch.AddControlString(refForm,  "Descripcion",            50,     120,35 ,200);
      LibSearch.AddControlLabel(refForm,   "Es Título",              true,   10, 60 );
      LibSearch.AddControlBoolean(refForm, "EsTitulo",               true,   120,60 ,80, 20);
   }

   public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm,
                                                    eAccionSR valAction,
                                                    string valSqlSearchForInput,
                                                    int valCurrentRowPosition)
   {      
      // A fresh navigator is positioned by re-running the search SQL at the selected grid row; the
      // input form is created only if that lookup succeeds, and shown only if its init returns
      // true.
      clsCiiuNav insCiiu = new clsCiiuNav(insProcesos);
      if (insCiiu.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
      {
         frmCiiuInput frmInput = new frmCiiuInput();
         frmInput.MdiParent = LibDefGen.MainForm;
         if (frmInput.InitLookAndFeelAndSetValues(valAction, insCiiu, refForm))
            frmInput.Show();
      }
   }

   public override ILibImpExp ImpExp()
   {
      return new clsCiiuImpExp();
   }

   public override string GL_FieldsForList()
   {
      string rFields;
      // Columns are qualified with the table name, and they are the same three columns that
      // GL_GridFieldsFormat formats.
      rFields = GetTableName() + ".Codigo, " + GetTableName() + ".Descripcion, " + GetTableName() + ".EsTitulo";
      return rFields;
   }

   public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
   {
      refFieldFormat.Add("Codigo",    "Código C.I.I.U.",       6);
      refFieldFormat.Add("Descripcion", "Descripción",         30, 50);
      refFieldFormat.Add("EsTitulo",  "Es Título",             10);
   }

   public override string PrimaryKeyFields()
   {
      return "Codigo";
   }

   /// <summary>
   /// Fields are compared in order and the check stops at the first difference; NombreOperador and
   /// FechaUltimaModificacion are not compared.
   /// </summary>
   public override bool RecordWasModifiedByCurrentUser()
   {
      bool rModified = false;

      if (FieldIsNullOrDifferentTo("Codigo", Codigo))
         rModified = true;
      else if (FieldIsNullOrDifferentTo("Descripcion", Descripcion))
         rModified = true;
      else if (FieldIsNullOrDifferentTo("EsTitulo", EsTitulo))
         rModified = true;
      return rModified;
   }

   /// <summary>
   /// Codigo, the primary key, is written only on insert, so an update keeps the stored key. Each
   /// column is written only if it exists in the table. EsTitulo goes through LibConvert.BoolToSN
   /// to fit the CHAR(1) column.
   /// </summary>
   public override void SetDataSetWithValues(eAccionSR  valAction)
   {
      if (valAction == eAccionSR.Insertar && ColumnInTable("Codigo"))
         mDataRow["Codigo"] = Codigo;
      if (ColumnInTable("Descripcion"))
         mDataRow["Descripcion"] = Descripcion;
      if (ColumnInTable("EsTitulo"))
         mDataRow["EsTitulo"] = LibConvert.BoolToSN(EsTitulo);
      if (ColumnInTable("NombreOperador"))
         mDataRow["NombreOperador"] = NombreOperador;
      if (ColumnInTable("FechaUltimaModificacion"))
         mDataRow["FechaUltimaModificacion"] = FechaUltimaModificacion;
   }

   /// <summary>
   /// A null column leaves its property unchanged, so values from the previous record survive
   /// unless ClrRecord ran first.
   /// </summary>
   public override void SetValuesWithDataSet()
   {
      if (mDataRow == null)
         return;
      if (ColumnInTable("Codigo") && !LibConvert.IsNull(mDataRow["Codigo"]))
         Codigo = mDataRow["Codigo"].ToString();
      if (ColumnInTable("Descripcion") && !LibConvert.IsNull(mDataRow["Descripcion"]))
         Descripcion = mDataRow["Descripcion"].ToString();
      if (ColumnInTable("EsTitulo") && !LibConvert.IsNull(mDataRow["EsTitulo"]))
         EsTitulo = LibConvert.SNToBool(mDataRow["EsTitulo"].ToString());
      if (ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"]))
         NombreOperador = mDataRow["NombreOperador"].ToString();
      // The date is parsed back from its string form with Convert.ToDateTime, which uses the
      // current culture.
      if (ColumnInTable("FechaUltimaModificacion") && !LibConvert.IsNull(mDataRow["FechaUltimaModificacion"]))
         FechaUltimaModificacion = Convert.ToDateTime(mDataRow["FechaUltimaModificacion"].ToString());
   }

   public override string SQLCreateTable()
   {
      string sSql = "";
      sSql = Sql.CreateTable(GetTableName()) + " ( ";
      // Codigo and EsTitulo get named NOT NULL constraints ("nn" + table name + column); the last
      // column is the timestamp column whose name comes from GetFN_TimeStamp.
      sSql = sSql + "Codigo" + Sql.VarCharTypeForDb(6) + " CONSTRAINT nn" + GetTableName() + "Codigo NOT NULL, ";
      sSql = sSql + "Descripcion" + Sql.VarCharTypeForDb(255) + ", ";
      sSql = sSql + "EsTitulo" + Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "EsTitulo NOT NULL, ";      
      sSql = sSql + "NombreOperador" + Sql.VarCharTypeForDb(10) + ", ";
      sSql = sSql + "FechaUltimaModificacion" + Sql.DateTypeForDb() + ", ";
      sSql = sSql + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
        return sSql;
    }

   public bool SearchByCodigo(string valCodigo, bool valSetValues)
   {
      // Builds a WHERE fragment on Codigo with an empty leading clause; valSetValues is passed on
      // unchanged.
      string sWhere = Sql.SqlValueWithAnd("", "Codigo", valCodigo, true);
      return SearchBySqlWhereClause(sWhere, valSetValues);
   }

   public override bool ValidateAll(eAccionSR valAction, out String outErrorMessage)
   {
      String sErrorMessage = "";
      bool rResult = true;

      // Only the code is validated; the description and the title flag have no checks.
      rResult = (IsValidCodigo(valAction, Codigo, ref sErrorMessage));
      outErrorMessage = sErrorMessage;
      return rResult;
   }

   /// <summary>
   /// Delete actions skip validation. Otherwise a code that is blank after trimming gives a
   /// required-field error. On insert, or when the code differs from the stored original, an
   /// existing row with that code gives a duplicate error. Messages are joined onto refErrorMessage
   /// with BuildValidationMessage.
   /// </summary>
   public bool IsValidCodigo(eAccionSR valAction, string valCodigo, ref string refErrorMessage)
   {
      bool rResult = true;

      if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Borrar)
         return true;

      valCodigo = LibString.Trim(valCodigo);

      if (valCodigo == "")
      {
         refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField("Codigo"));
         rResult = false;
      }
      else if (valAction == eAccionSR.Insertar || !OriginalValueIsEqualTo("Codigo", valCodigo))
      {
         if (SearchByFieldString("Codigo", valCodigo, false))
         {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist("Codigo"));
            rResult = false;
         }
      }

      return rResult;
   }
   
   public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
   {
      ClrRecord();
      SetValuesWithDataRow(valRow);
      // The out parameter must be assigned before the call; InsertRecord then sets it again.
      outErrorMsg = null;
      return InsertRecord(out outErrorMsg);
   }

   /// <summary>
   /// Reads Ciiu.txt from the common-tables path (empty country argument). The flag tells the
   /// install form whether it runs as part of table creation (InsertDefaultRecords) or as a copy
   /// (CopiarTablaCyretra).
   /// </summary>
   private void LeeFileDeCiiuYGrabaRecordsEnLaTabla(bool valInvokedFromCreateTable)
   {
      string sFileName = LibWorkPaths.PathOfCommonTablesForCountry("") +  "Ciiu.txt";
      LibFrmInstallTable frm = new LibFrmInstallTable(valInvokedFromCreateTable, sFileName, "Ciiu", GetTableName(),
                                                      new clsCiiuImpExp());
      frm.StartInstallProcess();
   }

   public override void InsertDefaultRecords()
   {
      LeeFileDeCiiuYGrabaRecordsEnLaTabla(true);
   }

   public override bool ShowListSelect(string valFieldName, string valFieldValue) 
   {
     // Limits the selection list to rows whose EsTitulo is false, so title rows cannot be picked.
     return base.ShowListSelect(valFieldName, valFieldValue, Sql.SqlValueWithAnd("", "EsTitulo", LibConvert.BoolToSN(false)));
   }

   public void CopiarTablaCyretra()
   {
      LeeFileDeCiiuYGrabaRecordsEnLaTabla(false);
   }

   /// <summary>
   /// With no collaborator the delete goes ahead; otherwise the collaborator can stop it by
   /// returning false.
   /// </summary>
   public override bool ExecuteProcessBeforeDelete()
   {
      if (insProcesos == null)
         return true;
      else
         return insProcesos.DoProcessBeforeDelete(mDataRow);
   }
}
