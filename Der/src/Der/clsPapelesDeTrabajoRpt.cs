/*
 * Sets up ActiveReports layouts for two work-paper reports: a demonstrative statement and the PNJ
 * statement. Each configuration method finds the .rpx path from the report's file name and title,
 * then loads the layout and binds the SQL source. It then fills the header labels, binds the text
 * boxes to query columns, sets the grouping and applies portrait margins. The private lookups turn
 * the internal enum into file names and titles. The public ReportName overload accepts the enum's
 * integer value. Each method returns false, and configures nothing more, when either the layout
 * load or the data-source binding fails.
 */
using System;
using System.Windows.Forms;
using LibCyretra.DefGen;
using DataDynamics.ActiveReports;
using LibCyretra.Reportes;
using LibCyretra.Base;

namespace Der
{
    public class clsPapelesDeTrabajoRpt
    //-----------------------------------------------------------------------------------
    {
        public clsPapelesDeTrabajoRpt()
        //-------------------------------------------------------------------------------
        {

        }
        //-----------------------------------------------------------------------------------
        internal enum eTipoInforme
        {
            Ninguno = 0,
			EstadoDemostrativo = 1,
			InformePNJ=2
        }
        //-----------------------------------------------------------------------------------
        private string RpxFileName(eTipoInforme valInforme)
        {
            switch (valInforme)
            {
                case eTipoInforme.EstadoDemostrativo: return "rpxPapelesDeTrabajoRentaMundialEdoDemostrativo";
                case eTipoInforme.InformePNJ: return "rpxInformePNJ";
                default: return "";
            }
        }
        //-----------------------------------------------------------------------------------
        private string ReportName(eTipoInforme valInforme)
        {
            switch (valInforme)
            {
                case eTipoInforme.EstadoDemostrativo: return "PAPELES DE TRABAJO (RENTA MUNDIAL) - ESTADO DEMOSTRATIVO";
                case eTipoInforme.InformePNJ: return "ESTADO DEMOSTRATIVO DE INGRESOS COSTOS Y DEDUCCIONES (RENTA MUNDIAL)";
                default: return "";
            }
        }
        //-----------------------------------------------------------------------------------
        public string ReportName(int valInforme)
        {
            return ReportName((eTipoInforme)valInforme);
        }
        //-----------------------------------------------------------------------------------
        public bool ConfiguraInformeEstadoDemostrativo(ActiveReport3 refRpt, string valSql, bool valSaltarPagina, DateTime valFechaDesde, DateTime valFechaHasta)
        //-------------------------------------------------------------------------------	
        {
            string mPathRpx;
            bool mResult = false;
            mPathRpx = LibCyretra.DefGen.LibWorkPaths.PathOfRpxFile(RpxFileName(eTipoInforme.EstadoDemostrativo), ReportName(eTipoInforme.EstadoDemostrativo), true, LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials);
            // The && binds the data source only after the layout has loaded. If either step fails,
            // mResult stays false and every configuration step below is skipped.
            if (LibCyretra.Base.LibARReport.LoadLayout(refRpt, mPathRpx) && LibCyretra.Reportes.LibReport.ConfigDataSource(refRpt, valSql))
                mResult = true;
            if (mResult)
            {
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibCyretra.Base.LibARReport.PromptEmittedOnDateAtHour);
                // The company box gets fixed text and no column. The boxes below get empty text
                // and a column name, which binds each one to a field of the query.
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNombreCompania", clsCompaniaActual.NombreCompaniaParaInformes(), "");
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblTituloInforme", this.ReportName(eTipoInforme.EstadoDemostrativo));
                // The fiscal-period line joins both dates, each formatted with the pattern string
                // given here.
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblDesdeHasta", " Ejercicio Gravable Desde " + LibCyretra.Base.LibConvert.ToStr(valFechaDesde, "dd/mm/yyyy") + " Hasta " + LibCyretra.Base.LibConvert.ToStr(valFechaHasta, "dd/mm/yyyy"));
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtSeccion", "", "Seccion");
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtCasilla", "", "NombreCasilla");
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtDescripcion", "", "Descripcion");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtSaldoContable", "", "SaldoContable");
                // Despite their names, the adjustments box shows MontoDebe and the non-taxable box
                // shows MontoHaber.
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtAjustes", "", "MontoDebe");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtNoGravable", "", "MontoHaber");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtSaldoFiscal", "", "SaldoFiscal");
                LibCyretra.Base.LibARReport.ConfigFieldInt(refRpt, "txtConciliacion", "", "CasillaAjusteConciliacion");
                // txtSaldoFiscal, already bound as a detail field above, is set again here as a
                // sum tied to the GHSeccionYCasilla group. The next four lines set the total boxes
                // as group subtotals of the balance, debit, credit and fiscal-balance columns.
                LibCyretra.Base.LibARReport.ConfigSummaryField(refRpt, "txtSaldoFiscal", "SaldoFiscal", SummaryFunc.Sum, "GHSeccionYCasilla", SummaryRunning.None, SummaryType.None);
                LibCyretra.Base.LibARReport.ConfigSummaryField(refRpt, "txtTotalSaldos", "SaldoContable", SummaryFunc.Sum, "GHSeccionYCasilla", SummaryRunning.Group, SummaryType.SubTotal);
                LibCyretra.Base.LibARReport.ConfigSummaryField(refRpt, "txtTotalAjustes", "MontoDebe", SummaryFunc.Sum, "GHSeccionYCasilla", SummaryRunning.Group, SummaryType.SubTotal);
                LibCyretra.Base.LibARReport.ConfigSummaryField(refRpt, "txtTotalGravable", "MontoHaber", SummaryFunc.Sum, "GHSeccionYCasilla", SummaryRunning.Group, SummaryType.SubTotal);
                LibCyretra.Base.LibARReport.ConfigSummaryField(refRpt, "txtTotalSaldoFiscal", "SaldoFiscal", SummaryFunc.Sum, "GHSeccionYCasilla", SummaryRunning.Group, SummaryType.SubTotal);

