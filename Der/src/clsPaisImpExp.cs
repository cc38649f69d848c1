/*
 * Import/export adapter for the country table that drives a clsPaisNav navigator through the
 * ILibImpExp calls. InitNavigator must run first, because every other method except
 * ImportFileHeader and SqlDetailExport reads insPais; DestroyNavigator drops it. Each imported
 * line is filled and validated by DistributesFields and then inserted by AddRecord.
 */
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DataTransfering;
using LibCyretra.DefGen;

public class clsPaisImpExp : ILibImpExp
{
   private clsPaisNav insPais; 

   public bool AddRecord(string valTableName) 
   {
      string sError = null;
      bool rDone;
      // After the insert, the data set is refilled and the record cleared so the next line starts
      // from an empty record.
      rDone=insPais.InsertRecord(ref sError);
      insPais.InitAndFillDataSet(eAccionSR.Insertar, "", "");
      insPais.ClrRecord();
      return rDone; 
   }
    
   public void DestroyNavigator(string valTableName) 
   {
      insPais=null;
   }
    
   /// <summary>
   /// Starts from the navigator row's values, then overwrites Codigo and Nombre from the import
   /// row. Validation errors are appended to refErrorLine, separated by spaces, and the method
   /// returns true only when the record is valid.
   /// </summary>
   public bool DistributesFields(DataRow valNavRow, DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine) 
   {
      bool rError=false;
      bool rFaltaCampo=false;
      string sError="";
      insPais.ClrRecord();
      insPais.SetValuesWithDataRow(valNavRow);
      insPais.Codigo=LibImportData.ReadFieldValue(valRow,"Codigo", ref rFaltaCampo);
      insPais.Nombre=LibImportData.ReadFieldValue(valRow,"Nombre", ref rFaltaCampo);
      rError=!insPais.ValidateAll(eAccionSR.Insertar, out sError);
      if(rError) refErrorLine=LibText.AddElementToList(refErrorLine,sError," ");
      return !rError;
   }
    
   public DataTable GetDtNavigator(string valTableName) 
   {
      return insPais.mDataSet.Tables[0];
   }
    
   public string ImportFileHeader(string valTableName) 
   {
      // The header names must match the fields read in DistributesFields and the columns selected
      // in SqlExport.
      return "" +
         "Codigo" + "," +
         "Nombre";
   }
    
   public void InitNavigator(string valTableName) 
   {
      insPais=new clsPaisNav();
      insPais.InitAndFillDataSet(eAccionSR.Insertar, "", "") ;
   }
    
   public LibCollRelatedStrings SqlDetailExport(string valBaseTableName)
   {
	  return null; // No tiene movimientos detalle
   }

   public string SqlExport(string valTableName) 
   {
      string sSql;
      StringBuilder stbComando=new StringBuilder();
      stbComando.Append("SELECT Codigo, Nombre");
      stbComando.Append(" FROM "+insPais.GetTableName());
      sSql=stbComando.ToString();
      return sSql;
   }
}
