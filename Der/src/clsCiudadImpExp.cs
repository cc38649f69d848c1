/*
 * Adapts city records to the generic import/export contract over a clsCiudadNav instance.
 * InitNavigator must run before any member that reads the navigator field, which is null until
 * then. For each imported row, DistributesFields loads and validates it, and AddRecord then
 * inserts it and resets the navigator for the next row.
 */
using System.Data;
using LibCyretra.DataTransfering;
using LibCyretra.Base;
using LibCyretra.DefGen;
using System.Text;
using Der;

class clsCiudadImpExp : ILibImpExp
{
    clsCiudadNav insCiudad;

    public bool AddRecord(string valTableName)
    {
        string strError;
        // Inserts whatever DistributesFields last loaded and returns only the success flag,
        // discarding the error text; the data set is then refilled and the record cleared for the
        // next row.
        bool wRes = insCiudad.InsertRecord(out strError);
        insCiudad.InitAndFillDataSet(eAccionSR.Insertar, "", "");
        insCiudad.ClrRecord();
        return wRes;
    }

    public void DestroyNavigator(string valTableName)
    {
        insCiudad = null;
    }

    public bool DistributesFields(DataRow valNavRow, DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine)
    {
        bool Error = false;
        string ErrorMessage = "";
        insCiudad.ClrRecord();
        insCiudad.SetValuesWithDataRow(valNavRow);
        // Validation runs as an insert; a failure message is appended to refErrorLine with a space
        // separator, and the method returns false.
        Error = !insCiudad.ValidateAll(eAccionSR.Insertar, out ErrorMessage);
        if (Error)
        {
            refErrorLine = LibText.AddElementToList(refErrorLine, ErrorMessage, " ");
        }
        return !Error;
    }

    public System.Data.DataTable GetDtNavigator(string valTableName)
    {
        return insCiudad.mDataSet.Tables[0];
    }

    public string ImportFileHeader(string valTableName)
    {
        return "NombreCiudad";
    }

    public void InitNavigator(string valTableName)
    {
        insCiudad = new clsCiudadNav();           
        insCiudad.InitAndFillDataSet(eAccionSR.Insertar, "", "");

    }

    public LibCyretra.Base.LibCollRelatedStrings SqlDetailExport(string valBaseTableName)
    {
        return null;
    }

    public string SqlExport(string valTableName)
    {
        string wResult;
        StringBuilder wBdr = new StringBuilder();
        // The single exported column matches the header ImportFileHeader returns, so the export
        // and import layouts agree.
        wBdr.Append("SELECT NombreCiudad");
        wBdr.Append(" FROM " + insCiudad.GetTableName());
        wResult = wBdr.ToString();
        return wResult;
    }
}
