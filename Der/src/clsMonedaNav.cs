using System;
using System.Data;
using LibCyretra.Navigator;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibDb;
using Der;

public class clsMonedaNav : LibBaseNavigator
{
    #region Variables

    private string mCodigo;
    private string mNombre;
    private string mSimbolo;
    private bool mActiva;

    #endregion

    #region Constructores

    public clsMonedaNav()
    {
    }
    #endregion //Constructores

    #region Metodos Generales

    public override string MessageName()
    {
        return "Moneda";

    }//fin MessageName()

    public override string ClassName()
    {
        return "clsMonedaNav";
    }//fin ClassName()

    public override string GetTableName()
    {
        // The table name carries the prefix, so every query built from GetTableName uses the
        // prefixed table.
        return GetTablePrefix() + "Moneda";
    }//fin GetTableName()
    #endregion Metodos Generales

    #region Metodos Generales Con Campos

    public override void ClrRecord()
    {

        Codigo = "";
        Nombre = "";
        Simbolo = "";
        Activa = false;
        // A cleared record is stamped with the current user and today's date, which are then saved
        // with it.
        NombreOperador = LibCurrentUser.UserName;
        FechaUltimaModificacion = LibDate.Today();

    }//fin ClrRecord()

    #endregion Metodos Generales Con Campos

    #region Propiedades

    public string Codigo
    {
        get
        {
            return mCodigo;
        }
        set
        {
            // The code is cut to 4 characters to fit the VarChar(4) column in SQLCreateTable.
            // Longer input is truncated silently; for example, "ABCDE" becomes "ABCD".
            mCodigo = LibString.Mid(value, 0, 4);
        }
    }//fin Codigo

    public string Nombre
    {
        get
        {
            return mNombre;
        }
        set
        {
            // The name is cut to 80 characters, matching the column width.
            mNombre = LibString.Mid(value, 0, 80);
        }
    }//fin Nombre

    public string Simbolo
    {
        get
        {
            return mSimbolo;
        }
        set
        {
            // The symbol is cut to 20 characters, matching the column width.
            mSimbolo = LibString.Mid(value, 0, 20);
        }
    }//fin Simbolo

    public bool Activa
    {
        get
        {
            return mActiva;
        }
        set
        {
            mActiva = value;
        }
    }//fin Activa

    #endregion //Propiedades

    #region Metodos Virtuales Publicos

    #region Metodos Virtuales para Windows

