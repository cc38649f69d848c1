/*
 * Adapts the local-currency navigator to the ILibImpExp import/export contract, with one navigator
 * in insMonedaLocal shared by every method. InitNavigator must run first: it creates the navigator
 * and fills its data set, and the other methods dereference it. For each imported row,
 * DistributesFields loads the navigator row, overwrites the seven columns and validates. AddRecord
 * then inserts the record and refills the data set for the next row. SqlExport builds the SELECT
 * for export, and DestroyNavigator drops the navigator.
 */
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DataTransfering;
using LibCyretra.DefGen;

public class clsMonedaLocalImpExp : ILibImpExp {
	/// <summary>
	/// Created by InitNavigator and set to null by DestroyNavigator; every other member
	/// dereferences it.
	/// </summary>
	private clsMonedaLocalNav insMonedaLocal;

    #region Metodos Implementados
    public bool AddRecord(string valTableName) {
        string vErrorMsg;
        // InsertRecord's error message is not passed on; the caller sees only the boolean result.
        bool vResult = insMonedaLocal.InsertRecord(out vErrorMsg);
        // Refilling the data set and then clearing the record leaves a fresh navigator table and
        // empty fields for the next DistributesFields call.
        insMonedaLocal.InitAndFillDataSet(eAccionSR.Insert);
        insMonedaLocal.ClrRecord();
        return vResult;
    }

    public void DestroyNavigator(string valTableName) {
        insMonedaLocal = null;
    }

    public bool DistributesFields(DataRow valNavRow, DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine) {
        bool vIsInvalid = false, vError = false;
        string vMsgNoImportedField = "";
        // Clears, then copies the navigator row's values, before overwriting the seven imported
        // columns, so any other field keeps the value from valNavRow.
        insMonedaLocal.ClrRecord();
        insMonedaLocal.SetValuesWithDataRow(valNavRow);
        insMonedaLocal.CodigoPais = LibImportData.ReadFieldValue(valRow, "CodigoPais", ref vError);
        insMonedaLocal.CodigoMoneda = LibImportData.ReadFieldValue(valRow, "CodigoMoneda", ref vError);
        insMonedaLocal.CodigoMonedaAnt = LibImportData.ReadFieldValue(valRow, "CodigoMonedaAnt", ref vError);
        insMonedaLocal.FactorDeConversion = LibConvert.ToDec(LibImportData.ReadFieldValue(valRow, "FactorDeConversion", ref vError));
        insMonedaLocal.NumeroDecimales = LibConvert.ToInt(LibImportData.ReadFieldValue(valRow, "NumeroDecimales", ref vError));
        insMonedaLocal.VigenteDesde = LibConvert.ToDate(LibImportData.ReadFieldValue(valRow, "VigenteDesde", ref vError));
        insMonedaLocal.VigenteHasta = LibConvert.ToDate(LibImportData.ReadFieldValue(valRow, "VigenteHasta", ref vError));
        
        // vIsInvalid holds true when validation failed; the method returns its
        // negation, meaning success.
        vIsInvalid = !insMonedaLocal.ValidateAll(eAccionSR.Insert, out vMsgNoImportedField);
        if (vIsInvalid) {
            // Each failing row appends its validation message to the caller's running error line,
            // separated by a space.
            refErrorLine = LibText.AddElementToList(refErrorLine, vMsgNoImportedField, " ");
        }
        
        return !vIsInvalid;

    }

    public DataTable GetDtNavigator(string valTableName) {
	    return insMonedaLocal.mDataSet.Tables[0];
    }

    public string ImportFileHeader(string valTableName) {
        // Lists the same seven columns, in the same order, as the SELECT built in SqlExport.
        return "CodigoPais,CodigoMoneda,CodigoMonedaAnt,FactorDeConversion,NumeroDecimales,VigenteDesde,VigenteHasta";
    }

    public void InitNavigator(string valTableName) {
        insMonedaLocal = new clsMonedaLocalNav();
        insMonedaLocal.InitAndFillDataSet(eAccionSR.Insert);
    }

    public LibCyretra.Base.LibCollRelatedStrings SqlDetailExport(string valBaseTableName) {
        // No detail tables are exported for this table.
        return null;
    }

    public string SqlExport(string valTableName) {
        string vResult;
        StringBuilder vSql = new StringBuilder();
        vSql.Append("SELECT CodigoPais, CodigoMoneda, CodigoMonedaAnt, FactorDeConversion, NumeroDecimales, VigenteDesde, VigenteHasta");
        vSql.Append(" FROM " + insMonedaLocal.GetTableName());
        vResult = vSql.ToString();
        return vResult;
    }

    #endregion
}
