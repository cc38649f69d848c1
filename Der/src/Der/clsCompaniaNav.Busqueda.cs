/*
 * Connects the taxpayer navigator to the generic search form. The form gets three filter boxes and
 * a sort choice. The query fetches four columns, and the grid shows three of them. Picking a row
 * loads it into a new navigator, which feeds the input form.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
   /// <summary>The taxpayer in the search list (LibFrmSearch): search fields, columns and the input form it opens.</summary>
   public partial class clsCompaniaNav {
      public override void GL_CreateControls(LibFrmSearch refForm) {
         LibSearch.AddControlLabel(refForm, "Código", true, 10, 10);
         // The 10, 50 and 10 passed here match the widths SQLCreateTable gives Codigo, Nombre and
         // NumeroDeRIF.
         LibSearch.AddControlString(refForm, GetFN_Codigo(), 10, 120, 10, 80, 20);
         LibSearch.AddControlLabel(refForm, "Nombre", true, 10, 35);
         LibSearch.AddControlString(refForm, GetFN_Nombre(), 50, 120, 35, 250, 20);
         LibSearch.AddControlLabel(refForm, "Nº R.I.F.", true, 10, 60);
         LibSearch.AddControlString(refForm, GetFN_NumeroDeRIF(), 10, 120, 60, 80, 20);
         LibCollRelatedStrings vOrden = new LibCollRelatedStrings();
         vOrden.Add("Código", GetTableName() + "." + GetFN_Codigo());
         vOrden.Add("Nombre", GetTableName() + "." + GetFN_Nombre());
         vOrden.Add("Nº R.I.F.", GetTableName() + "." + GetFN_NumeroDeRIF());
         LibSearch.AddSortOrderComboBox(refForm, vOrden);
      }

      public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
         clsCompaniaNav vNav = new clsCompaniaNav();
         // The input form opens only when the chosen row is found and the form's setup returns
         // true; otherwise nothing is shown.
         if (vNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
            frmCompaniaInput vInput = new frmCompaniaInput();
            vInput.MdiParent = LibDefGen.MainForm;
            if (vInput.InitLookAndFeelAndSetValues(valAction, vNav, refForm)) {
               vInput.Show();
            }
         }
      }

      public override string GL_FieldsForList() {
         // ConsecutivoCompania is the primary key. It is fetched, but GL_GridFieldsFormat gives it
         // no column.
         return GetTableName() + "." + GetFN_Codigo() + ", " + GetTableName() + "." + GetFN_Nombre() + ", "
            + GetTableName() + "." + GetFN_NumeroDeRIF() + ", " + GetTableName() + "." + GetFN_ConsecutivoCompania();
      }

      public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
         refFieldFormat.Add(GetFN_Codigo(), "Código", 10);
         refFieldFormat.Add(GetFN_Nombre(), "Nombre", 40);
         refFieldFormat.Add(GetFN_NumeroDeRIF(), "Nº R.I.F.", 12);
      }
   }
}