    /// <summary>
    /// Blocks editing or deleting a currency that other records still point to; every other action
    /// is always allowed. The checks run in order, and only the first match is reported.
    /// </summary>
    public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
    {
        bool Result = false;

        if (valAction == eAccionSR.Modificar || valAction == eAccionSR.Eliminar)
        {
            // A currency is in use if it is either the current or the previous currency of a
            // local-currency record, so both columns are checked.
            if (Db.ExistsValue(GetTablePrefix() + "MonedaLocal", "CodigoMoneda", Sql.ToSqlValue(Codigo)))
            {
                SendMsgForeignKeyCanNotBeChoosen(valAction, "Moneda Local", eGender.Female, valShowMessage);
            }
            else if (Db.ExistsValue(GetTablePrefix() + "MonedaLocal", "CodigoMonedaAnt", Sql.ToSqlValue(Codigo)))
            {
                SendMsgForeignKeyCanNotBeChoosen(valAction, "Moneda Local", eGender.Female, valShowMessage);
            }
            else if (Db.ExistsValueWithValidation("IGDer_Epj28", "CodigoMoneda", Sql.ToSqlValue(Codigo), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
            {
                SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración Estimada de Rentas y Pago para Personas Jurídicas (EPJ-28)", eGender.Female, valShowMessage);
            }
            else if (Db.ExistsValueWithValidation("IGDer_EPN29", "CodigoMoneda", Sql.ToSqlValue(Codigo), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
            {
                SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración Estimada de Rentas y Pago para Personas Naturales (EPN-29)", eGender.Female, valShowMessage);
            }
            else
            {
                Result = true;
            }
        }
        else
        {
            Result = true;
        }

        return Result;

    }//fin CanBeChoosen()

    /// <summary>
    /// No check is needed here, because Codigo is the primary key and NOT NULL. IsValidCodigo also
    /// reports duplicates before saving.
    /// </summary>
    public override bool CanBeInserted()
    {

        //No es necesario: Codigo Caracter PK & Not Null

        return true;
    }//fin CanBeInserted()

    public override void GL_CreateControls(LibFrmSearch refForm)
    {

        // The label and string-control arguments are laid out in rows at Y = 10, 35 and 60.
        LibSearch.AddControlLabel(refForm, "Código", true, 5, 10);
        LibSearch.AddControlString(refForm, "Codigo", 30, 80, 10, 40);

        LibSearch.AddControlLabel(refForm, "Nombre", true, 5, 35);
        LibSearch.AddControlString(refForm, "Nombre", 80, 80, 35, 220);

        LibSearch.AddControlLabel(refForm, "Símbolo", true, 5, 60);
        LibSearch.AddControlString(refForm, "Simbolo", 30, 80, 60, 40);

        LibCollRelatedStrings lsortOrderItems = new LibCollRelatedStrings();
        lsortOrderItems.Add("Código", GetTableName() + ".Codigo");
        lsortOrderItems.Add("Nombre", GetTableName() + ".Nombre");
        lsortOrderItems.Add("Símbolo", GetTableName() + ".Simbolo");
        LibSearch.AddSortOrderComboBox(refForm, lsortOrderItems);

    }//fin GL_CreateControls()

    public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
    {
        //Abro la Ventana de Input

        frmMonedaInput frmInput;

        // A separate instance loads the selected row, so the search form's own navigator keeps its
        // state.
        clsMonedaNav refClsMonedaNav = new clsMonedaNav();

        // The input form opens only if the row at this position could be loaded.
        if (refClsMonedaNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
        {
            frmInput = new frmMonedaInput();
            frmInput.MdiParent = LibDefGen.MainForm;

            if (frmInput.InitLookAndFeelAndSetValues(valAction, refClsMonedaNav, refForm))
            {
                frmInput.Show();
            }

        }

    }//fin GL_DoActionOnSelectedRecord()

    //Se redefine en los hijos para agregar a la cadena, otros campos DbSql adicionales que sean del Tipo. en la relación con otras tablas.
    public override string GL_FieldsForList()
    {
        // These columns must match the names used in GL_GridFieldsFormat and the sort order items.
        string fields = GetTableName() + ".Codigo, " + GetTableName() + ".Nombre, " + GetTableName() + ".Simbolo";

        return fields;

    }//fin GL_FieldsForList()

    public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
    {
        refFieldFormat.Add("Codigo", "Código", 6);
        refFieldFormat.Add("Nombre", "Nombre", 40);
        refFieldFormat.Add("Simbolo", "Símbolo", 6);
    }//fin GL_GridFieldsFormat()

    public override string PrimaryKeyFields()
    {

        return "Codigo";

    }//fin PrimaryKeyFields()

    /// <summary>
    /// Only the four editable fields are compared; the operator name and modification date are not
    /// treated as user changes.
    /// </summary>
    public override bool RecordWasModifiedByCurrentUser()
    {

        bool result = false;

        if (FieldIsNullOrDifferentTo("Codigo", Codigo))
        {
            result = true;
        }
        else if (FieldIsNullOrDifferentTo("Nombre", Nombre))
        {
            result = true;
        }
        else if (FieldIsNullOrDifferentTo("Simbolo", Simbolo))
        {
            result = true;
        }
        else if (FieldIsNullOrDifferentTo("Activa", Activa))
        {
            result = true;
        }
        return result;
    }//fin RecordWasModifiedByCurrentUser

    //fin Metodos Virtuales para Windows

    //Se redefine en los hijos para agregar la asignación de campos en DataRow, para los demás campos.
    public override void SetDataSetWithValues(eAccionSR valAction)
    {
        if (ColumnInTable("Codigo")) { mDataRow["Codigo"] = Codigo; }
        if (ColumnInTable("Nombre")) { mDataRow["Nombre"] = Nombre; }
        if (ColumnInTable("Simbolo")) { mDataRow["Simbolo"] = Simbolo; }
        // The bool is written as an S/N character to fit the Char(1) column.
        if (ColumnInTable("Activa")) { mDataRow["Activa"] = LibConvert.BoolToSN(Activa); }
        if (ColumnInTable("NombreOperador")) { mDataRow["NombreOperador"] = NombreOperador; }
        if (ColumnInTable("FechaUltimaModificacion")) { mDataRow["FechaUltimaModificacion"] = FechaUltimaModificacion; }
    }//fin SetDataSetWithValues

    //Actualiza una clase a partir del campos de una fila de la tabla de la base de datos
    //Los clases hijos deben redefinir este método virtual para agregas los campos de esos hijos
    public override void SetValuesWithDataSet()
    {
        // A column that is absent or null keeps the field's current value, so callers should clear
        // the record first when a fresh state is needed.
        if (mDataRow == null) return;
        if (ColumnInTable("Codigo") && !LibConvert.IsNull(mDataRow["Codigo"])) { Codigo = mDataRow["Codigo"].ToString(); }
        if (ColumnInTable("Nombre") && !LibConvert.IsNull(mDataRow["Nombre"])) { Nombre = mDataRow["Nombre"].ToString(); }
        if (ColumnInTable("Simbolo") && !LibConvert.IsNull(mDataRow["Simbolo"])) { Simbolo = mDataRow["Simbolo"].ToString(); }
        // Activa is stored as a single S/N character; it is written back with BoolToSN.
        if (ColumnInTable("Activa") && !LibConvert.IsNull(mDataRow["Activa"])) { Activa = LibConvert.SNToBool(mDataRow["Activa"].ToString()); }
        if (ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"])) { NombreOperador = mDataRow["NombreOperador"].ToString(); }
        if (ColumnInTable("FechaUltimaModificacion") && !LibConvert.IsNull(mDataRow["FechaUltimaModificacion"])) { FechaUltimaModificacion = Convert.ToDateTime(mDataRow["FechaUltimaModificacion"].ToString()); }
    }//fin SetValuesWithDataSet

    //Se redefine en los hijos para crear la tabla con los campos Primarios, Foraneos
    //, Unique Keys, e Indices. Adicionalmente se agregan los campos propios de la tabla
    public override string SQLCreateTable()
    {
        System.Text.StringBuilder sqlTab = new System.Text.StringBuilder();

        sqlTab.Append(Sql.CreateTable(GetTableName()) + " ( ");
        sqlTab.Append("Codigo" + Sql.VarCharTypeForDb(4) + " CONSTRAINT nn" + GetTableName() + "Codigo NOT NULL, ");
        sqlTab.Append("Nombre" + Sql.VarCharTypeForDb(80) + " CONSTRAINT nn" + GetTableName() + "Nombre NOT NULL, ");
        // Simbolo is the only editable field that allows nulls. NombreSimboloMoneda treats an
        // empty symbol by showing the name alone.
        sqlTab.Append("Simbolo" + Sql.VarCharTypeForDb(20) + ", ");
        sqlTab.Append("Activa" + Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "Activa NOT NULL, ");
        sqlTab.Append("NombreOperador" + Sql.VarCharTypeForDb(10) + ", ");
        sqlTab.Append("FechaUltimaModificacion" + Sql.DateTypeForDb() + ", ");
        sqlTab.Append(GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")");
        return sqlTab.ToString();
    }//fin SQLCreateTable

    /*Adiciona las restricciones Unique - citerio UNICIDAD*/
    public override void AddUniqueKeys()
    {

    }//fin AddUniqueKeys

    public bool SearchByCodigo(String valCodigo, bool valSetValues)
    {
        string sqlWhere;
        sqlWhere = Sql.SqlValueWithAnd("", "Codigo", valCodigo);
        return SearchBySqlWhereClause(sqlWhere, valSetValues);
    }//fin SearchByCodigo

    public void RealizaLosCalculos()
    {
        LibMsg.CodeMissingFor("RealizaLosCalculos");
    }//fin RealizaLosCalculos

    // Revisa cada uno de los campos, retorna en el parámetro refErrorMessage, una cadena formateada con las menjanes de error para cada uno de los campos erroneos.   
    public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
    {
        string errorMessage = "";
        bool result = true;

        // Nombre is validated after Codigo and joined with "&& result" on the right, so it always
        // runs and both messages build up together. Writing "result && IsValid..." would skip the
        // Nombre check once Codigo fails.
        result = IsValidCodigo(valAction, Codigo, ref errorMessage);
        result = IsValidNombre(valAction, Nombre, ref errorMessage) && result;
        outErrorMessage = errorMessage;
        return result;
    }//fin ValidateAll()

    //Revisa el campo Codigo, retorna en el parámetro refErrorMessage, la cadena formateada apropiadamente, con el error encontrado.
    public bool IsValidCodigo(eAccionSR valAction, string valCodigo, ref string refErrorMessage)
    {
        bool result = true;

        // Viewing and deleting skip validation because no field values are saved.
        if (valAction == eAccionSR.Consultar || valAction == eAccionSR.Eliminar)
        {
            return true;
        }

        valCodigo = LibString.Trim(valCodigo);
        if (valCodigo == "")
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField("Codigo"));
            result = false;
        }
        else if ((valAction == eAccionSR.Insertar) || !(OriginalValueIsEqualTo("Codigo", valCodigo)))
        {
            // This passes false so the lookup does not overwrite the fields being edited.
            if (SearchByCodigo(valCodigo, false))
            {
                //Feature: 66596. Se modifica el mensaje pq debe decir que el código está duplicado.
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist("Codigo"));
                result = false;
            }
        }
        return result;
    }//fin IsValidCodigo

    //Revisa el campo Nombre, retorna en el parámetro refErrorMessage, la cadena formateada apropiadamente, con el error encontrado.
    public bool IsValidNombre(eAccionSR valAction, string valNombre, ref string refErrorMessage)
    {
        bool result = true;

        // Viewing and deleting skip validation because no field values are saved.
        if (valAction == eAccionSR.Consultar || valAction == eAccionSR.Eliminar)
        {
            return true;
        }

        valNombre = LibString.Trim(valNombre);
        if (valNombre == "")
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField("Nombre"));
            result = false;
        }
        return result;
    }//fin IsValidNombre

    //Revisa el campo FechaUltimaModificacion, retorna en el parámetro refErrorMessage, la cadena formateada apropiadamente, con el error encontrado.
    public bool IsValidFechaUltimaModificacion(eAccionSR valAction, DateTime valFechaUltimaModificacion, ref string refErrorMessage)
    {
        bool result = true;

        if (valAction == eAccionSR.Consultar || valAction == eAccionSR.Eliminar)
        {
            return true;
        }

        // Entry is refused when the date is past the limit for entering data; the message given is
        // the demo-program date restriction.
        if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaUltimaModificacion, false, valAction))
        {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
            result = false;
        }

