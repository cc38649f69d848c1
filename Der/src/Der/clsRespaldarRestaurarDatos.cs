/*
 * Restores one company and its data from an XML backup by implementing ILibBackupRestore.
 * GetSettings tells the backup library which table and fields identify a company.
 * ExecuteProcessForRestoreCompany reads the company row from the backup, renames any existing
 * company with the same name, and inserts the restored company. It then selects that company and
 * restores data in three steps: library tables, shared single tables, and finally the tables that
 * belong to the company. The company tables are filtered by the consecutive and code the company
 * had in the backup, which InsertCompany stores in fields before those steps read them. Rows that
 * fail to insert are written to the restore log, and the process continues.
 */
using LibCyretra.Backup;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using System;
using System.Data;
using System.Windows.Forms;

namespace Der {
    public class clsRespaldarRestaurarDatos : ILibBackupRestore {
        /// <summary>
        /// The company's consecutive as read from the backup row, captured in InsertCompany before
        /// InsertRecord. GenericMultiFileFilter uses it to pick the company's rows from each
        /// multi-file table.
        /// </summary>
        private int mOldConsecutiveCompania;
        /// <summary>
        /// Set only by InsertCompany, so it is null until a company has been inserted.
        /// </summary>
        private string mOldCodeCompania;
        /// <summary>
        /// The constructor sets this to true, and RestoreDataSingleTable clears it. Library and
        /// shared tables are therefore restored only by the first company restore that an instance
        /// performs. Later restores bring back only company tables.
        /// </summary>
        private bool mIsFirstRestoringOfSingleTables;

        #region Constructor
        public clsRespaldarRestaurarDatos() {
            mIsFirstRestoringOfSingleTables = true;
        }
        #endregion //Constructor

        #region ILibBackupRestore Members

        /// <summary>
        /// Fills the settings the backup library needs to find companies. ControllerTableName is
        /// assigned twice, and the navigator's table name assigned later is the value returned. The
        /// other-controller fields are left null.
        /// </summary>
        recBackUpSettings ILibBackupRestore.GetSettings() {
            recBackUpSettings recResult = new recBackUpSettings();
            clsCompaniaNav nav = new clsCompaniaNav();
            recResult.ControllerTableName = clsCompaniaActual.TableName;
            recResult.ControllerCodeFieldName = nav.GetFN_Codigo();
            recResult.ControllerConsecutiveFieldName = nav.GetFN_ConsecutivoCompania();
            recResult.ControllerCurrentCode = clsCompaniaActual.Codigo;
            recResult.ControllerCurrentConsecutive = clsCompaniaActual.ConsecutivoCompania;
            recResult.ControllerCurrentName = clsCompaniaActual.Nombre;
            recResult.ControllerNameFieldName = nav.GetFN_Nombre();
            recResult.ControllerTableName = nav.GetTableName();
            recResult.OtherControllersFieldName = null;
            recResult.OtherControllersTableName = null;
            recResult.ProgramInitials = LibDefGen.ProgramInfo.ProgramInitials;
            recResult.ControllerPromptForMessages = clsCompaniaActual.PromptCompania;
            recResult.CurrentDataBaseVersion = LibDefGen.ProgramInfo.DataBaseVersion;
            nav = null;
            return recResult;
        }

