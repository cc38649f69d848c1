using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

public class LibCompanySecurityNav : LibBaseNavigator
{
  #region Private Attributes

  /// <summary>
  /// The setters cut CompanyCode to 10 characters and each access field to 255, matching the column
  /// sizes in SQLCreateTable.
  /// </summary>
  private string mCompanyCode;
  private string mUsersWithAccess1;
  private string mUsersWithAccess2;

  private string mTableNameCompany;
  private string mFieldNameCodeInTableCompany;
  private string mCurrentCompanyCode;

  #endregion

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="initTableNameCompany">Nombre de la tabla correspondiente a la 'Compañía'.</param>
  /// <param name="initFieldNameCodeInTableCompany">Nombre del campo que corresponde al código en la tabla de compañía</param>
  /// <param name="initCurrentCompanyCode">Código de la compañía que se está utilizando.
  ///                                     Necesario cuando la aplicación utiliza más de una compañía.</param>
  public LibCompanySecurityNav(string initTableNameCompany, string initFieldNameCodeInTableCompany, string initCurrentCompanyCode)
  {
    try
    {
      mTableNameCompany = initTableNameCompany;
      mFieldNameCodeInTableCompany = initFieldNameCodeInTableCompany;
      mCurrentCompanyCode = initCurrentCompanyCode;

      // Failures here are shown through LibError.Show and not rethrown, so the object can still be
      // built with an empty table or field name.
      if (LibString.Len(mTableNameCompany,true) == 0)
        throw new Exception("Debe proporcionar el nombre de la tabla 'Compañía' para este producto.");

      if (LibString.Len(mFieldNameCodeInTableCompany,true) == 0)
        throw new Exception("Debe proporcionar el nombre del campo 'Código' de la tabla 'compañía'.");
    }
    catch (Exception ex)
    {
      LibError.Show(ex);
    }
  }

  #region Public Methods

  /// <summary>
  /// Mensajes de usuario. Nos van a servir para darle un nombre a la tabla cuando, por ejemplo,
  /// tengamos problemas al crearla en SQL.
  /// </summary>
  public override string MessageName()
  {
    return "Seguridad x Compañía";
  }

  public override string ClassName()
  {
    return "LibCompanySecurityNav";
  }

  /// <summary>
  /// Le indica al objeto cuál es el nombre de su tabla.
  /// </summary>
  public override string GetTableName()
  {
    return GetTablePrefix() + "CompanySecurity";
  }

  /// <summary>
  /// Inicializa los valores de los campos de la tabla en el objeto, para presentarlos como
  /// un registro en blanco.
  /// </summary>
  public override void ClrRecord()
  {
    CompanyCode = "";
    UsersWithAccess1 = PromptTodos;
    UsersWithAccess2 = "";
    NombreOperador = "";
    FechaUltimaModificacion = LibDate.Today();
  }

  #endregion

  #region Public Properties

  public string CompanyCode
  {
    get
    {
      return mCompanyCode;
    }
    set
    {
      // Truncation keeps values within the varchar(10)/varchar(255) columns, so longer input is
      // cut off without any error.
      mCompanyCode = LibString.Mid(value, 0, 10);
    }
  }
  public string UsersWithAccess1
  {
    get
    {
      return mUsersWithAccess1;
    }
    set
    {
      mUsersWithAccess1 = LibString.Mid(value, 0, 255);
    }
  }
  public string UsersWithAccess2
  {
    get
    {
      return mUsersWithAccess2;
    }
    set
    {
      mUsersWithAccess2 = LibString.Mid(value, 0, 255);
    }
  }

  /// <summary>
  /// Property para Usuarios con Acceso. En la tabla se almacenan los usuarios que
  /// tienen acceso a cada compañía separados por comas y en dos campos de texto,
  /// debido a la limitación de 255 caracteres que existe en SQL por campo.
  /// </summary>
  public string UsersWithAccess
  {
    get
    {
      // The comma is always added, so with an empty second part the result ends in "," and
      // splitting it gives one extra empty entry.
      return mUsersWithAccess1 + "," + mUsersWithAccess2;
    }
  }

  public string PromptTodos
  {
    get
    {
      return "Todos";
    }
  }

  private string TableNameCompany
  {
    get
    {
      return mTableNameCompany;
    }
  }
  private string FieldNameCodeInTableCompany
  {
    get
    {
      return mFieldNameCodeInTableCompany;
    }
  }
  private string CurrentCompanyCode
  {
    get
    {
      return mCurrentCompanyCode;
    }
  }

