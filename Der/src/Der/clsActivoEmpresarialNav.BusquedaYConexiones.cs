using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;

namespace Der {
   /// <summary>
   /// The Forma 31 search list, the opening of the chosen return, the connections with the
   /// definitive return and with last year's Forma 31, and printing.
   /// </summary>
   public partial class clsActivoEmpresarialNav {
      public override void GL_CreateControls(LibFrmSearch refForm) {
         LibSearch.AddControlLabel(refForm, "Fecha Hasta", true, 10, 10);
         LibSearch.AddControlDate(refForm, GetFN_FechaHasta(), 120, 10, 80);
      }

      /// <summary>
      /// Opens the chosen row, with its asset rows, in a new navigator: Imprimir in the print form,
      /// every other action in the input form. The menu's Anular voids the return, which the input
      /// form does as Eliminar.
      /// </summary>
      public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
         clsActivoEmpresarialNav vNav = new clsActivoEmpresarialNav();
         if (!vNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
            return;
         }
         vNav.SearchAndSetDetailValuesWithDataSet();
         if (valAction == eAccionSR.Imprimir) {
            frmActivoEmpresarialImprimir vImprimir = new frmActivoEmpresarialImprimir();
            vImprimir.MdiParent = LibDefGen.MainForm;
            if (vImprimir.InitLookAndFeelAndSetValues(valAction, vNav, refForm)) {
               vImprimir.Show();
            }
         } else {
            frmActivoEmpresarialInput vInput = new frmActivoEmpresarialInput();
            vInput.MdiParent = LibDefGen.MainForm;
            if (vInput.InitLookAndFeelAndSetValues(valAction == eAccionSR.Anular ? eAccionSR.Eliminar : valAction, vNav, refForm)) {
               vInput.Show();
            }
         }
      }

      public override string GL_FieldsForList() {
         return GetTableName() + "." + GetFN_FechaDesde() + ", " + GetTableName() + "." + GetFN_FechaHasta() + ", " + GetTableName() + "." + GetFN_ImpuestoPorPagar() + ", "
            + GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla();
      }

      public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
         refFieldFormat.Add(GetFN_FechaDesde(), "Fecha Desde", 10);
         refFieldFormat.Add(GetFN_FechaHasta(), "Fecha Hasta", 10);
         refFieldFormat.AddDecimal(GetFN_ImpuestoPorPagar(), "Impuesto por Pagar", 20, 20);
      }

      /// <summary>The list shows only the returns of the current company.</summary>
      public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
         string S = "SELECT " + GL_FieldsForList() + " FROM " + GetTableName();
         S += LibDb.Sql.WhereSql(LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania));
         return S + valOrderBySql;
      }

      /// <summary>Prints the return in the chosen model; an error is shown and not rethrown.</summary>
      public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla, DateTime valFechaRepLegal, string valCiudadRepLegal) {
         try {
            new clsActivoEmpresarialId(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, MessageName(), valFechaRepLegal, valCiudadRepLegal).PrintReport();
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }

      #region Conexiones
      /// <summary>Connects with the definitive return and with last year's Forma 31.</summary>
      public void ConectaTodo(bool valMostrarMensaje) {
         ConectaLaDefinitiva(valMostrarMensaje);
         BuscaDatosIAEF03Anterior(valMostrarMensaje);
      }

      /// <summary>
      /// Takes as income tax caused (C8) the tax determined in the definitive return of the same
      /// period end (DPJ-26 for a legal person, DPN-25 for a natural one; its last substitute when
      /// there is one). When lines 7 and 8 are prorated the tax keeps only the IAE months too.
      /// </summary>
      public bool ConectaLaDefinitiva(bool valMostrarMensaje) {
         bool vEncontrada;
         decimal vImpuesto = 0;
         if (clsCompaniaActual.EsUnaPersonaJuridica()) {
            clsDPJ26Nav vDPJ26 = new clsDPJ26Nav();
            vEncontrada = vDPJ26.BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(FechaHasta);
            if (vEncontrada) {
               vImpuesto = vDPJ26.TotalImpuestoDeterminado;
            }
         } else {
            clsDPN25Nav vDPN25 = new clsDPN25Nav();
            vEncontrada = vDPN25.BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(FechaHasta);
            if (vEncontrada) {
               vImpuesto = vDPN25.TotalImpuestoDeterminado;
            }
         }
         if (vEncontrada) {
            ISLRCausadoEnElEjercicio = AplicaProrrateo(eCasillaDeProrrateoIAE.Casillas7y8) ? Prorratea(vImpuesto) : vImpuesto;
         } else if (valMostrarMensaje) {
            LibMsg.Information("No se encontró la Declaración Definitiva del ejercicio que termina el " + LibConvert.ToStr(FechaHasta, "dd/MM/yyyy") + ".", MessageName());
         }
         return vEncontrada;
      }

      /// <summary>
      /// Copies the closing values of last year's Forma 31 (the one of the current company ending the
      /// day before FechaDesde) as this year's opening values: the capital and every asset row.
      /// </summary>
      public bool BuscaDatosIAEF03Anterior(bool valMostrarMensaje) {
         clsActivoEmpresarialNav vAnterior = new clsActivoEmpresarialNav();
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         vWhere = LibDb.Sql.SqlDateValueWithAnd(vWhere, GetFN_FechaHasta(), FechaDesde.AddDays(-1));
         if (!vAnterior.SearchBySqlWhereClause(vWhere, true)) {
            if (valMostrarMensaje) {
               LibMsg.Information("No se encontró la " + MessageName() + " del ejercicio anterior.", MessageName());
            }
            return false;
         }
         vAnterior.SearchAndSetDetailValuesWithDataSet();
         CapitalInicioEjercicio = vAnterior.CapitalFinalEjercicio;
         for (int i = 0; i < NumeroDeFilasAEActivoTangible; i++) {
            mArrayAEActivoTangible[i].ValorInicialAjustado = vAnterior.ArrayAEActivoTangible[i].ValorFinalAjustado;
         }
         for (int i = 0; i < NumeroDeFilasAEActivoIntangible; i++) {
            mArrayAEActivoIntangible[i].ValorInicialAjustado = vAnterior.ArrayAEActivoIntangible[i].ValorFinalAjustado;
         }
         return true;
      }
      #endregion Conexiones
   }
}