        return result;
    }//fin IsValidFechaUltimaModificacion

    public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
    {
        // The record is cleared first, so fields missing from the row get their defaults instead
        // of values left over from a previous record.
        ClrRecord();
        SetValuesWithDataRow(valRow);

        return InsertRecord(out outErrorMsg);

    }//fin InsertFromExternalDataRow

    private void LeeArchivoYGrabaRegistrosEnLaTabla(bool valInvokedFromCreateTable)
    {
        // The default currency list is read from Monedas.txt in the common tables path.
        string pathFile = LibWorkPaths.PathOfCommonTablesForCountry("") + "Monedas.txt";

        // The flag tells the install form whether the call comes from table creation or from a
        // manual reinstall.
        LibFrmInstallTable installTableFrm = new LibFrmInstallTable(valInvokedFromCreateTable, pathFile, MessageName(), GetTableName(), new clsMonedaImpExp());
        installTableFrm.StartInstallProcess();
    }//fin LeeArchivoYGrabaRegistrosEnLaTabla()

    public override void InsertDefaultRecords()
    {
        // This is called during table creation, so the flag is true.
        LeeArchivoYGrabaRegistrosEnLaTabla(true);
    }//fin InsertDefaultRecords

    //Metodo creado por la feature 70253 solo se encarga de reinstalar los datos
    public void ReinstalarDatos()
    {
        // This is the manual reinstall path, so the flag is false.
        LeeArchivoYGrabaRegistrosEnLaTabla(false);
    }//fin ReinstalarDatos()


    public string NombreSimboloMoneda(string valCodigoMoneda)
    {
        string nombre = "";
        // This passes true, which loads the found currency into this instance and replaces any
        // fields already held.
        bool encontro = SearchByCodigo(valCodigoMoneda, true);

        if (encontro)
        {
            // Builds "Nombre - Simbolo" when there is a symbol; for example, name "Euro" with
            // symbol "€" gives "Euro - €". Returns "" when the code is not found.
            if (Simbolo != "")
            {
                nombre = Nombre + " - " + Simbolo;
            }
            else
            {
                nombre = Nombre;
            }
        }
        return nombre;
    }//fin NombreSimboloMoneda()


    #endregion Metodos Virtuales

    #endregion //Metodos Virtuales Publicos
}//fin clsMonedaNav
