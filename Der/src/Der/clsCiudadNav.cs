/*
 * Handles one record of a city table whose only data column is a name, on top of LibBaseNavigator,
 * by overriding the hooks the base class calls for the table name, key, search form, grid,
 * validation, row transfer and table creation. The current record lives in mNombreCiudad and is
 * copied to and from the inherited mDataRow by SetDataSetWithValues and SetValuesWithDataSet. An
 * optional ILibTableNav passed to the constructor is kept in insProcesos and consulted last when
 * deleting. Deletion is refused while any listed table still holds the city name, and default rows
 * are loaded from a country-specific text file.
 */
using System;
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DataTransfering;
using LibCyretra.Navigator;
using LibDb;
using LibSearch = LibCyretra.Navigator.LibSearch;
using LibCyretra.DefGen;

namespace Der
{
    public class clsCiudadNav: LibBaseNavigator
    {
        #region Constructores
        public clsCiudadNav()
            : base() { }

        /// <summary>
        /// Keeps the process object for later delete checks; the parameterless constructor leaves
        /// insProcesos null, so CanBeChoosen and ExecuteProcessBeforeDelete then skip it and allow
        /// the action.
        /// </summary>
        public clsCiudadNav(ILibTableNav refProcesos)
            : base()
        {
            insProcesos = refProcesos;
        }
        #endregion //Constructores
        #region Funciones Públicas
        public override string MessageName()
        {
            return "Ciudad";
        }

        public override string ClassName()
        {
            return "clsCiudadNav";
        }

        /// <summary>
        /// Every table reference in this class, including the list field and the NOT NULL
        /// constraint name, is built from this prefixed name.
        /// </summary>
        public override string GetTableName()
        {
            return GetTablePrefix() + "Ciudad";
        }

        public override void ClrRecord()
        {
            NombreCiudad = "";
        }

        public string NombreCiudad
        {
            get
            {
                return mNombreCiudad;
            }
            // Passes the value through LibString.Mid with length 30, the same width as the
            // VarChar(30) column, the search field and the grid column.
            set
            {
                mNombreCiudad = LibString.Mid(value, 0, 30);
            }
        }
        #endregion