        /// <summary>
        /// Returns true as soon as the company record has been restored. This holds even if the
        /// company cannot then be selected, or if RestoreAllData throws. Exceptions are shown by
        /// LibError and are not rethrown.
        /// </summary>
        bool ILibBackupRestore.ExecuteProcessForRestoreCompany(string valCodeOfCompanyToRestore) {
            string strCodeRestoredCompany, strErrorMsg;
            bool sendMsgDeleteBackupCompany;
            bool boolResult = false;
            try {
                bool boolCancel;
                // A false result with boolCancel false comes from an unreadable or null backup
                // file, and no message is shown in that case.
                if (RestoreRecordOfCompany(valCodeOfCompanyToRestore, out strCodeRestoredCompany, out boolCancel, out strErrorMsg, out sendMsgDeleteBackupCompany)) {
                    boolResult = true;
                    clsCompaniaNav nav = new clsCompaniaNav();
                    nav.RestoringData = true;
                    // Data is restored only after the restored company becomes current, because
                    // the company security restore reads clsCompaniaActual.Codigo.
                    if (nav.EscogeLaCompaniaDeCodigo(strCodeRestoredCompany)) {
                        RestoreAllData();
                    } else {
                        LibRestore.ShowInfo("No pudo escogerse " +
                                    LibText.DefiniteArticle(clsCompaniaActual.Gender) + " " + clsCompaniaActual.PromptCompania +
                                    " de código: " + strCodeRestoredCompany + ".", eInfoType.Warning);
                    }
                    LibRestore.ShowInfo("El proceso ha concluido", eInfoType.Information);
                    // This is true only when an existing company with the same name was renamed
                    // with the erase-me prefix. The user is then told that the old copy can be
                    // deleted.
                    if (sendMsgDeleteBackupCompany) {
                        LibRestore.ShowInfo(LibRestore.MsgDeleteCompany(nav.Nombre, clsCompaniaActual.PromptCompania, clsCompaniaActual.Gender));
                    }
                } else {
                    if (boolCancel) {
                        LibRestore.ShowInfo(strErrorMsg, eInfoType.Warning);
                    }
                }
            } catch (Exception vEx) {
                LibError.Show(vEx);
            }
            return boolResult;
        }

        /// <summary>
        /// After data is restored, this checks that the user can still access the current company.
        /// If not, it tries to switch to the first company the user can access. It returns false
        /// only when that switch fails and boolSeSelecionoCompania is true. Every other path
        /// returns true.
        /// </summary>
        bool ILibBackupRestore.ExecuteProcessAfterRestoreData() {
            bool boolSeSelecionoCompania;
            bool boolResult = true;
            if (!clsCompaniaActual.UserHasAccessToThisCompany(false)) {
                LibMsg.Warning("Usted no tiene acceso a " +
                                LibText.DefiniteArticle(clsCompaniaActual.Gender) + " " + clsCompaniaActual.PromptCompania +
                                " actual: " + clsCompaniaActual.Nombre + ".\nSe procederá a seleccionar la primera empresa a la cual usted tiene acceso.");
                if ((new clsCompaniaNav()).EscogeLaPrimeraCompania(out boolSeSelecionoCompania)) {
                    // The main form's method is called by its name as a string through
                    // LibBaseApi.InvokeMethod, so renaming it will not produce a compile error
                    // here.
                    clsLibDer.EjecutaProcesosPostEscogerCompania();
                    LibBaseApi.InvokeMethod(LibDefGen.MainForm, "ProcesoEscogerParametrosGlobables");
                } else {
                    if (boolSeSelecionoCompania) {
                        LibMsg.Warning("Usted no tiene acceso a ninguna de las empresas del sistema.\nComuníquese con su Supervisor.");
                        boolResult = false;
                    }
                }
            }
            return boolResult;
        }


        #endregion ILibBackupRestore Members

        #region Private methods

        /// <summary>
        /// The table is emptied only when overwrite is requested. Otherwise existing rows stay, and
        /// InsertDataForClassSingle skips backup rows whose primary key is already present.
        /// </summary>
        private void DeleteGeneralParameters(bool valOverWriteParameters, string valTableName) {
            if (valOverWriteParameters == true) {
                LibDb.Db.DeleteAllDataForTable(valTableName);
            }
        }

        /// <summary>
        /// The order is fixed: library tables, then shared tables, then company tables. The shared
        /// step clears the first-restore flag, so the library step must run before it.
        /// </summary>
        private void RestoreAllData() {
            LibRestore.ShowProgressBar(true);
            RestoreDataLibModules();
            RestoreDataSingleTable();
            RestoreDataRelatedToMultiFileController();
        }

