/*
 * Plugs the IPC records into the generic import/export machinery. InitNavigator must run first: it
 * creates the navigator and loads its data set in insert mode. GetDtNavigator, DistributesFields,
 * AddRecord and SqlExport all read through the shared insIpc field until DestroyNavigator drops
 * it. On import, DistributesFields maps each file row and, if it is valid, AddRecord stores it.
 * Export selects the same three columns that ImportFileHeader names.
 */
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DataTransfering;
using LibCyretra.DefGen;

namespace Der
{
    internal class clsIpcImpExp : ILibImpExp
    {
        private clsIpcNav insIpc;

        public bool AddRecord(string valTableName)
        {
            bool retorno = false;
            string mParaQueMatricula;
            retorno = insIpc.InsertRecord(out mParaQueMatricula);
            // Reloads the data set after each insert so GetDtNavigator reflects the new record,
            // then clears the record for the next row.
            insIpc.InitAndFillDataSet(eAccionSR.Insertar, "", "");
            insIpc.ClrRecord();
            return retorno;
        }
        public void DestroyNavigator(string valTableName)
        {
            insIpc = null;
        }
        /// <summary>
        /// Starts from a cleared record filled from the navigator row, then overrides only the
        /// month, and only when the import row has a MesNumero column. Validation messages are
        /// appended to refErrorLine, separated by spaces, and the method returns true only when
        /// ValidateAll passes.
        /// </summary>
        public bool DistributesFields(System.Data.DataRow valNavRow, System.Data.DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine)
        {
            bool errorData = false;
            string mDataMessages = "";
            bool isExist = false;
            string mDataTemp = "";
            insIpc.ClrRecord();
            insIpc.SetValuesWithDataRow(valNavRow);
            mDataTemp = LibImportData.ReadFieldValue(valRow, "MesNumero", ref isExist);
            if (isExist)
                insIpc.Mes = (eMes)LibImportData.ToInt(mDataTemp);
            errorData = !insIpc.ValidateAll(eAccionSR.Insertar, out mDataMessages);
            if (errorData == true)
                refErrorLine = LibText.AddElementToList(refErrorLine, mDataMessages, " ");
            return !errorData;
        }
        public DataTable GetDtNavigator(string valTableName)
        {
            return (insIpc.mDataSet.Tables[0]);
        }
        public string ImportFileHeader(string valTableName)
        {
            string retorno;
            retorno = "Ano,MesNumero,Indice";
            return retorno;
        }
        public void InitNavigator(string valTableName)
        {
            insIpc = new clsIpcNav();
            insIpc.InitAndFillDataSet(eAccionSR.Insertar, "", "");
        }
        public LibCollRelatedStrings SqlDetailExport(string valBaseTableName)
        {
            return null;
        }
        public string SqlExport(string valTableName)
        {
            string retorno;
            StringBuilder mQryBld = new StringBuilder();
            // The month is stored as its one-character enum value; it is exported as its number
            // under the header's name MesNumero.
            mQryBld.Append("SELECT Ano," + LibDb.Sql.DbValueToEnum(insIpc.GetFN_Mes()) + " AS MesNumero,Indice");
            mQryBld.Append("\tFROM " + insIpc.GetTableName());
            retorno = mQryBld.ToString();
            return retorno;
        }
    }
}
