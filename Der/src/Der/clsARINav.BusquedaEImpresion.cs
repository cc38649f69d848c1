using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;

namespace Der {
   /// <summary>The ARI search list, the opening of the chosen form and its printing.</summary>
   public partial class clsARINav {
      public override void GL_CreateControls(LibFrmSearch refForm) {
         LibSearch.AddControlLabel(refForm, "Fecha", true, 10, 10);
         LibSearch.AddControlDate(refForm, GetFN_FechaIndice(), 120, 10, 80);
      }

      /// <summary>
      /// Opens the chosen row in a new navigator: Imprimir in the print form, every other action in
      /// the input form. The menu's Modificar and Navegar reach the input form as the actions it
      /// handles, Actualizar and Mostrar.
      /// </summary>
      public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
         clsARINav vNav = new clsARINav();
         if (!vNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
            return;
         }
         if (valAction == eAccionSR.Imprimir) {
            frmAriImprimir vImprimir = new frmAriImprimir();
            vImprimir.MdiParent = LibDefGen.MainForm;
            if (vImprimir.InitLookAndFeelAndSetValues(valAction, vNav, refForm)) {
               vImprimir.Show();
            }
         } else {
            if (valAction == eAccionSR.Modificar) {
               valAction = eAccionSR.Actualizar;
            } else if (valAction == eAccionSR.Navegar) {
               valAction = eAccionSR.Mostrar;
            }
            frmARIInput vInput = new frmARIInput(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), valAction);
            vInput.MdiParent = LibDefGen.MainForm;
            if (vInput.InitLookAndFeelAndSetValues(vNav, refForm)) {
               vInput.Show();
            }
         }
      }

      public override string GL_FieldsForList() {
         return GetTableName() + "." + GetFN_FechaIndice() + ", " + GetTableName() + "." + GetFN_Porcentaje() + ", "
            + GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla();
      }

      public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
         refFieldFormat.Add(GetFN_FechaIndice(), "Fecha", 10);
         refFieldFormat.AddDecimal(GetFN_Porcentaje(), "Porcentaje", 10, 10);
      }

      /// <summary>The list shows only the forms of the current company.</summary>
      public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
         string S = "SELECT " + GL_FieldsForList() + " FROM " + GetTableName();
         S += LibDb.Sql.WhereSql(LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania));
         return S + valOrderBySql;
      }

      /// <summary>Prints the form in the chosen model; an error is shown and not rethrown.</summary>
      public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla) {
         try {
            new clsARIId(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, "ARI").PrintReport();
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }
   }
}