        private void RestoreDataLibModules() {
            // Users, security, installed versions, printers and margins are restored only on the
            // first restore made by this instance.
            if (mIsFirstRestoringOfSingleTables) {
                RestoreDataForClassSingle(new LibGUserNavigator());
                RestoreDataForClassSingle(new LibGUserSecurityNavigator());
                RestoreDataForClassSingle(new LibInstalledVersionNav());
                // When overwriting, the current-printer table is emptied here, before printer
                // models and codes are restored. This empties it even when the backup holds no
                // current-printer rows, a case the delete inside InsertDataForClassSingle would
                // not cover.
                if(LibRestore.OverwriteTables) {
                    LibDb.Db.DeleteAllDataForTable((new LibCurrentPrinterNav()).GetTableName());
                }
                RestoreDataForClassSingle(new LibPrinterModelNav());
                RestoreDataForClassSingle(new LibPrinterCodeNav((new LibPrinterModelNav()).MessageName()));
                RestoreDataForClassSingle(new LibCurrentPrinterNav());
                RestoreDataForClassSingle(new LibGraphPrnGeneralMarginNav());
            }
        }

        /// <summary>
        /// Reads the table's own backup XML file and passes the rows on with a filter. Nothing is
        /// deleted first, and a null DataSet skips the table.
        /// </summary>
        private void RestoreDataForClassMultiFile(LibBaseNavigator refInsNavigator, string valFilter) {
            DataSet currentDataSet = LibDb.Db.ReadFromXml(refInsNavigator.GetTableName(), LibRestore.PathAndFileNameForTable(refInsNavigator.GetTableName()));
            if (currentDataSet != null) {
                InsertDataForClassMultiFile(currentDataSet, refInsNavigator, valFilter);
            }
        }

        /// <summary>
        /// Restores a whole shared table; whether existing rows are deleted depends on
        /// LibRestore.OverwriteTables. A null DataSet skips the table.
        /// </summary>
        private void RestoreDataForClassSingle(LibBaseNavigator refInsNavigator) {
            DataSet currentDataSet = LibDb.Db.ReadFromXml(refInsNavigator.GetTableName(), LibRestore.PathAndFileNameForTable(refInsNavigator.GetTableName()));
            if (currentDataSet != null) {
                InsertDataForClassSingle(currentDataSet, refInsNavigator, false);
            }
        }

        /// <summary>
        /// Same as RestoreDataForClassSingle, but deletion is governed by
        /// LibRestore.OverwriteParameters instead of OverwriteTables.
        /// </summary>
        private void RestoreDataForClassSingleOfUniqueRecord(LibBaseNavigator refInsNavigator) {
            DataSet currentDataSet = LibDb.Db.ReadFromXml(refInsNavigator.GetTableName(), LibRestore.PathAndFileNameForTable(refInsNavigator.GetTableName()));
            if (currentDataSet != null) {
                InsertDataForClassSingle(currentDataSet, refInsNavigator, true);
            }
        }