  #endregion

  /// <summary>
  /// Determina si se puede o no se puede escoger un registro de esta tabla, de acuerdo
  /// a la configuración de la estructura actual, y lo que se va a hacer con él.
  /// </summary>
  /// <param name="valAction">Qué se va a hacer con el registro.</param>
  /// <param name="valShowMessage">Muestra o no un mensaje explicando por qué no se puede escoger el registro.</param>
  public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
  {
    return true;
  }

  /// <summary>
  /// Determina si el registro actual se puede insertar. Esto es, validaciones antes de insertar.
  /// </summary>
  public override bool CanBeInserted()
  {
    bool retValue = false;
    // Only an exact empty string is rejected here; a code made of spaces passes, unlike
    // IsValidCompanyCode, which trims first.
    if (CompanyCode != "")
      retValue = true;
    return retValue;
  }

  /// <summary>
  /// Identifica los campos que componen la llave primaria en la tabla, para poder
  /// identificar el registro a insertar, modificar o eliminar.
  /// </summary>
  public override string PrimaryKeyFields()
  {
    return "CompanyCode";
  }

  /// <summary>
  /// Determina si el registro se modificó (hay campos diferentes entre la base de datos
  /// y la tabla).
  /// </summary>
  /// <returns>Retorna verdadero si es diferente en uno o más campos, falso si
  /// todos los campos comparados son iguales.</returns>
  public override bool RecordWasModifiedByCurrentUser()
  {
    bool retValue = false;

    if (FieldIsNullOrDifferentTo("CompanyCode", CompanyCode))
      retValue = true;
    else if (FieldIsNullOrDifferentTo("UsersWithAccess1", UsersWithAccess1))
      retValue = true;
    else if (FieldIsNullOrDifferentTo("UsersWithAccess2", UsersWithAccess2))
      retValue = true;

    return retValue;
  }

  /// <summary>
  /// Coloca los datos del objeto en los campos del dataset.
  /// </summary>
  /// <param name="valAction">Insert, Update, Delete</param>
  public override void SetDataSetWithValues(eAccionSR valAction)
  {
    // The key is written only on insert; on update CompanyCode is left as it already is in the
    // row.
    if (valAction == eAccionSR.Insertar)
      if (ColumnInTable("CompanyCode"))
        mDataRow["CompanyCode"] = CompanyCode;

    if (ColumnInTable("UsersWithAccess1"))
      mDataRow["UsersWithAccess1"] = UsersWithAccess1;

    if (ColumnInTable("UsersWithAccess2"))
      mDataRow["UsersWithAccess2"] = UsersWithAccess2;

    if (ColumnInTable(GetFN_NombreOperador()))
      mDataRow[GetFN_NombreOperador()] = NombreOperador;

    if (ColumnInTable(GetFN_FechaUltimaModificacion()))
      mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
  }

