using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;

namespace Der {
   /// <summary>The RAR 23 search list, the opening of the chosen return and its printing.</summary>
   public partial class clsRar23Nav {
      public override void GL_CreateControls(LibFrmSearch refForm) {
         LibSearch.AddControlLabel(refForm, "Fecha Hasta", true, 10, 10);
         LibSearch.AddControlDate(refForm, GetFN_FechaHasta(), 120, 10, 80);
      }

      /// <summary>
      /// Opens the chosen row, with its detail rows, in a new navigator: the menu's Desglose (the
      /// breakdown) in the print form, which prints, every other action in the input form.
      /// </summary>
      public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
         clsRar23Nav vNav = new clsRar23Nav();
         if (!vNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
            return;
         }
         vNav.SearchAndSetDetailValuesWithDataSet();
         if (valAction == eAccionSR.Desglose || valAction == eAccionSR.Imprimir) {
            frmRar23Imprimir vImprimir = new frmRar23Imprimir();
            vImprimir.MdiParent = LibDefGen.MainForm;
            if (vImprimir.InitLookAndFeelAndSetValues(eAccionSR.Imprimir, vNav, refForm)) {
               vImprimir.Show();
            }
         } else {
            frmRar23Input vInput = new frmRar23Input();
            vInput.MdiParent = LibDefGen.MainForm;
            if (vInput.InitLookAndFeelAndSetValues(valAction, vNav, refForm)) {
               vInput.Show();
            }
         }
      }

      public override string GL_FieldsForList() {
         return GetTableName() + "." + GetFN_FechaHasta() + ", " + GetTableName() + "." + GetFN_TotalCantidadAPagar() + ", "
            + GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla();
      }

      public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
         refFieldFormat.Add(GetFN_FechaHasta(), "Fecha Hasta", 10);
         refFieldFormat.AddDecimal(GetFN_TotalCantidadAPagar(), "Cantidad a Pagar", 20, 20);
      }

      /// <summary>The list shows only the returns of the current company.</summary>
      public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
         string S = "SELECT " + GL_FieldsForList() + " FROM " + GetTableName();
         S += LibDb.Sql.WhereSql(LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania));
         return S + valOrderBySql;
      }

      /// <summary>Prints the return in the chosen model; an error is shown and not rethrown.</summary>
      public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla,
            DateTime valFechaRepLegal, string valCiudadRepLegal, decimal valMontoCuota, DateTime valFechaDesde, DateTime valFechaContador) {
         try {
            new clsRar23Id(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, MessageName(), valFechaRepLegal, valCiudadRepLegal,
               valMontoCuota, valFechaDesde, valFechaContador).PrintReport();
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }
   }
}
