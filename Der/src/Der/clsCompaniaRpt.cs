/*
 * Sets up the company reports, which are built with ActiveReports. Each public Configura method
 * follows the same path. It loads a layout file chosen by RpxFileName, binds the report to the
 * given SQL, and only when both succeed fills in the title, emission date, sort label, field
 * bindings, page header, no-data event and portrait margins. The title is the ReportName prefix
 * plus the caller's month or planilla text. Callers must check the returned bool, because on
 * failure none of the labels or fields are configured.
 */
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
   public class clsCompaniaRpt {
      public clsCompaniaRpt() {
      }
      /// <summary>
      /// Maps a report kind to its layout name, passed without an extension to
      /// LibWorkPaths.PathOfRpxFile. Ninguno, or any value not listed, yields an empty string.
      /// </summary>
      private string RpxFileName(eTipoInforme valInforme) {
         switch (valInforme) {
            case eTipoInforme.InformexMesDeCierre:     return "rpxListaDeCompaniasPorMesDeCierre";
            case eTipoInforme.ListaDeDeclaraciones:    return "rpxListadoDeDeclaracionesDefinitivas";
            case eTipoInforme.InformeDeEstimadas:      return "rpxInformeDeEstimadas";
            default:                                   return "";
         }
      }

      /// <summary>
      /// Returns the title prefix. Callers append text directly to it, so the prefixes end in a
      /// space: for example "Listado de Declaraciones " + "RAR" gives "Listado de Declaraciones
      /// RAR".
      /// </summary>
      private string ReportName(eTipoInforme valInforme) {
         switch (valInforme) {
            case eTipoInforme.InformexMesDeCierre:     return "Contribuyentes con Fecha de Cierre en el Mes de ";
            case eTipoInforme.InformeDeEstimadas:      return "Contribuyentes que Presentan Estimada en el Mes de ";
            case eTipoInforme.ListaDeDeclaraciones:    return "Listado de Declaraciones ";
            default:                                   return "";
         }
      }

      /// <summary>
      /// Casting an int to the enum does not check its range, so any integer other than 1, 2 or 3
      /// falls to the default case and returns an empty string.
      /// </summary>
      public string ReportName(int valInforme) {
         return this.ReportName((eTipoInforme)valInforme);
      }

      public bool ConfiguraInformeXMesDeCierre(DataDynamics.ActiveReports.ActiveReport3 refRpt, string valSql,
                                               string valOrdenadoPor, string valMes) {
         string PathOfRpxFile = "";
         bool Resultado = false;

         // The full title, including the month, is passed along with the layout name to build the
         // path. The other two arguments go to the library unchanged.
         PathOfRpxFile = LibCyretra.DefGen.LibWorkPaths.PathOfRpxFile(this.RpxFileName(eTipoInforme.InformexMesDeCierre),
                                                      this.ReportName(eTipoInforme.InformexMesDeCierre) + valMes, true, LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials);
         // The data source is only set up after the layout has loaded. If either step fails,
         // Resultado stays false and nothing below is configured.
         if (LibCyretra.Base.LibARReport.LoadLayout(refRpt, PathOfRpxFile)) {
            if (LibCyretra.Reportes.LibReport.ConfigDataSource(refRpt, valSql)) {
               Resultado = true;
            }
         }
         
         // The control names used from here on must exist in the layout loaded above. They differ
         // between the three layouts, for example txtNumeroDeRif here versus txtNroDeRif in the
         // other two.
         if (Resultado) {
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblTituloDelReporte", this.ReportName(eTipoInforme.InformexMesDeCierre) + valMes);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibCyretra.Base.LibARReport.PromptEmittedOnDateAtHour);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblOrdenadoPor", "Ordenado por: " + valOrdenadoPor);

            // The SQL must return the columns Codigo, NumeroDeRif, Nombre and DiaDeCierre.
            // DiaDeCierre is the only field bound as an integer.
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtCodigo", "", "Codigo");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNumeroDeRif", "", "NumeroDeRif");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNombre", "", "Nombre");
            LibCyretra.Base.LibARReport.ConfigFieldInt(refRpt, "txtDiaDeCierre", "", "DiaDeCierre");

            // This is the only report of the three that configures a group header. GHDetail gets
            // an empty data field, keeps itself together with the first detail, repeats on each
            // page and never forces a new page.
            LibCyretra.Base.LibARReport.ConfigGroupHeader(refRpt, "GHDetail", "", DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail,
               DataDynamics.ActiveReports.RepeatStyle.OnPage, true, DataDynamics.ActiveReports.NewPage.None);

            // The page-number control is txtNroDePagina in this layout, while the other two
            // layouts use txtNumeroDePagina.
            LibCyretra.Reportes.LibReport.ConfigHeader(refRpt, "", "lblFechaYHoraDeEmision", "lblTituloDelReporte", "txtNroDePagina", "");
            LibCyretra.Base.LibARScript.AddNoDataEvent(refRpt);
            LibCyretra.Reportes.LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
         }
         return Resultado;
      }

      /// <summary>
      /// Uses the same load-then-configure flow as the month-of-closing report. Here the closing
      /// date is bound as a string field, and no group header is set up.
      /// </summary>
      public bool ConfiguraInformeDeEstimadas(DataDynamics.ActiveReports.ActiveReport3 refRpt, string valSql,
                                              string valOrdenadoPor, string valMes) {
         string PathOfRpxFile = "";
         bool Resultado = false;

         PathOfRpxFile = LibWorkPaths.PathOfRpxFile(this.RpxFileName(eTipoInforme.InformeDeEstimadas),
                                                      this.ReportName(eTipoInforme.InformeDeEstimadas) + valMes, true, LibDefGen.ProgramInfo.ProgramInitials);
         if (LibCyretra.Base.LibARReport.LoadLayout(refRpt, PathOfRpxFile)) {
            if (LibCyretra.Reportes.LibReport.ConfigDataSource(refRpt, valSql)) {
               Resultado = true;
            }
         }

         if (Resultado) {
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblTituloDelReporte", this.ReportName(eTipoInforme.InformeDeEstimadas) + valMes);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibCyretra.Base.LibARReport.PromptEmittedOnDateAtHour);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblOrdenadoPor", "Ordenado Por: " + valOrdenadoPor);

            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtCodigo", "", "Codigo");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNroDeRif", "", "NumeroDeRif");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNombreORazonSocial", "", "Nombre");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtFechaDeCierre", "", "FechaDeCierre");

            LibCyretra.Reportes.LibReport.ConfigHeader(refRpt, "", "lblFechaYHoraDeEmision", "lblTituloDelReporte", "txtNumeroDePagina", "");
            LibCyretra.Base.LibARScript.AddNoDataEvent(refRpt);
            LibCyretra.Reportes.LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
         }
         return Resultado;
      }

      /// <summary>
      /// valPlanilla serves two purposes. It is appended to the title, and it is parsed to decide
      /// which columns feed the two decimal fields.
      /// </summary>
      public bool ConfiguraInformeListadoDeDeclaracionesDefinitivas(DataDynamics.ActiveReports.ActiveReport3 refRpt, string valSql,
                                                                    string valOrdenadoPor, string valPlanilla) {
         string PathOfRpxFile = "";
         ePlanillaDeclaracion planilla;
         bool Resultado = false;

         PathOfRpxFile = LibWorkPaths.PathOfRpxFile(this.RpxFileName(eTipoInforme.ListaDeDeclaraciones),
                                                      this.ReportName(eTipoInforme.ListaDeDeclaraciones) + valPlanilla, true, LibDefGen.ProgramInfo.ProgramInitials);
         if (LibCyretra.Base.LibARReport.LoadLayout(refRpt, PathOfRpxFile)) {
            if (LibCyretra.Reportes.LibReport.ConfigDataSource(refRpt, valSql)) {
               Resultado = true;
            }
         }

         if (Resultado) {
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblTituloDelReporte", this.ReportName(eTipoInforme.ListaDeDeclaraciones) + valPlanilla);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibCyretra.Base.LibARReport.PromptEmittedOnDateAtHour);
            LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblOrdenadoPor", "Ordenado Por: " + valOrdenadoPor);

            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtCodigo", "", "Codigo");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNroDeRif", "", "NumeroDeRif");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNombreORazonSocial", "", "Nombre");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtPeriodo", "", "Periodo");

            // The planilla text is turned into an integer by clsEPlanillaDeclaracion.ToInt and
            // then cast to the enum. Text that does not match a known planilla reaches the default
            // case.
            planilla = (ePlanillaDeclaracion)(new clsEPlanillaDeclaracion()).ToInt(valPlanilla);

            // Each form type feeds txtImpuestoCausado and txtEnriquecimientoNeto from different
            // columns. Both definitive forms read the total tax and the territorial net income.
            // Both estimated forms read only the estimated net income. Forma31 reads only the tax.
            // RAR reads neither. Where no column applies, an empty column name is passed.
            switch (planilla) {
               case ePlanillaDeclaracion.DefinitivaJuridica:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "TotalImpuestoDelEjercicio");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "EnriqOPerdidaFiscalTerritorial");
                  break;

               case ePlanillaDeclaracion.DefinitivaNatural:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "TotalImpuestoDelEjercicio");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "EnriqOPerdidaFiscalTerritorial");
                  break;

               case ePlanillaDeclaracion.EstimadaJuridica:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "EnriquecNetoEstimado");
                  break;

               case ePlanillaDeclaracion.EstimadaNatural:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "EnriquecNetoEstimado");
                  break;

               case ePlanillaDeclaracion.Forma31:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "ImpuestoCausado");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "");
                  break;

               case ePlanillaDeclaracion.RAR:
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtImpuestoCausado", "", "");
                  LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtEnriquecimientoNeto", "", "");
                  break;

               // For an unrecognised planilla the method only shows a message. It then goes on and
               // still returns true, with the two decimal fields never bound by this method.
               default:
                  LibCyretra.Base.LibMsg.PM("Falta código de configuración para planilla: " + valPlanilla);
                  break;
            }
            
            // These bindings apply to every planilla, so the SQL must always return
            // TotalAPagarReintegrar and Reintegrar.
            LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtPorPagarReintegrar", "", "TotalAPagarReintegrar");
            LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtReintegrar", "", "Reintegrar");
            LibCyretra.Reportes.LibReport.ConfigHeader(refRpt, "", "lblFechaYHoraDeEmision", "lblTituloDelReporte", "txtNumeroDePagina", "");
            LibCyretra.Base.LibARScript.AddNoDataEvent(refRpt);
            LibCyretra.Reportes.LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
         }
         return Resultado;
      }

      /// <summary>
      /// Ninguno has no layout name or title; both mapping methods return an empty string for it.
      /// </summary>
      internal enum eTipoInforme {
         Ninguno = 0,
         InformexMesDeCierre = 1,
         InformeDeEstimadas = 2,
         ListaDeDeclaraciones = 3
      }
   }
}
