/*
 * Loads reports from the shipped layouts, binds them to rows in a SQLite database made for each
 * test, and writes them as PDF files into the test's folder. The constructor swaps the shared
 * static Db connection string for the test's database and creates the print-settings tables the
 * reports need; Dispose puts the shared string back. The tests read either the PDF text or the
 * text items of the rendered report pages.
 */
using System.IO;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using Der;
using LibCyretra;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using LibDb;
using Xunit;

namespace Tests.Reports
{
    /// <summary>Reports loaded from the shipped layouts (bin/Reportes/Original), bound to data and sent to a PDF file.
    /// Each test uses a database of its own and gives the shared one (Db is static) back.</summary>
    [Collection("Db")]
    public class ReportTests : System.IDisposable
    {
        readonly string folder = Harness.NewFolder("reports");
        /// <summary>
        /// Taken before the constructor body replaces it, so Dispose can restore it.
        /// </summary>
        readonly string sharedDb = Db.ConnectionString;

        public ReportTests()
        {
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new System.DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
            Db.ConnectionString = "Data Source=" + Path.Combine(folder, "der.db");
            // Created before any report is configured, in the new empty database.
            new LibGraphPrnSettingsNav().CreateTableIfNotExist(false);
            new LibGraphPrnGeneralMarginNav().CreateTableIfNotExist(false);
            // The "/" ending lets layout file names be appended straight to the folder.
            LibWorkPaths.OriginalReportDir = Path.Combine(Harness.BinDir, "Reportes", "Original") + "/";
            // PDFs sent to the disk device are written here, named after the report title.
            LibARReport.OutPutPath = folder;
        }

        public void Dispose()
        {
            Db.ConnectionString = sharedDb;
        }

        [Fact]
        public void TextFileReportPrintsItsLinesWithoutTheTitleMark()
        {
            string file = Path.Combine(folder, "resultado.txt");
            // The first line starts with the title mark, which must not appear in the printed
            // line.
            File.WriteAllLines(file, new[] { LibARGenericReport.MarkOfTitle + "  Resultado de la Importación", "J-12345678 registrado" }, Encoding.Default);

            LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.DiskDevice, "Resultado de Conversión", file, false, false);

            // ISO-8859-1 maps every byte to one character, so the raw PDF can be searched as text,
            // accented letters included.
            string pdf = File.ReadAllText(Path.Combine(folder, "Resultado de Conversión.pdf"), Encoding.GetEncoding(28591));
            Assert.StartsWith("%PDF", pdf);
            // "Tj" is the PDF text operator; each source line appears as one string drawn on the
            // page.
            Assert.Contains("(  Resultado de la Importación) Tj", pdf);
            Assert.Contains("(J-12345678 registrado) Tj", pdf);
            Assert.Contains("(Página 1) Tj", pdf);
        }

        /// <summary>Each detail row of the statement working papers shows its own fiscal balance; the group footer adds them.</summary>
        [Fact]
        public void StatementWorkingPapersShowEachRowsOwnFiscalBalance()
        {
            // One section and box with two rows; their fiscal balances, 100 and 50, sum to 150 in
            // the group footer.
            Db.Execute("CREATE TABLE Papeles (Seccion TEXT, NombreCasilla TEXT, SeccionYCasilla TEXT, Descripcion TEXT, SaldoContable NUMERIC, MontoDebe NUMERIC, MontoHaber NUMERIC, SaldoFiscal NUMERIC, CasillaAjusteConciliacion INTEGER)");
            Db.Execute("INSERT INTO Papeles VALUES ('Ingresos', 'Ventas', '1_15', 'Caja', 100, 0, 0, 100, 0), ('Ingresos', 'Ventas', '1_15', 'Banco', 50, 0, 0, 50, 0)");
            ActiveReport3 rpt = new ActiveReport3();

            Assert.True(new clsPapelesDeTrabajoRpt().ConfiguraInformeEstadoDemostrativo(rpt, "SELECT * FROM Papeles", false, new System.DateTime(2023, 1, 1), new System.DateTime(2023, 12, 31)));
            LibReport.SendReportToDevice(rpt, 1, ePrintingDevice.DiskDevice, "Papeles", true, eExportFileFormat.PDF, "", false);

            // The second row: Banco, its saldo contable, ajustes, no gravable and saldo fiscal (50, not the 150 run up to it).
            var banco = rpt.Document.Pages.SelectMany(p => p.Items).Select(i => i.Text).SkipWhile(t => t != "Banco").Take(5).ToList();
            // Items after "Banco": its description, saldo contable, two adjustment figures, then
            // saldo fiscal. Both ends read 50 for this row; a running total would show 150.
            Assert.Equal(banco[1], banco[4]);
        }

        [Fact]
        public void ClosingMonthReportPrintsTheQueriedTaxpayers()
        {
            Db.Execute("CREATE TABLE Compania (Codigo TEXT, NumeroDeRif TEXT, Nombre TEXT, DiaDeCierre INTEGER)");
            Db.Execute("INSERT INTO Compania VALUES ('0001', 'J-12345678-9', 'Comercial Demo C.A.', 31), ('0002', 'V-87654321-0', 'Pedro Pérez', 15)");
            ActiveReport3 rpt = new ActiveReport3();

            Assert.True(new clsCompaniaRpt().ConfiguraInformeXMesDeCierre(rpt, "SELECT * FROM Compania ORDER BY Codigo", "Código", "Marzo"));
            LibReport.SendReportToDevice(rpt, 1, ePrintingDevice.DiskDevice, "Cierre", true, eExportFileFormat.PDF, "", false);

            // Text items of every rendered page, in the order they were laid out.
            var texts = rpt.Document.Pages.SelectMany(p => p.Items).Select(i => i.Text).ToList();
            Assert.Contains("Contribuyentes con Fecha de Cierre en el Mes de Marzo", texts);
            Assert.Contains("Ordenado por: Código", texts);
            // Starting at the first code and dropping both codes leaves RIF, name and closing day
            // for each company, in code order.
            Assert.Equal(new[] { "J-12345678-9", "Comercial Demo C.A.", "31", "V-87654321-0", "Pedro Pérez", "15" },
                texts.SkipWhile(t => t != "0001").Where(t => t != "0001" && t != "0002").Take(6));
            Assert.Contains("Página 1", texts);
            // The disk device names the PDF after the report title given to SendReportToDevice.
            Assert.True(File.Exists(Path.Combine(folder, "Cierre.pdf")));
        }
    }
}