        #region Miembros de LibCyretraDataAccess
        /// <summary>
        /// Only Eliminar is checked; every other action returns true at once.
        /// </summary>
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            bool result = false;
            // Checks run in order and stop at the first table still using the name, which sends a
            // message and leaves result false; the IGDer_ tables go through
            // ExistsValueWithValidation with the product flag, while Compania uses the table
            // prefix and a plain ExistsValue.
            if (valAction == eAccionSR.Eliminar)
            {
                if (LibDb.Db.ExistsValueWithValidation("IGDer_ActivoEmpresarial", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Activo Empresarial (Forma 31)", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValue(GetTablePrefix() + "Compania", "Ciudad", Sql.ToSqlValue(NombreCiudad)))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, clsLibComun.PromptCompania(), eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_Forma02", "CiudadLugar", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Forma 02", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_DPJ26", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración definitiva de Rentas y Pago para Personas Jurídicas (DPJ-26)", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_Epj28", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración Estimada de Rentas y Pago para Personas Jurídicas (EPJ-28)", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_Rar23", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Ajuste Inicial por Inflación (RAR-23)", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_DPN25", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración definitiva de Rentas y Pago para Personas Naturales (DPN-25)", eGender.Masculine, valShowMessage);
                }
                else if (LibDb.Db.ExistsValueWithValidation("IGDer_EPN29", "CiudadDePago", Sql.ToSqlValue(NombreCiudad), LibDefGen.IsProduct(LibProduct.GetInitialsDer())))
                {
                    SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración Estimada de Rentas y Pago para Personas Naturales (EPN-29)", eGender.Masculine, valShowMessage);
                }
                else if (insProcesos == null)
                {
                    result = true;
                }
                else
                {
                    // Otherwise the process object decides, using the current mDataRow.
                    result = insProcesos.CanBeChoosen(mDataRow, valAction, valShowMessage);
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
        public override void GL_CreateControls(LibFrmSearch refForm)
        {
            LibSearch.AddControlLabel(refForm, "Nombre", true, 10, 10);
            LibSearch.AddControlString(refForm, "NombreCiudad", 30, 120, 10, 190, 20);
        }
        /// <summary>
        /// Opens the edit form on a fresh record that shares insProcesos; the form is shown as a
        /// child of the main form only if that record is found at the selected row and the form
        /// accepts the values.
        /// </summary>
        public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
        {
            frmCiudadInput frmInput = new frmCiudadInput();
            clsCiudadNav CiudadRecord = new clsCiudadNav(insProcesos);
            if (CiudadRecord.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
            {
                frmInput.MdiParent = LibDefGen.MainForm;
                if (frmInput.InitLookAndFeelAndSetValues(valAction, CiudadRecord, refForm))
                {
                    frmInput.Show();
                }
            }
        }
        /// <summary>
        /// Qualifies the column with the prefixed table name, giving GetTableName() +
        /// ".NombreCiudad".
        /// </summary>
        public override string GL_FieldsForList()
        {
            string tempRes = GetTableName() + ".NombreCiudad";
            return tempRes;
        }

        public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
        {
            refFieldFormat.Add("NombreCiudad", "Nombre", 30);
        }

        public override string PrimaryKeyFields()
        {
            return "NombreCiudad";
        }
        /// <summary>
        /// Counts the record as changed when the stored column is null or differs from the current
        /// property value.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser()
        {
            bool result = false;
            if (FieldIsNullOrDifferentTo("NombreCiudad", NombreCiudad))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Writes the property into mDataRow only when the column exists.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            if (ColumnInTable("NombreCiudad"))
            {
                mDataRow["NombreCiudad"] = NombreCiudad;
            }

        }

        /// <summary>
        /// A null column leaves NombreCiudad at its previous value, so ClrRecord should come first
        /// when loading a different row.
        /// </summary>
        public override void SetValuesWithDataSet()
        {
            if (mDataRow == null)
            {
                return;
            }
            if (ColumnInTable("NombreCiudad") && !LibConvert.IsNull(mDataRow["NombreCiudad"]))
            {
                NombreCiudad = mDataRow["NombreCiudad"].ToString();
            }
        }

        /// <summary>
        /// Builds the CREATE TABLE text with a NOT NULL VarChar(30) name column, whose constraint
        /// is named "nn" + table name + "NombreCiud", and a timestamp column; uniqueness of the
        /// name is enforced by IsValidNombreCiudad, not by this statement.
        /// </summary>
        public override string SQLCreateTable()
        {
            string result = "";
            StringBuilder strBldCreateTable = new StringBuilder();
            result = "";

            strBldCreateTable.Append(Sql.CreateTable(GetTableName())
                                     + " ( ");
            strBldCreateTable.Append("NombreCiudad" + Sql.VarCharTypeForDb(30) + " CONSTRAINT nn"
                                     + GetTableName() + "NombreCiud NOT NULL, ");
            strBldCreateTable.Append(GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")");
            result = strBldCreateTable.ToString();
            return result;
        }

        /// <summary>
        /// Starts from an empty where clause, adds the name condition, and lets valSetValues decide
        /// whether the found row loads into this object.
        /// </summary>
        public bool SearchByNombreCiudad(string valNombreCiudad, bool valSetValues)
        {
            string sqlSelect = "";
            sqlSelect = Sql.SqlValueWithAnd(sqlSelect, "NombreCiudad", valNombreCiudad);
            return SearchBySqlWhereClause(sqlSelect, valSetValues);
        }
        public void RealizaLosCalculos()
        {

        }

        /// <summary>
        /// Only the name is validated; the message accumulated there is handed back through
        /// outErrorMessage.
        /// </summary>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string errorMessage = "";
            bool result = true;
            result = IsValidNombreCiudad(valAction, NombreCiudad, ref errorMessage);
            outErrorMessage = errorMessage;
            return result;
        }
        public bool IsValidNombreCiudad(eAccionSR valAction, string valNombreCiudad, ref string refErrorMessage)
        {
            bool result = true;
            // Queries and deletes skip validation entirely.
            if (valAction == eAccionSR.Consultar || valAction == eAccionSR.Eliminar)
            {
                return true;
            }
            // Trimming first means a name of only spaces becomes "" and fails as a required field,
            // returning before the duplicate lookup.
            valNombreCiudad = LibString.Trim(valNombreCiudad);
            if (valNombreCiudad == "")
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField("NombreCiudad"));
                result = false;
                return result;
            }
            // The duplicate lookup runs on insert, or on edit only when the name differs from the
            // stored original, so an unchanged record never collides with itself; renaming "A" to
            // "B" fails if "B" already exists.
            if (valAction == eAccionSR.Insertar || !OriginalValueIsEqualTo("NombreCiudad", valNombreCiudad))
            {
                if (SearchByFieldString("NombreCiudad", valNombreCiudad, false))
                {
                    refErrorMessage = BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist("NombreCiudad"));
                    result = false;

                }
            }
            return result;
        }

        /// <summary>
        /// Clearing first keeps values from an earlier record out of the insert when valRow lacks a
        /// column.
        /// </summary>
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {
            ClrRecord();
            SetValuesWithDataRow(valRow);
            return InsertRecord(out outErrorMsg);
        }

        /// <summary>
        /// Reads Ciudad.txt from the common tables folder for the country and imports it through
        /// clsCiudadImpExp; the flag is true when called from table creation and false for a
        /// reinstall.
        /// </summary>
        private void LeeArchivoYGrabaRegistrosEnLaTabla(bool valInvokedFromCreateTable)
        {
            LibFrmInstallTable frmForm;
            string inFileNameWithPath;

            inFileNameWithPath = LibCyretra.DefGen.LibWorkPaths.PathOfCommonTablesForCountry(clsDefProg.Pais()) + "Ciudad.txt";
            frmForm = new LibFrmInstallTable(valInvokedFromCreateTable, inFileNameWithPath, MessageName(), GetTableName(), new clsCiudadImpExp());
            frmForm.StartInstallProcess();
        }

        public override void InsertDefaultRecords()
        {
            LeeArchivoYGrabaRegistrosEnLaTabla(true);
        }

        public void ReinstalarDatos()
        {
            LeeArchivoYGrabaRegistrosEnLaTabla(false);
        }
        /// <summary>
        /// Deletion proceeds when there is no process object; otherwise it proceeds only if the
        /// process object's pre-delete work on mDataRow returns true.
        /// </summary>
        public override bool ExecuteProcessBeforeDelete()
        {
            if (insProcesos == null)
            {
                return true;
            }
            return insProcesos.DoProcessBeforeDelete(mDataRow);
        }

        #endregion
        #region Variables Locales
        /// <summary>
        /// Backing store for NombreCiudad, filled through its setter.
        /// </summary>
        private string mNombreCiudad;
        /// <summary>
        /// Optional; null unless the second constructor was used.
        /// </summary>
        private LibCyretra.Navigator.ILibTableNav insProcesos;
        #endregion //Variables Locales
    }
} //Fin del Namespace
