/*
 * Adapts clsCiiuNav to the ILibImpExp import/export contract, using the columns Codigo,
 * Descripcion and EsTitulo for both the import header and the export query. InitNavigator creates
 * the navigator and fills its data set. For each imported row, DistributesFields loads and
 * validates the record and AddRecord inserts it. Every other member reads insCiiu, so
 * InitNavigator must run first, and again after DestroyNavigator drops the instance.
 */
using System.Text;
using LibCyretra.Base;
using System.Data;
using LibCyretra.DefGen;
using LibCyretra.DataTransfering;

namespace Der {
	class clsCiiuImpExp : ILibImpExp {
		clsCiiuNav insCiiu;
		#region ILibImpExp Members
		public bool AddRecord(string valTableName) {
			string vErrorMessageLog;
			// The insert's error text is discarded and only the success flag is returned;
			// refilling the data set and clearing the record leave the navigator ready for the
			// next row.
			bool vResult = insCiiu.InsertRecord(out vErrorMessageLog);
			insCiiu.InitAndFillDataSet(eAccionSR.Insert);
			insCiiu.ClrRecord();
			return vResult;
		}

		public void DestroyNavigator(string valTableName) {
			insCiiu = null;
		}


		/// <summary>
		/// The record is built only from valNavRow; valRow is not read. Returns true when
		/// ValidateAll passes, otherwise appends the field errors to refErrorLine after a space and
		/// returns false.
		/// </summary>
		public bool DistributesFields(System.Data.DataRow valNavRow, System.Data.DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine) {
			bool vIsInvalid = false;
			string vFieldErrorList = "";
			insCiiu.ClrRecord();
			insCiiu.SetValuesWithDataRow(valNavRow);
			vIsInvalid = !insCiiu.ValidateAll(eAccionSR.Insert, out vFieldErrorList);
			if (vIsInvalid) {
				refErrorLine = LibText.AddElementToList(refErrorLine, vFieldErrorList, " ");
			}
			return !vIsInvalid;
		}

		public System.Data.DataTable GetDtNavigator(string valTableName) {
			return insCiiu.mDataSet.Tables[0];
		}

		public string ImportFileHeader(string valTableName) {
			StringBuilder vSb = new StringBuilder();
			vSb.Append("Codigo,Descripcion,EsTitulo");
			return vSb.ToString();
		}

		public void InitNavigator(string valTableName) {
			insCiiu = new clsCiiuNav();
			insCiiu.InitAndFillDataSet(eAccionSR.Insert);
		}

		public LibCollRelatedStrings SqlDetailExport(string valBaseTableName) {
			// Returning null means no detail tables are exported.
			return null;
		}

		public string SqlExport(string valTableName) {
			string vSql;
			StringBuilder vSb = new StringBuilder();
			vSb.Append("SELECT Codigo,Descripcion,EsTitulo");
			vSb.Append("\tFROM " + insCiiu.GetTableName());
			vSql = vSb.ToString();
			return vSql;
		}
		#endregion
	} //End of class clsCiiuImpExp
} //End of namespace Der