        /// <summary>
        /// Inserts every row that matches valFilter, with no primary-key lookup, unlike single
        /// tables. A failed insert is logged, and the loop moves on to the next row.
        /// </summary>
        private void InsertDataForClassMultiFile(DataSet valDataSet, LibBaseNavigator refInsNavigator, string valFilter) {
            DataRow[] currentRows = LibDb.Db.GetRows(valDataSet, valFilter);
            refInsNavigator.RestoringData = true;
            if (RowCountIsValid(currentRows)) {
                LibRestore.InitProgress(currentRows.Length);
                // The table's message name is cut to 40 characters for the progress text. With 3
                // rows, the text reads "name: Registro 1 de 3" up to "Registro 3 de 3", and the
                // progress value runs from 1 to 3.
                string currentMessage = LibText.TruncStr(refInsNavigator.MessageName(), 40);
                for (int i = 0; i < currentRows.Length; i++) {
                    LibRestore.ModifyProgress(currentMessage +
                        ": Registro " + (i + 1).ToString() + " de " + currentRows.Length.ToString(), i + 1);
                    DataRow currentRow = currentRows[i];
                    string strErrDescription;
                    if (!refInsNavigator.InsertFromExternalDataRow(currentRow, out strErrDescription)) {
                        WriteLineInLogFile(refInsNavigator.MessageName(), strErrDescription, currentRow);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the delete policy first, then inserts each backup row whose primary key is not
        /// found in the database. An empty or null row set leaves the table untouched, and nothing
        /// is deleted.
        /// </summary>
        private void InsertDataForClassSingle(DataSet valDataSet, LibBaseNavigator refInsNavigator, bool valIsClassOfUniqueRecord) {
            DataRow[] currentRows = null;
            DataRow currentRow;
            string strClause, strErrDescription;
            string strCurrentMessage = "";
            currentRows = LibDb.Db.GetRows(valDataSet, "");
            refInsNavigator.RestoringData = true;
            if (RowCountIsValid(currentRows)) {
                if (valIsClassOfUniqueRecord) {
                    DeleteGeneralParameters(LibRestore.OverwriteParameters, refInsNavigator.GetTableName());
                } else {
                    if (LibRestore.OverwriteTables) {
                        // Tables whose message name contains "Usuario" are never emptied. Their
                        // existing users are kept, and backup rows with matching keys are skipped.
                        if (!LibString.S1IsInS2("Usuario", refInsNavigator.MessageName())) {
                            LibDb.Db.DeleteAllDataForTable(refInsNavigator.GetTableName());
                        }
                        // strCurrentMessage is still empty at this point, so the text shown starts
                        // with the colon.
                        LibRestore.ModifyProgress(strCurrentMessage + ": Se han eliminado los registros existentes...");
                    }
                }
                LibRestore.InitProgress(currentRows.Length);
                for (int i = 0; i < currentRows.Length; i++) {
                    strCurrentMessage = LibText.TruncStr(refInsNavigator.MessageName(), 40);
                    LibRestore.ModifyProgress(strCurrentMessage +
                            ": Registro " + (i + 1).ToString() + " de " + currentRows.Length.ToString(), i + 1);
                    currentRow = currentRows[i];
                    strClause =LibDb.Db.WhereClauseForPrimaryKeyValue(currentRow);
                    // If a record with the same primary key exists, the backup row is skipped, not
                    // updated. Without overwrite, current values therefore win over backup values.
                    if (!refInsNavigator.SearchBySqlWhereClause(strClause, false)) {
                        if (!refInsNavigator.InsertFromExternalDataRow(currentRow, out strErrDescription)) {
                            WriteLineInLogFile(refInsNavigator.MessageName(), strErrDescription, currentRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for a non-null array that holds at least one row.
        /// </summary>
        private bool RowCountIsValid(DataRow[] valRows) {
            if (valRows != null && valRows.Length > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Appends one entry per failed row. The entry is the title mark, the table name and the
        /// error, then a line break and "column = value;" for each column except fldTimeStamp. For
        /// example, columns Codigo=5 and Nombre=A give "Codigo = 5;Nombre = A;". Any exception
        /// while logging is swallowed, so logging cannot stop the restore.
        /// </summary>
        private void WriteLineInLogFile(string valMessageName, string valErrDescription, DataRow valCurrentRow) {
            try {
                string strError = LibARGenericReport.MarkOfTitle + valMessageName + ": " + valErrDescription + LibString.CRLF();
                string strValues = "";
                for (int i = 0; i < valCurrentRow.Table.Columns.Count; i++) {
                    if (!LibString.S1IsEqualToS2(valCurrentRow.Table.Columns[i].ColumnName, "fldTimeStamp")) {
                        strValues = strValues + valCurrentRow.Table.Columns[i].ColumnName + " = " + valCurrentRow[i].ToString() + ";";
                    }
                }
                strError += strValues;
                LibCyretra.IOMng.LibFile.WriteLineInFile(LibRestore.LogPathAndFileName, strError);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// With an empty code there is no where clause, so every company in the backup file is
        /// read. Success requires exactly one row. For example, two companies and an empty code
        /// give the "no tiene datos" message with outCancel set. Null rows return false with no
        /// message and no cancel.
        /// </summary>
        private bool RestoreRecordOfCompany(string valCodeOfCompanyToRestore, out string outCodeRestoredCompany, out bool outCancel, out string outErrorMsg, out bool outSendMsgDeleteBackupCompany) {
            string strWhereClause;
            bool boolSuccesfullyRestored = false;
            strWhereClause = "";
            outCodeRestoredCompany = "";
            outErrorMsg = "";
            outSendMsgDeleteBackupCompany = false;
            outCancel = false;
            bool hasToGenerateCode = false;
            clsCompaniaNav nav = new clsCompaniaNav();
            if (LibString.Len(valCodeOfCompanyToRestore) > 0) {
                strWhereClause = nav.GetFN_Codigo() + " = " + LibDb.Sql.ToSqlValue(valCodeOfCompanyToRestore);
            }
            DataRow[] rows = LibDb.Db.GetRowsFromXml(LibRestore.PathAndFileNameForTable(nav.GetTableName()), nav.GetTableName(), strWhereClause);
            if (rows != null) {
                if (rows.Length == 1) {
                    nav.SetValuesWithDataRow(rows[0]);
                    // The user is asked whether to continue, and the prompt is told whether a
                    // company with this name already exists.
                    if (!ContinueProcessOfRestoreCompany(nav.Nombre)) {
                        outCancel = true;
                        outErrorMsg = "El proceso fue cancelado por el usuario.";
                    } else {
                        // This must run before InsertCompany. It frees the name and decides
                        // whether the restored company needs a new code.
                        ModifyCompanyNameOnDatabase(nav.Nombre, nav.Codigo, ref outSendMsgDeleteBackupCompany, ref hasToGenerateCode);
                        InsertCompany(nav, hasToGenerateCode);
                        outCodeRestoredCompany = nav.Codigo;
                        boolSuccesfullyRestored = true;
                    }
                } else {
                    outErrorMsg = "La Empresa que se encontraba en el respaldo seleccionado no tiene datos.";
                    outCancel = true;
                }
            }
            return boolSuccesfullyRestored;
        }

        /// <summary>
        /// Checks whether a company with this name already exists, and lets LibRestore ask the user
        /// with that knowledge.
        /// </summary>
        private bool ContinueProcessOfRestoreCompany(string valCompanyName) {
            bool boolResult;
            clsCompaniaNav nav = new clsCompaniaNav();
            boolResult = nav.SearchByFieldString(nav.GetFN_Nombre(), valCompanyName, false);
            return LibRestore.ContinueProcessOfRestoreCompany(valCompanyName, clsCompaniaActual.PromptCompania, boolResult, clsCompaniaActual.Gender);
        }

        /// <summary>
        /// An existing company with the same name gets the erase-me prefix and a new RIF from the Z
        /// series, and is then updated. A failed update only shows a warning. A new code is needed
        /// if that company has the backup's code, or if the backup's code is already in use.
        /// </summary>
        private void ModifyCompanyNameOnDatabase(string valCompanyName, string valCompanyCode, ref bool refSendMsgDeleteBackupCompany, ref bool refHasToGenerateCode) {
            clsCompaniaNav nav = new clsCompaniaNav();
            string strError;
            refHasToGenerateCode = false;
            refSendMsgDeleteBackupCompany = false;
            if (valCompanyName != "") {
                bool found = nav.SearchByFieldString(nav.GetFN_Nombre(), valCompanyName, true);
                if (found) {
                    nav.Nombre = LibRestore.EraseMePrefix() + nav.Nombre;
                    // Removes an earlier company that already carries this prefixed name, before
                    // the current one is renamed to it.
                    DeleteBackupCompanyIfExists(nav.Nombre);
                    nav.NumeroDeRIF = GenerateRifForBackUpCompany(nav.GetTableName(), nav.GetFN_NumeroDeRIF());
                    if (!nav.UpdateRecord(eAccionSR.ConsecutivoGenerado, out strError,false)) {
                        LibMsg.Warning(strError);
                    }
                    refSendMsgDeleteBackupCompany = true;
                    // nav is the renamed existing company, so the restored company can't reuse its
                    // code.
                    if (nav.Codigo == valCompanyCode) {
                        refHasToGenerateCode = true;
                    }
                }
            }
            if (!refHasToGenerateCode) {
                // The code counts as taken if it is found either as given or in the form
                // FillWithCeros produces with length 4.
                refHasToGenerateCode = nav.SearchByCodigo(valCompanyCode, false) || nav.SearchByCodigo(nav.FillWithCeros(valCompanyCode, true, 4), false);
            }
        }

        private void DeleteBackupCompanyIfExists(string valBackUpCompanyNameToErase) {
            clsCompaniaNav nav = new clsCompaniaNav();
            if (nav.SearchByNombre(valBackUpCompanyNameToErase, true)) {
                nav.RestoringData = true;
                nav.DeleteRecord();
            }
            nav = null;
        }

        /// <summary>
        /// Generates the next ten-character consecutive among RIF values selected by the "Z*"
        /// filter. If the result equals "1" padded with zeros to ten characters, it is rebuilt as
        /// 'Z' plus LibString.Mid(strResult, 1), so this first value also begins with 'Z'.
        /// </summary>
        private string GenerateRifForBackUpCompany(string valTableName, string valFieldName) {
            string strResult = LibBaseNavigator.GenerateNextStringConsecutive(valFieldName, valTableName, " WHERE " + LibDb.Sql.SqlValueWithAnd("", valFieldName, "Z*"), true, 10);
            if (strResult == LibText.FillWithChar(eAlignmentType.Right, "1", '0', 10)) {
                strResult = 'Z' + LibString.Mid(strResult, 1);
            }
            return strResult;
        }

        /// <summary>
        /// Inserts the company, with a newly generated code when required. A failed insert only
        /// shows a warning, and the caller still reports success and goes on to restore data.
        /// </summary>
        private void InsertCompany(clsCompaniaNav refInsCompania, bool valHasToGenerateCode) {
            LibRestore.ModifyProgress("Insertando " + refInsCompania.MessageName());
            // The backup's code is kept, before any new code replaces it, so security rows stored
            // under that code can still be matched later.
            mOldCodeCompania = refInsCompania.Codigo;
            if (valHasToGenerateCode) {
                refInsCompania.Codigo = refInsCompania.GeneraElProximoCodigo();
            }
            // This is the backup's consecutive, set by SetValuesWithDataRow. It is captured before
            // InsertRecord and is used by GenericMultiFileFilter.
            mOldConsecutiveCompania = refInsCompania.ConsecutivoCompania;
            string strError = null;
            if (!refInsCompania.InsertRecord(out strError)) {
                LibMsg.Warning(strError);
            }
        }

        /// <summary>
        /// Builds the filter "company consecutive field = backup consecutive" from
        /// mOldConsecutiveCompania. It must be called after InsertCompany has set that field.
        /// </summary>
        private string GenericMultiFileFilter() {
            clsCompaniaNav nav = new clsCompaniaNav();
            return nav.GetFN_ConsecutivoCompania() + " = " + LibDb.Sql.ToSqlValue(mOldConsecutiveCompania);
        }
        #endregion //Private Methods

        #region Restore Single Tables
        /// <summary>
        /// General parameters go through the unique-record path, so OverwriteParameters decides
        /// whether they are deleted. The other catalogs follow OverwriteTables. Clearing the flag
        /// at the end stops both this step and the library step on later restores.
        /// </summary>
        private void RestoreDataSingleTable() {
            if (mIsFirstRestoringOfSingleTables) {
                RestoreDataForClassSingleOfUniqueRecord(new clsParametrosGeneralesNav());
                RestoreDataForClassSingle(new clsCiiuNav());
                RestoreDataForClassSingle(new clsCiudadNav());
                RestoreDataForClassSingle(new clsContadorNav());
                RestoreDataForClassSingle(new clsIpcNav());
                RestoreDataForClassSingle(new clsLeyNav());
                RestoreDataForClassSingle(new clsTarifa2Nav((new clsLeyNav()).MessageName()));
                RestoreDataForClassSingle(new clsValorUTNav());
                RestoreDataForClassSingle(new clsTarifa1Nav((new clsLeyNav()).MessageName()));
                RestoreDataForClassSingle(new clsPaisNav());
                RestoreDataForClassSingle(new clsMonedaNav());
                RestoreDataForClassSingle(new clsMonedaLocalNav());
                mIsFirstRestoringOfSingleTables = false;
            }
        }
        #endregion //Restore Single Tables

        #region Restore Multiple Tables
        /// <summary>
        /// Every table below is read from its own backup file and inserted without a duplicate
        /// check, keeping only the rows that match the backup company's consecutive.
        /// </summary>
        private void RestoreDataRelatedToMultiFileController() {
            string strFilter = GenericMultiFileFilter();
            // Rows are filtered by the code the company had in the backup (mOldCodeCompania), not
            // by the code it has now. InsertCompany assigns mOldCodeCompania for every company
            // restored, whether or not it generated a new code.
            RestoreDataForClassMultiFile(new LibCompanySecurityNav(clsCompaniaActual.TableName, clsCompaniaActual.FieldNameCodigo, clsCompaniaActual.Codigo), "CompanyCode = " + LibDb.Sql.ToSqlValue(mOldCodeCompania));
            RestoreDataForClassMultiFile(new clsActivoEmpresarialNav(), strFilter);
            RestoreDataForClassMultiFile(new clsAEActivoIntangibleNav(), strFilter);
            RestoreDataForClassMultiFile(new clsAEActivoTangibleNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPJ26Nav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPJEstadoDemostrativoFETNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPJEstadoDemostrativoNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPJReajustePorInflacionNav(), strFilter);
            RestoreDataForClassMultiFile(new clsPapelesDeTrabajoNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDetallePapelesDeTrabajoNav(), strFilter);
            RestoreDataForClassMultiFile(new clsEpj28Nav(), strFilter);
            // clsPorcionesNav is restored once per fiscal person type. The legal-person type is
            // restored here and the natural-person type further down, each with the same filter.
            RestoreDataForClassMultiFile(new clsPorcionesNav(eTipoDePersonaFiscal.PersonaJuridica), strFilter);
            RestoreDataForClassMultiFile(new clsForma02Nav(), strFilter);
            RestoreDataForClassMultiFile(new clsRar23Nav(), strFilter);
            RestoreDataForClassMultiFile(new clsRarAccionistaPrincipalNav(), strFilter);
            RestoreDataForClassMultiFile(new clsRarActivoFijoDepreciableNav(), strFilter);
            RestoreDataForClassMultiFile(new clsRarFirmaAutorizadaNav(), strFilter);
            RestoreDataForClassMultiFile(new clsRarOtrosActivosYPasivosNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPN25Nav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPNEstadoDemostrativoFETNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPNEstadoDemostrativoNav(), strFilter);
            RestoreDataForClassMultiFile(new clsDPNReajustePorInflacionNav(), strFilter);
            RestoreDataForClassMultiFile(new clsEpn29Nav(), strFilter);
            RestoreDataForClassMultiFile(new clsPorcionesNav(eTipoDePersonaFiscal.PersonaNatural), strFilter);
            RestoreDataForClassMultiFile(new clsARINav(), strFilter);
        }
        #endregion //Restore Multiple Tables
    }
}
