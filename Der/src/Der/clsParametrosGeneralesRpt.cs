/*
 * Shows the system-parameters report on screen. A DataSet is built in memory with one row per
 * parameter: type, group, name and value as text. An ActiveReports layout file is loaded, the
 * DataSet is bound to it, and labels, fields, the two group headers, the page header and the
 * margins are set. The report is sent only if both loading and binding succeed.
 */
using System;
using DataDynamics.ActiveReports;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using System.Data;

namespace Der {
    public class clsParametrosGeneralesRpt {
        public clsParametrosGeneralesRpt() {
        }

        /// <summary>
        /// Layout name that PathOfRpxFile resolves to a file path, together with the report name
        /// and the program initials.
        /// </summary>
        string RpxFileName() {
            return "rpxParametrosDer";
        }

        string ReportName() {
            return "Parámetros del Sistema";
        }

        public void ShowInformeParametrosDelSistema() {
            ActiveReport3 rpt = new ActiveReport3();

            // If the layout fails to load or the data fails to bind, nothing is sent and no error
            // is raised here.
            if (ConfigInformeParametrosDelSistema(rpt)) {
                // Sends the report to the screen, with PDF given as the export format.
                LibReport.SendReportToDevice(rpt, 1, ePrintingDevice.Screen, ReportName(), true, eExportFileFormat.PDF, "", false);
            }

            rpt = null;
        }

        bool ConfigInformeParametrosDelSistema(ActiveReport3 refRpt) {
            String rptPath;
            Boolean opened = false;
            rptPath = LibWorkPaths.PathOfRpxFile(RpxFileName(), ReportName(), true, LibDefGen.ProgramInfo.ProgramInitials);

            // Binding is tried only after the layout loads; opened becomes true only when both
            // steps succeed.
            if (LibARReport.LoadLayout(refRpt, rptPath)) {
                if (LibARReport.ConfigDataSource(refRpt, GetStandAloneDataSet())) {
                    opened = true;
                }
            }

            // All field and group setup is skipped when opened is false, so a half-loaded layout
            // is never configured.
            if (opened) {
                LibARReport.ConfigLabel(refRpt, "lblTituloDelReporte", ReportName());
                LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibARReport.PromptEmittedOnDateAtHour);

                // The company name is a literal value with no data column; the fields below pass
                // an empty value and name the DataSet column to bind.
                LibARReport.ConfigFieldStr(refRpt, "txtNombreCompania", clsCompaniaActual.NombreCompaniaParaInformes(), "");
                LibARReport.ConfigFieldStr(refRpt, "txtTipoDeParametro", "", "Tipo");
                LibARReport.ConfigFieldStr(refRpt, "txtGrupoDeParametro", "", "Grupo");
                LibARReport.ConfigFieldStr(refRpt, "txtNombreDelParametro", "", "NombreDelParametro");
                LibARReport.ConfigFieldInt(refRpt, "txtValorDelParametro", "", "ValorDelParametro");

                // Two nested groups, Tipo then Grupo. A header repeats on each new page and prints
                // once per run of equal values, so rows with the same group must be added next to
                // each other.
                LibARReport.ConfigGroupHeader(refRpt, "GHTipoDeParametro", "Tipo", GroupKeepTogether.FirstDetail, RepeatStyle.OnPage, true, NewPage.None);
                LibARReport.ConfigGroupHeader(refRpt, "GHGrupoDeParametro", "Grupo", GroupKeepTogether.FirstDetail, RepeatStyle.OnPage, true, NewPage.None);

                LibReport.ConfigHeader(
                    refRpt,
                    "txtNombreCompania",
                    "lblFechaYHoraDeEmision",
                    "lblTituloDelReporte",
                    "txtNroDePagina",
                    ""
                    );

                LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
            }

            return opened;
        }