  /// <summary>
  /// Mueve los valores de los campos en la tabla a propiedades del objeto, para ser utilizadas
  /// por este o por otros objetos o formas.
  /// </summary>
  public override void SetValuesWithDataSet()
  {
    if (mDataRow == null)
      return;

    if (ColumnInTable("CompanyCode") && !LibConvert.IsNull(mDataRow["CompanyCode"]))
      CompanyCode = mDataRow["CompanyCode"].ToString();

    if (ColumnInTable("UsersWithAccess1") && !LibConvert.IsNull(mDataRow["UsersWithAccess1"]))
      UsersWithAccess1 = mDataRow["UsersWithAccess1"].ToString();

    if (ColumnInTable("UsersWithAccess2") && !LibConvert.IsNull(mDataRow["UsersWithAccess2"]))
      UsersWithAccess2 = mDataRow["UsersWithAccess2"].ToString();

    if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()]))
      NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();

    if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
      FechaUltimaModificacion = System.Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());

  }

  /// <summary>
  /// Crea la tabla mediante la ejecución de una sentencia SQL.
  /// </summary>
  public override string SQLCreateTable()
  {
    string retSql = "";

    // CompanyCode
    retSql = LibDb.Sql.CreateTable(GetTableName())
      + " ( "
      + "CompanyCode" + LibDb.Sql.VarCharTypeForDb(10) + " CONSTRAINT nn" + GetTableName() + "CompanyCod NOT NULL, ";

    // Access
    retSql = retSql + "UsersWithAccess1" + LibDb.Sql.VarCharTypeForDb(255) + ", ";
    retSql = retSql + "UsersWithAccess2" + LibDb.Sql.VarCharTypeForDb(255) + ", ";

    // Standard
    retSql = retSql + GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
    retSql = retSql + GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
    retSql = retSql + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
    return retSql;
  }

  /// <summary>
  /// Encuentra de acuerdo a un filtro SQL aplicado a la tabla, un registro en particular.
  /// </summary>
  public bool SearchByCompanyCode(string valCompanyCode, bool valSetValues)
  {
    string sqlWhere;

    sqlWhere = LibDb.Sql.SqlValueWithAnd("", "CompanyCode", valCompanyCode);

    return SearchBySqlWhereClause(sqlWhere, valSetValues);
  }

  /// <summary>
  /// Valida que el registro esté listo para insertar o para modificar, de acuerdo a
  /// las reglas del negocio para la aplicación.
  /// </summary>
  public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
  {
    string ErrorMessage = "";
    bool retValue = true;
    retValue = IsValidCompanyCode(valAction, CompanyCode, ref ErrorMessage);

    outErrorMessage = ErrorMessage;
    return retValue;
  }

  /// <summary>
  /// Valida el código de compañía (que no se haga Insert con un código vacío).
  /// </summary>
  public bool IsValidCompanyCode(eAccionSR valAction, string valCompanyCode, ref string refErrorMessage)
  {
    bool retValue = true;

    valCompanyCode = LibString.Trim(valCompanyCode);

    // Modify and query-first actions skip the check, so the empty-code rule applies to every other
    // action.
    if (valAction == eAccionSR.Modificar || valAction == eAccionSR.ConsultarPrimero)
      return true;

    if (valCompanyCode == "")
    {
      refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField("CompanyCode"));
      retValue = false;
    }

    return retValue;
  }

  /// <summary>
  /// Importa valores desde una línea sobre la estructura SQL de esta tabla.
  /// </summary>
  public override bool InsertFromExternalDataRow(System.Data.DataRow valRow, out string outErrorMsg)
  {
    ClrRecord();
    SetValuesWithDataRow(valRow);
    // The imported row's CompanyCode is always replaced by the company in use, so external data is
    // stored under that company.
    CompanyCode = mCurrentCompanyCode;

    return InsertRecord(out outErrorMsg);
  }

  /// <summary>
  /// Agrega las llaves foráneas para esta tabla. No debería ser invocado directamente.
  /// </summary>
  public override void AddForeignKeys()
  {
    // The last argument asks for cascading delete, so deleting a company row also deletes its
    // security record.
    LibDb.Db.AddForeignKey(TableNameCompany, GetTableName(), new string[] { FieldNameCodeInTableCompany }, new string[] { "CompanyCode" }, true /*'CascadeDelete*/);
  }

  /// <summary>
  /// Inserta un registro por omisión para cada compañía existente.
  /// </summary>
  public override void InsertDefaultRecords()
  {
    InsertDefaultRecordForExistingCompanies();
  }

  /// <summary>
  /// Arma la sentencia SQL para insertar un registro por cada compañía que exista.
  /// </summary>
  /// <returns>SQL de Inserción</returns>
  private string SqlInsertRecordInAllCompanies()
  {
    string retSql;

    retSql = "INSERT INTO "
      + GetTableName() + " (CompanyCode, UsersWithAccess1, UsersWithAccess2, "
        + GetFN_NombreOperador() + ", " + GetFN_FechaUltimaModificacion() + ") ";

    // One INSERT...SELECT copies every existing company code with the same default access values,
    // the current user and today's date. Running it again for companies that already have a row
    // would repeat their keys.
    retSql += " SELECT " + TableNameCompany + "." + FieldNameCodeInTableCompany + ", "
      + LibDb.Sql.ToSqlValue(UsersWithAccess1) + ", " + LibDb.Sql.ToSqlValue(UsersWithAccess2) + ", "
      + LibDb.Sql.ToSqlValue(LibCurrentUser.UserName) + ", "
      + LibDb.Sql.ToSqlValue(LibDate.Today()) + " "
      + "FROM " + TableNameCompany;

    return retSql;
  }

  /// <summary>
  /// Inserta un registro en la tabla por cada compañía que exista.
  /// </summary>
  private void InsertDefaultRecordForExistingCompanies()
  {
    UsersWithAccess1 = PromptTodos;
    LibDb.Db.Execute(SqlInsertRecordInAllCompanies());
  }

  /// <summary>
  /// Trae desde la tabla los valores particulares de la compañía que se desea consultar
  /// y la inserta si no existe. De esta manera es aditiva a las nuevas tablas de seguridad
  /// que se creen en la aplicación.
  /// </summary>
  /// <param name="valCompanyCode">La compañía que se desea consultar.</param>
  public bool ChooseRecordCompanySecurity(string valCompanyCode)
  {
    bool ok = true;
    string outErrMsg = null;

    // If no record exists, one is created and read back, so it does not fail just because the
    // company predates this table.
    if (!SearchByCompanyCode(valCompanyCode, true))
    {
      ok = false;
      ClrRecord();
      CompanyCode = valCompanyCode;
      if (InsertRecord(out outErrMsg))
      {
        ok = SearchByCompanyCode(valCompanyCode, true);
      }
    }
    if (!ok)
      LibMsg.Alert("No se pudo crear el record de parametros compañía. Comuníquese con el usuario supervisor del sistema.", "Error al cargar la información de seguridad de la compañía");

    return ok;
  }

  /// <summary>
  /// Llena un CheckedListBox con todos los usuarios que están activos en la
  /// base de datos del programa.
  /// </summary>
  /// <param name="refList">CheckedListBox que se va a llenar</param>
  public void FillCheckedListWithActiveUsers(CheckedListBox refList, eAccionSR valAction)
  {
    refList.Items.Clear();
    bool whatToShow = ((valAction == eAccionSR.Insertar));

    refList.Items.Add(PromptTodos, whatToShow);

    LibGUserNavigator Object = new LibGUserNavigator();
    Object.InitAndFillDataSetWithSqlSearch("SELECT " + Object.GetFN_UserName() + " FROM " +
      Object.GetTableName() + " WHERE " + Object.GetFN_Status() + " = " + LibDb.Sql.ToSqlValue(LibConvert.EnumToDbValue(LibGeneralCyretraEnum.eStatus.Activo)));
    for (int i = 0; i < Object.mDataSet.Tables[0].Rows.Count; i++)
    {
      whatToShow = false;
      Object.SetValuesWithDataRow(Object.mDataSet.Tables[0].Rows[i]);
      if (valAction == eAccionSR.Insertar)
        whatToShow = Object.UserName == LibCurrentUser.UserName;
      refList.Items.Add(Object.UserName, whatToShow);
    }
    Object = null;
  }

  /// <summary>
  /// Coloca las marcas (checks) en los usuarios cuyos valores se pasen en la lista
  ///  de parámetros.
  /// </summary>
  /// <param name="refList">Parámetro pasado por referencia. CheckedListBox donde
  /// se va a mostrar la lista de usuarios.</param>
  /// <param name="valListOfUsersWithAccess">Lista de usuarios a los cuales se les va
  ///                                     a colocar el check.</param>
  public void MarkUsersInCheckedList(CheckedListBox refList, string valListOfUsersWithAccess)
  {
    int i;
    string[] ListOfUsers;

    if (valListOfUsersWithAccess == "")
      valListOfUsersWithAccess = PromptTodos;
    ListOfUsers = valListOfUsersWithAccess.Split(',');
    for (i = 0; i < refList.Items.Count; i++)
    {
      if (System.Array.IndexOf(ListOfUsers, refList.Items[i]) >= 0)
        refList.SetItemChecked(i, true);
      else
        refList.SetItemChecked(i, false);
    }
  }

  /// <summary>
  /// Arma la lista de los usuarios marcados, separados por comas. Si no hay
  /// ninguno marcado, retorna "Todos".
  /// </summary>
  /// <param name="refList">Lista de usuarios actualmente marcados.</param>
  public string UsersWithAccessFromCheckedList(CheckedListBox refList)
  {
    string retValue = "";
    if (refList.CheckedIndices.Count > 0)
    {
      for (int i = 0; i < refList.CheckedIndices.Count; i++)
      {
        retValue += refList.Items[refList.CheckedIndices[i]].ToString();
        if (i < (refList.CheckedIndices.Count - 1))
          retValue += ",";
      }
    }
    else
      retValue = PromptTodos;
    return retValue;
  }

  /// <summary>
  /// Coloca los usuarios con acceso repartidos en dos propiedades de hasta 255 caracteres.
  /// </summary>
  public void SetUsersWithAccess(string valListOfUsers)
  {
    // A long list is split at its last comma within the first 256 characters (user names have
    // at most 10), and UsersWithAccess rejoins the two parts with a comma. A list with no such
    // comma is cut after 255 characters.
    int cut = (LibString.Len(valListOfUsers) > 255) ? valListOfUsers.LastIndexOf(',', 255) : -1;
    if (cut > 0)
    {
      UsersWithAccess1 = valListOfUsers.Substring(0, cut);
      UsersWithAccess2 = valListOfUsers.Substring(cut + 1);
    }
    else if (LibString.Len(valListOfUsers) > 255)
    {
      UsersWithAccess1 = LibString.Mid(valListOfUsers, 0, 255);
      UsersWithAccess2 = LibString.Mid(valListOfUsers, 255);
    }
    else
    {
      UsersWithAccess1 = valListOfUsers;
      UsersWithAccess2 = "";
    }
  }

  /// <summary>
  /// Determina si el usuario que se pasa como parámetro se encuentra en la
  /// lista de usuarios con acceso que se tienen en el registro que se esté
  /// procesando (este record).
  /// </summary>
  /// <param name="valUserName">Nombre del usuario cuyo acceso se consulta.</param>
  private bool UserHasAccess(string valUserName)
  {
    bool retValue = false;
    string[] UsersWithAccessToThisCompany;
    UsersWithAccessToThisCompany = UsersWithAccess.Split(',');
    if (Array.IndexOf(UsersWithAccessToThisCompany, PromptTodos) >= 0)
      retValue = true;
    else if (Array.IndexOf(UsersWithAccessToThisCompany, valUserName) >= 0)
      retValue = true;
    return retValue;
  }

  /// <summary>
  /// Determina si el usuario actual tiene o no acceso a la compañía que se está
  /// visualizando en la aplicación. Además, permite expresar un mensaje diciendo
  /// por qué el usuario no puede acceder a la compañía.
  /// </summary>
  /// <param name="valCompanyCode">Código de la compañía seleccionada.</param>
  /// <param name="valCompanyName">Nombre de la compañía.</param>
  /// <param name="valShowMessage">Muestra o no el mensaje.</param>
  public bool CurrentUserHasAccessToCompany(string valCompanyCode, string valCompanyName, bool valShowMessage)
  {
    bool retValue = false;

    // A supervisor gets access without any record lookup. A non-supervisor with no record for the
    // company is denied silently, even when a message was requested.
    if (LibCurrentUser.IsSuperviser)
      retValue = true;
    else if (SearchByCompanyCode(valCompanyCode, true))
    {
      if (!UserHasAccess(LibCurrentUser.UserName))
      {
        if (valShowMessage)
          LibMsg.Warning("El usuario " + LibCurrentUser.UserName + " no tiene acceso a la Compañía " + valCompanyName);
      }
      else
        retValue = true;
    }

    return retValue;
  }

  /// <summary>
  /// Determina el conjunto de compañías a las cuales un usuario tiene acceso
  /// haciendo un "armado" SQL.
  /// </summary>
  /// <param name="valUserName">Nombre del usuario cuyo acceso se desea consultar.</param>
  /// <param name="valIsSuperviser">Determina si el usuario es superviser, lo que indica
  ///                         que el "armado" de las compañías es vacío.</param>
  public string SetOfCompaniesToWhichTheUserHasAccess(string valUserName, bool valIsSuperviser)
  {
    string retValue = "";

    if (valIsSuperviser)
      retValue = "";
    else
    {
      string sqlCondition1, sqlCondition2, sqlSetOfCompanies;

      // InStr matches substrings, so the rows found are then checked for an exact name, as in
      // UserHasAccess.
      sqlCondition1 = "(" + LibDb.Sql.InStr("UsersWithAccess1", PromptTodos) + " > 0) OR (" + LibDb.Sql.InStr("UsersWithAccess2", PromptTodos) + " > 0)";
      sqlCondition2 = "(" + LibDb.Sql.InStr("UsersWithAccess1", valUserName) + " > 0) OR (" + LibDb.Sql.InStr("UsersWithAccess2", valUserName) + " > 0)";
      sqlSetOfCompanies = "SELECT CompanyCode, UsersWithAccess1, UsersWithAccess2 FROM " + GetTableName() + " WHERE (" + sqlCondition1 + " OR " + sqlCondition2 + ")";
      InitAndFillDataSetWithSqlSearch(sqlSetOfCompanies);
      for (int i = mDataSet.Tables[0].Rows.Count - 1; i >= 0; i--)
      {
        string[] usersOfRow = (mDataSet.Tables[0].Rows[i]["UsersWithAccess1"] + "," + mDataSet.Tables[0].Rows[i]["UsersWithAccess2"]).Split(',');
        if (Array.IndexOf(usersOfRow, PromptTodos) < 0 && Array.IndexOf(usersOfRow, valUserName) < 0)
          mDataSet.Tables[0].Rows.RemoveAt(i);
      }
      retValue = BuildResulset(mDataSet.Tables[0].Rows, sqlSetOfCompanies);
      // No company found is turned into '' (a list for IN (...) that matches no company), so that a
      // user with no companies is told apart from a supervisor's "" (no restriction).
      if (retValue == "")
        retValue = "''";
    }

    return retValue;
  }

  /// <summary>
  /// Construye una cadena con los valores de la primera columna de los registros.
  /// Este método sólo puede procesar un único campo.
  /// </summary>
  /// <param name="valRowsCollectionNx1">Registros de un dataset que se va a procesar (Nx1).</param>
  /// <param name="valSql">SQL que generó el conjunto de registros a procesar.</param>
  /// <returns>Cadena con todos los valores en formato SQL, separados por coma y espacio.</returns>
  public string BuildResulset(System.Data.DataRowCollection valRowsCollectionNx1, string valSql)
  {
    string strRes = "";
    {
      string valToAdd = "";
      for (int i = 0; i < valRowsCollectionNx1.Count; i++)
      {
        System.Data.DataRow row = valRowsCollectionNx1[i];
        valToAdd = "";
        // Only string, int and DateTime values are added; any other type, including DBNull, is
        // skipped. Example output: 'A', 'B'.
        if (row[0].GetType().ToString() == "System.String")
          valToAdd = LibDb.Sql.ToSqlValue((string)row.ItemArray.GetValue(0));
        else if (row[0].GetType().ToString() == "System.Int32")
          valToAdd = LibDb.Sql.ToSqlValue((int)row.ItemArray.GetValue(0));
        else if (row[0].GetType().ToString() == "System.DateTime")
          valToAdd = LibDb.Sql.ToSqlValue((DateTime)row.ItemArray.GetValue(0));

        if (valToAdd != "")
          if (strRes == "")
            strRes = valToAdd;
          else
            strRes = strRes + ", " + valToAdd;
      }
    }
    return strRes;
  }

  /// <summary>
  /// Borra el registro de seguridad de la compañía, si la tabla existe.
  /// </summary>
  /// <param name="valCompanyCode">Código de la compañía la cual se va a borrar.</param>
  public bool DeleteRecordOfCompany(string valCompanyCode)
  {
    bool retValue = false;
    // Returns true even when the table is missing and nothing was deleted.
    if (LibDb.Db.TableExists(GetTableName()))
    {
      string deleteString;
      deleteString = "DELETE FROM " + GetTableName() + " WHERE CompanyCode = " + LibDb.Sql.ToSqlValue(valCompanyCode);
      LibDb.Db.Execute(deleteString);
    }
    retValue = true;
    return retValue;
  }

  /// <summary>
  /// Agrega al CheckedListBox que se pasa como parámetro los usuarios activos
  /// de la aplicación que aún no estén en la lista.
  /// </summary>
  public void AddMissingUsersToCheckedList(CheckedListBox refList)
  {
    LibGUserNavigator Object = new LibGUserNavigator();
    Object.InitAndFillDataSetWithSqlSearch("SELECT " + Object.GetFN_UserName() + " FROM " +
      Object.GetTableName() + " WHERE " + Object.GetFN_Status() + " = " + LibDb.Sql.ToSqlValue(LibConvert.EnumToDbValue(LibGeneralCyretraEnum.eStatus.Activo)));
    for (int i = 0; i < Object.mDataSet.Tables[0].Rows.Count; i++)
    {
      Object.SetValuesWithDataRow(Object.mDataSet.Tables[0].Rows[i]);
      // Blank names and names already in the list are skipped, so existing check states are kept.
      if (LibString.Len(Object.UserName, true) > 0 && !refList.Items.Contains(Object.UserName))
        refList.Items.Add(Object.UserName, false);
    }
    Object = null;
  }
}
