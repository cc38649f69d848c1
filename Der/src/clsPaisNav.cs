/*
 * Navigator for the country table, holding a code and a name. It copies both fields, plus operator
 * name and modification date, to and from the shared data row, and builds the search-list controls
 * and the CREATE TABLE statement. Delete and update are refused while the MonedaLocal or Compania
 * tables reference the code. ValidateAll requires both fields to be non-empty and unique,
 * searching the table except when an update leaves a value unchanged. Default rows come from a
 * Pais.txt file loaded through LibFrmInstallTable with clsPaisImpExp.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DataTransfering;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;
using LibCyretra;
using System.Data.Common;

public class clsPaisNav : LibBaseNavigator {
	#region Definición de los campos de la tabla

	private string mCodigo;
	private string mNombre;

	#endregion //Campos de la tabla

	#region Constructor

	public clsPaisNav() {
	}

	#endregion //Constructor

	#region Propiedades

	public override string MessageName() {
		return "País";
	}

	public override string ClassName() {
		return "clsPaisNav";
	}

	public override string GetTableName() {
		return base.GetTablePrefix() + "Pais";
	}

	public override void ClrRecord() {
		Codigo = "";
		Nombre = "";
		// Clearing also stamps the current user and today's date, which SetDataSetWithValues later
		// writes to the row.
		NombreOperador = LibCurrentUser.UserName;
		FechaUltimaModificacion = LibDate.Today();
	}

	public string Codigo {
		get { return mCodigo; }
		// The value is cut with LibString.Mid to a length of 4, the width given to Codigo in
		// SQLCreateTable; Nombre likewise uses 80.
		set { mCodigo = LibString.Mid(value, 0, 4); }
	}

	public string Nombre {
		get { return mNombre; }
		set { mNombre = LibString.Mid(value, 0, 80); }
	}

	#endregion //Propiedades

	#region Metodos heredados del LibBaseNavigator

	public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
		bool vResult = false;
		// Only delete and update check references; the checks run in order, so a code used in both
		// tables reports only the Moneda Local message.
		if (valAction == eAccionSR.Delete || valAction == eAccionSR.Update) {
			if (Db.ExistsValue(GetTablePrefix() + "MonedaLocal", "CodigoPais", Sql.ToSqlValue(this.Codigo))) {
				base.SendMsgForeignKeyCanNotBeChoosen(valAction,"Moneda Local", eGender.Male, valShowMessage);
			} else if (Db.ExistsValue(GetTablePrefix() + "Compania", "CodigoPais", Sql.ToSqlValue(this.Codigo))) {
				base.SendMsgForeignKeyCanNotBeChoosen(valAction, "Contribuyente", eGender.Male, valShowMessage);
			} else {
				vResult = true;
			}
		} else {
			vResult = true;
		}
		return vResult;
	}

	public override bool CanBeInserted() {
		return true;
	}

	public override void GL_CreateControls(LibFrmSearch refForm) {
		LibSearch.AddControlLabel(refForm, "Código", true, 5, 10);
		LibSearch.AddControlString(refForm, "Codigo", 30, 80, 10, 40);
		LibSearch.AddControlLabel(refForm, "Nombre", true, 5, 35);
		LibSearch.AddControlString(refForm, "Nombre", 80, 80, 35, 220);
		LibCollRelatedStrings vRelated = new LibCollRelatedStrings();
		// The sort-order combo maps each display caption to its table-qualified column.
		vRelated.Add("Código", GetTableName() + ".Codigo");
		vRelated.Add("Nombre", GetTableName() + ".Nombre");
		LibSearch.AddSortOrderComboBox(refForm, vRelated);
	}

	public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
		// A fresh navigator positioned by the search is handed to the input form instead of this
		// instance.
		clsPaisNav vNavigator = new clsPaisNav();
		if (vNavigator.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
			frmPaisInput vInput = new frmPaisInput();
			vInput.MdiParent = LibDefGen.MainForm;
			if (vInput.InitLookAndFeelAndSetValues(valAction, vNavigator, refForm)){
				vInput.Show();
			}
		}
	}


	public override string GL_FieldsForList() {
		string vFieldsForList;
		vFieldsForList = GetTableName() + ".Codigo, " +
			GetTableName() + ".Nombre";
		return vFieldsForList;
	}

	public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
		refFieldFormat.Add("Codigo", "Código", 8);
		refFieldFormat.Add("Nombre", "Nombre", 40);
	}

	public override string PrimaryKeyFields() {
		return "Codigo";
	}

	public override bool RecordWasModifiedByCurrentUser() {
		bool vModified = false;
		// Stops at the first field whose stored value is null or differs from the property.
		if (FieldIsNullOrDifferentTo("Codigo", this.Codigo)) {
			vModified = true;
		} else if (FieldIsNullOrDifferentTo("Nombre", this.Nombre)) {
			vModified = true;
		}
		return vModified;
	}

	public override void SetDataSetWithValues(eAccionSR valAction) {
		// Each column is written only if the loaded table has it, so data sets with fewer columns
		// do not fail.
		if (ColumnInTable("Codigo")) {
			mDataRow["Codigo"] = Codigo;
		}
		if (ColumnInTable("Nombre")) {
			mDataRow["Nombre"] = Nombre;
		}
		if (ColumnInTable("NombreOperador")) {
			mDataRow["NombreOperador"] = this.NombreOperador;
		}
		if (ColumnInTable("FechaUltimaModificacion")) {
			mDataRow["FechaUltimaModificacion"] = this.FechaUltimaModificacion;
		}
	}

	public override void SetValuesWithDataSet() {
		// With no row loaded, the properties keep their current values.
		if (mDataRow == null) {
			return;
		}
		// Null or missing columns also leave the property unchanged, which is why
		// InsertFromExternalDataRow calls ClrRecord first.
		if (ColumnInTable("Codigo") && !LibConvert.IsNull(mDataRow["Codigo"])) {
			Codigo = mDataRow["Codigo"].ToString();
		}
		if (ColumnInTable("Nombre") && !LibConvert.IsNull(mDataRow["Nombre"])) {
			Nombre = mDataRow["Nombre"].ToString();
		}
		if (ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"])) {
			NombreOperador = mDataRow["NombreOperador"].ToString();
		}
		if (ColumnInTable("FechaUltimaModificacion") && !LibConvert.IsNull(mDataRow["FechaUltimaModificacion"])) {
			// The date goes through its string form and back via Convert.ToDateTime, which parses
			// with the current culture.
			FechaUltimaModificacion = Convert.ToDateTime(mDataRow["FechaUltimaModificacion"].ToString());
		}
	}

	public override string SQLCreateTable() {
		StringBuilder vSql = new StringBuilder();
		vSql.Append(Sql.CreateTable(GetTableName()) + " ( ");
		// Code and name are NOT NULL with named constraints; operator and date may be null, and
		// the last column is the timestamp named by GetFN_TimeStamp.
		vSql.Append("Codigo" + Sql.VarCharTypeForDb(4) + " CONSTRAINT nn" + GetTableName() + "Codigo NOT NULL, ");
		vSql.Append("Nombre" + Sql.VarCharTypeForDb(80) + " CONSTRAINT nn" + GetTableName() + "Nombre NOT NULL, ");
		vSql.Append("NombreOperador" + Sql.VarCharTypeForDb(10) + ", ");
		vSql.Append("FechaUltimaModificacion" + Sql.DateTypeForDb() + ", ");
		vSql.Append(GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")");
		return vSql.ToString();
	}

	public override void AddUniqueKeys() {
		// The database-level unique key on Nombre backs the duplicate check in IsValidNombre.
		Db.AddUniqueKey(GetTableName(), "Nombre", "Pais_Nombre");
	}

	public bool SearchByCodigo(string valCodigo, bool valSetValues) {
		// Builds a single condition on Codigo; with valSetValues false the search only tests
		// existence and leaves the current fields alone.
		string vWhere = Sql.SqlValueWithAnd("", "Codigo", valCodigo);
		return SearchBySqlWhereClause(vWhere, valSetValues);
	}

	public bool SearchByNombre(string valNombre, bool valSetValues) {
		string vWhere = Sql.SqlValueWithAnd("", "Nombre", valNombre);
		return SearchBySqlWhereClause(vWhere, valSetValues);
	}

	public void RealizaLosCalculos() {
		LibMsg.CodeMissingFor("RealizaLosCalculos");
	}

	public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
		string vErrorMessage = "";
		bool vResult = true;
		vResult = IsValidCodigo(valAction, Codigo, ref vErrorMessage);
		// Both checks always run so the message collects every error; the name check can only turn
		// the result false. Example: empty code and duplicate name give two messages and false.
		vResult = IsValidNombre(valAction, Nombre, ref vErrorMessage) ? vResult : false;
		outErrorMessage = vErrorMessage;
		return vResult;
	}

	public bool IsValidCodigo(eAccionSR valAction, string valCodigo, ref string refErrorMessage) {
		bool vResult = true;
		// Reports and deletes skip validation entirely.
		if (valAction == eAccionSR.ExecuteReport || valAction == eAccionSR.Delete) {
			return true;
		}

		valCodigo = LibString.Trim(valCodigo);
		if (valCodigo == "") {
			refErrorMessage = base.BuildValidationMessage(refErrorMessage, MsgRequiredField("Codigo"));
			vResult = false;
		} else if (valAction == eAccionSR.Insert || !OriginalValueIsEqualTo("Codigo", valCodigo)) {
            if (SearchByCodigo(valCodigo, false)) {
				refErrorMessage = base.BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist("Codigo"));
				vResult = false;
			}
		}
		return vResult;
	}

	public bool IsValidNombre(eAccionSR valAction, string valNombre, ref string refErrorMessage) {
		bool vResult = true;
		if (valAction == eAccionSR.ExecuteReport || valAction == eAccionSR.Delete) {
			return true;
		}

		valNombre = LibString.Trim(valNombre);
		if (valNombre == "") {
			refErrorMessage = base.BuildValidationMessage(refErrorMessage, MsgRequiredField("Nombre"));
			vResult = false;
		} else if (valAction == eAccionSR.Insert || !OriginalValueIsEqualTo("Nombre", valNombre)) {
			if (SearchByNombre(valNombre, false)) {
				refErrorMessage = base.BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist("Nombre"));
				vResult = false;
			}
		}
		return vResult;
	}

	public bool IsValidFechaUltimaModificacion(eAccionSR valAction, DateTime valFechaUltimaModificacion, ref string refErrorMessage) {
		bool vResult = true;
		if (valAction == eAccionSR.ExecuteReport || valAction == eAccionSR.Delete) {
			return true;
		}

		// ValidateAll does not call this check.
		if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaUltimaModificacion,false,valAction)) {
			refErrorMessage = base.BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
			vResult = false;
		}
		return vResult;
	}

	public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
		// Clearing first keeps values from an earlier record out of columns that valRow lacks.
		ClrRecord();
		SetValuesWithDataRow(valRow);
		return this.InsertRecord(out outErrorMsg);
	}

	private void LeeArchivoYGrabaRegistrosEnLaTabla(bool valInvokedFromCreateTable) {
		string vRutaArchivo = LibWorkPaths.PathOfCommonTablesForCountry() + "Pais.txt";
		// valInvokedFromCreateTable tells the installer whether it runs during table creation or
		// as a reinstall.
		LibFrmInstallTable vInstalTable = new LibFrmInstallTable(valInvokedFromCreateTable, vRutaArchivo, this.MessageName(), GetTableName(), new clsPaisImpExp());
		vInstalTable.StartInstallProcess();
	}

    public override void InsertDefaultRecords() {
        LeeArchivoYGrabaRegistrosEnLaTabla(true);
    }

	public void ReinstalarDatos() {
		LeeArchivoYGrabaRegistrosEnLaTabla(false);
	}

	#endregion //Metodos heredados del LibBaseNavigator

	#region Metodos Propios

    /// <summary>
    /// Returns an empty string when no country has that name; the search with setValues true loads
    /// Codigo from the found row.
    /// </summary>
    public static string GetCodigoByName(string valNombrePais) {
        string vResult = string.Empty;

        clsPaisNav vNavPais = new clsPaisNav();
        if (vNavPais.SearchByNombre(valNombrePais, true)) {
            vResult = vNavPais.Codigo;
        }
        return vResult;
    }

    #endregion //Metodos Propios
}