        /// <summary>
        /// Every row shares one type, and the groups follow in the order Generales, Informes,
        /// Planilla / Declaración, Librería. Boolean settings are turned into text with BoolToSN.
        /// Some values come from the printer settings rather than from
        /// clsParametrosGeneralesActual.
        /// </summary>
        DataSet GetStandAloneDataSet() {
            DataSet ds = new DataSet("ParametrosDelSistema");

            ds.Tables.Add();

            // All four columns are strings, so boolean and enumerated values must reach AddNewRow
            // already converted to text.
            ds.Tables[0].Columns.Add("Tipo", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("Grupo", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("NombreDelParametro", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("ValorDelParametro", System.Type.GetType("System.String"));

            String tipo = "PARAMETROS GLOBALES";
            String grupo = "Generales";

            // The row label includes the company prompt, so the text follows whatever
            // clsCompaniaActual.PromptCompania returns.
            AddNewRow(ds, tipo, grupo, "Forma de Escoger " + clsCompaniaActual.PromptCompania, clsParametrosGeneralesActual.FormaDeEscogerCompaniaAsString);
            AddNewRow(ds, tipo, grupo, "Escoger " + clsCompaniaActual.PromptCompania + " al entrar", LibConvert.BoolToSN(clsParametrosGeneralesActual.EscogerCompaniaAlEntrar));
            AddNewRow(ds, tipo, grupo, "Escoger último/a " + clsCompaniaActual.PromptCompania + " usado/a", LibConvert.BoolToSN(clsParametrosGeneralesActual.EscogerUltimaCompaniaUsada));
            AddNewRow(ds, tipo, grupo, "Mostrar Negativos entre Paréntesis", LibConvert.BoolToSN(clsParametrosGeneralesActual.MostrarNegativoEntreParentesis));
            AddNewRow(ds, tipo, grupo, "Redondear Decimal I.P.C.", LibConvert.BoolToSN(clsParametrosGeneralesActual.RedondearDecimalIpc));
            AddNewRow(ds, tipo, grupo, "Usa Papeles de Trabajo", LibConvert.BoolToSN(clsParametrosGeneralesActual.UsaPapelesDeTrabajo));

            // Changing grupo only here, between runs of rows, keeps each group contiguous for the
            // group header above.
            grupo = "Informes";
            AddNewRow(ds, tipo, grupo, "Imprimir Fecha de Emisión", LibConvert.BoolToSN(LibGraphPrnSettings.PrintEmitDate));
            AddNewRow(ds, tipo, grupo, "Imprimir Número de Página", LibConvert.BoolToSN(LibGraphPrnSettings.PrintPageNumber));

            grupo = "Planilla / Declaración";
            AddNewRow(ds, tipo, grupo, "Tipo de Traslado DPJ --> EPJ", clsParametrosGeneralesActual.TipoDeTrasladoEPJAsString);
            AddNewRow(ds, tipo, grupo, "Casilla de Traslado (Renta Mundial) --> EPJ", clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002AsString);
            AddNewRow(ds, tipo, grupo, "Calcular Devalorización Monetaria", LibConvert.BoolToSN(clsParametrosGeneralesActual.CalcularDevalorizacionMonet));
            AddNewRow(ds, tipo, grupo, "Redondear Impuesto a Pagar", LibConvert.BoolToSN(clsParametrosGeneralesActual.RedondearImpuestoAPagar));
            AddNewRow(ds, tipo, grupo, "Redondear Porcentaje Sección F en Forma 31", LibConvert.BoolToSN(clsParametrosGeneralesActual.RedondearPromedioF3EnForma31));
            AddNewRow(ds, tipo, grupo, "Pausa antes Planilla de Pago", LibConvert.BoolToSN(clsParametrosGeneralesActual.PausaAntesPlanillaDePago));
            AddNewRow(ds, tipo, grupo, "Mostrar Negativos al Imprimir Sección D DPJ-26", LibConvert.BoolToSN(clsParametrosGeneralesActual.MostrarNegativosDPJSeccionD));
            AddNewRow(ds, tipo, grupo, "Imprimir Campos Sombreados en Planilla", LibConvert.BoolToSN(clsParametrosGeneralesActual.ImprCampoSombreadoEnPlanillas));


            grupo = "Librería";
            AddNewRow(ds, tipo, grupo, "Especificar Calidad de Impresión", LibConvert.BoolToSN(LibGraphPrnSettings.SpecifyPrintQuality));
            AddNewRow(ds, tipo, grupo, "Calidad de Impresión", LibGraphPrnSettings.PrintQualityAsString);
            AddNewRow(ds, tipo, grupo, "Escoger Impresora al Imprimir", LibConvert.BoolToSN(LibGraphPrnSettings.DisplayPrinterDialog));

            return ds;
        }

        /// <summary>
        /// Column names must match the ones created in GetStandAloneDataSet; an unknown name makes
        /// the DataRow indexer throw.
        /// </summary>
        void AddNewRow(DataSet refDataSet, String valTipo, String valGrupo, String valNombre, String valValor) {
            DataRow row = refDataSet.Tables[0].NewRow();

            row["Tipo"] = valTipo;
            row["Grupo"] = valGrupo;
            row["NombreDelParametro"] = valNombre;
            row["ValorDelParametro"] = valValor;

            // NewRow only creates a row with the table's schema; the row is not part of the table
            // until it is added here.
            refDataSet.Tables[0].Rows.Add(row);
        }
    }
}