                // The two branches differ only in the page break. When valSaltarPagina is true, a
                // new page follows each section-and-box group; otherwise the groups run on.
                if (valSaltarPagina)
                    LibCyretra.Base.LibARReport.ConfigGroupHeader(refRpt, "GHSeccionYCasilla", "SeccionYCasilla", GroupKeepTogether.FirstDetail, RepeatStyle.OnPage, true, NewPage.After);
                else
                    LibCyretra.Base.LibARReport.ConfigGroupHeader(refRpt, "GHSeccionYCasilla", "SeccionYCasilla", GroupKeepTogether.FirstDetail, RepeatStyle.OnPage, true, NewPage.None);

                // Registers the header controls filled above together with the page-number box,
                // which this method does not fill itself.
                LibCyretra.Reportes.LibReport.ConfigHeader(refRpt, "txtNombreCompania", "lblFechaYHoraDeEmision", "lblTituloInforme", "txtNroDePagina", "lblDesdeHasta");
                // Attaches the no-data event script to the report.
                LibARScript.AddNoDataEvent(refRpt);

                // Both reports use portrait orientation with the general margins.
                LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
            }
            return mResult;
        }
        //-----------------------------------------------------------------------------------
        public bool ConfiguraInformePNJ(ActiveReport3 refRpt, string valSql, bool valSaltarPagina,
            clsPapelesDeTrabajoNav insPapelesDeTrabajo, DateTime valFechaDesde, DateTime valFechaHasta)
        //-------------------------------------------------------------------------------	
        {
            // Follows the same steps as the demonstrative statement. Here the columns are
            // pre-summed Suma* values plus NoDeducible, there are no description, conciliation or
            // summary fields, and rows are grouped by section only.
            string mPathRpx;
            bool mResult = false;
            mPathRpx = LibCyretra.DefGen.LibWorkPaths.PathOfRpxFile(RpxFileName(eTipoInforme.InformePNJ), ReportName(eTipoInforme.InformePNJ), true, LibCyretra.DefGen.LibDefGen.ProgramInfo.ProgramInitials);
            if (LibCyretra.Base.LibARReport.LoadLayout(refRpt, mPathRpx) && LibCyretra.Reportes.LibReport.ConfigDataSource(refRpt, valSql))
                mResult = true;
            if (mResult)
            {
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblFechaYHoraDeEmision", LibCyretra.Base.LibARReport.PromptEmittedOnDateAtHour);
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtNombreCompania", clsCompaniaActual.NombreCompaniaParaInformes(), "");
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblTituloInforme", this.ReportName(eTipoInforme.InformePNJ));
                // The period text is built the same way as in the demonstrative statement.
                LibCyretra.Base.LibARReport.ConfigLabel(refRpt, "lblDesdeHasta", " Ejercicio Gravable Desde " + LibCyretra.Base.LibConvert.ToStr(valFechaDesde, "dd/mm/yyyy") + " Hasta " + LibCyretra.Base.LibConvert.ToStr(valFechaHasta, "dd/mm/yyyy"));
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtSeccion", "", "Seccion");
                LibCyretra.Base.LibARReport.ConfigFieldStr(refRpt, "txtCasilla", "", "NombreCasilla");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtSaldoContable", "", "SumaSaldoContable");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtAjustes", "", "SumaMontoDebe");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtNoGravable", "", "SumaMontoHaber");
                // The non-deductible column appears only in this report.
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtNoDeducible", "", "NoDeducible");
                LibCyretra.Base.LibARReport.ConfigFieldDec(refRpt, "txtSaldoFiscal", "", "SaldoFiscal");

                // The section group always uses NewPage.None, whatever valSaltarPagina holds.
                LibCyretra.Base.LibARReport.ConfigGroupHeader(refRpt, "GHSeccion", "Seccion", GroupKeepTogether.FirstDetail, RepeatStyle.OnPage, true, NewPage.None);

                LibCyretra.Reportes.LibReport.ConfigHeader(refRpt, "txtNombreCompania", "lblFechaYHoraDeEmision", "lblTituloInforme", "txtNroDePagina", "lblDesdeHasta");
                LibARScript.AddNoDataEvent(refRpt);

                // The margin setup matches the demonstrative statement, so both reports print
                // portrait with the same margins.
                LibGraphPrnMargins.SetGeneralMargins(refRpt, DataDynamics.ActiveReports.Document.PageOrientation.Portrait);
            }
            return mResult;
        }
        //-----------------------------------------------------------------------------------
    }
}
