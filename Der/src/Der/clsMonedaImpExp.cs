/*
 * Adapts clsMonedaNav to the ILibImpExp import/export contract for the columns Codigo, Nombre,
 * Simbolo and Activa. InitNavigator creates the navigator and fills its data set. For each
 * imported row, DistributesFields builds and validates the record and AddRecord inserts it. Every
 * other member reads insMoneda, so InitNavigator must run first, and again after DestroyNavigator
 * drops the instance. SqlDetailExport returns null, so no detail tables are exported.
 */
using System.Text;
using LibCyretra.Base;
using System.Data;
using LibCyretra.DefGen;
using LibCyretra.DataTransfering;

namespace Der {
	public class clsMonedaImpExp : ILibImpExp {
		clsMonedaNav insMoneda;
		#region ILibImpExp Members
		public bool AddRecord(string valTableName) {
			string vErrorMessageLog;
			// The insert's error text is dropped and only the success flag is returned; refilling
			// the data set and clearing the record prepare the navigator for the next row.
			bool vResult = insMoneda.InsertRecord(out vErrorMessageLog);
			insMoneda.InitAndFillDataSet(eAccionSR.Insert);
			insMoneda.ClrRecord();
			return vResult;
		}

		public void DestroyNavigator(string valTableName) {
			insMoneda = null;
		}

		public bool DistributesFields(DataRow valNavRow, DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine) {
			bool vIsInvalid = false;
			bool vErrorImport = false;
			string vFieldErrorList = "";
			insMoneda.ClrRecord();
			// Values from the navigator row are loaded first, and the four import columns then
			// overwrite them; Activa is converted to a bool with LibConvert.SNToBool.
			insMoneda.SetValuesWithDataRow(valNavRow);
			insMoneda.Codigo = LibImportData.ReadFieldValue(valRow, "Codigo", ref vErrorImport);
			insMoneda.Nombre = LibImportData.ReadFieldValue(valRow, "Nombre", ref vErrorImport);
			insMoneda.Simbolo = LibImportData.ReadFieldValue(valRow, "Simbolo", ref vErrorImport);
			insMoneda.Activa = LibConvert.SNToBool(LibImportData.ReadFieldValue(valRow, "Activa", ref vErrorImport));
			// Returns true only when ValidateAll passes; on failure the field errors are appended
			// to refErrorLine after a space.
			vIsInvalid = !insMoneda.ValidateAll(eAccionSR.Insert, out vFieldErrorList);
			if (vIsInvalid) {
				refErrorLine = LibText.AddElementToList(refErrorLine, vFieldErrorList, " ");
			}
			return !vIsInvalid;
		}

		public DataTable GetDtNavigator(string valTableName) {
			return insMoneda.mDataSet.Tables[0];
		}

		public string ImportFileHeader(string valTableName) {
			StringBuilder vSb = new StringBuilder();
			vSb.Append("Codigo,Nombre,Simbolo,Activa");
			return vSb.ToString();
		}

		public void InitNavigator(string valTableName) {
			insMoneda = new clsMonedaNav();
			insMoneda.InitAndFillDataSet(eAccionSR.Insert);
		}

		public LibCollRelatedStrings SqlDetailExport(string valBaseTableName) {
			return null;
		}

		public string SqlExport(string valTableName) {
			string vSql;
			StringBuilder vSb = new StringBuilder();
			// Export includes every column listed in the import header.
			vSb.Append("SELECT Codigo, Nombre, Simbolo, Activa");
			vSb.Append(" FROM " + insMoneda.GetTableName());
			vSql = vSb.ToString();
			return vSql;
		}
		#endregion
	} //End of class clsMonedaImpExp
} //End of namespace Der
