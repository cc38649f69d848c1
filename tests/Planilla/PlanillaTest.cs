/*
 * Prints the shipped print formats through a test subclass of LibObRepPlanilla that fills three
 * special variables itself and keeps each print job instead of printing it. Print points the
 * format folder at the shipped formats, names the sheet and draft formats and runs PrintReport.
 * The subclass logs each job's page count and each pause to Events in call order, so the tests can
 * check both what was printed and in what order sheets and pauses came.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using Xunit;

namespace Tests.Planilla
{
    public class PlanillaTest
    {
        /// <summary>A form as the cls*Id classes make one; its print jobs are kept instead of printed.</summary>
        class Form : LibObRepPlanilla
        {
            /// <summary>
            /// Log in call order: "N pages" for each job handed to the device, "pause" for each
            /// pause between sheets.
            /// </summary>
            public readonly List<string> Events = new List<string>();
            /// <summary>
            /// The documents as they reached SendToDevice, so a test can read their lines and draw
            /// their pages.
            /// </summary>
            public readonly List<LibPlanillaPrintDocument> Jobs = new List<LibPlanillaPrintDocument>();

            public Form(ePruebaODefinitiva tipo, eHojaDeLaPlanilla hoja) : base("Prueba", tipo, hoja) { }

            public override bool TranslateSpecialVar()
            {
                // Fills three fields by record and field name; any other field returns false and
                // is left to the base class, which is how PAGOMES ends up with empty content.
                LibObSpecialVar v = LineToWrite.SpecialVar;
                // The test expects these ten characters back unchanged as the content.
                if (v.RecordName == "CIA" && v.FieldName == "NUMERODERIF") v.SetContentArray("J123456789", 10);
                else if (v.FieldName == "MONTOAPAGAR") v.SetContentNumeric(-1500.5m, true);
                else if (v.FieldName == "PAGODIA") v.SetContentNumeric(7);
                else return false;
                // Assigned back so the line being written holds the filled variable.
                LineToWrite.SpecialVar = v;
                return true;
            }

            protected override void DisplayPauseDialog()
            {
                // Hands on the pending sheet before "pause" is logged, which is why the Propia
                // test sees "1 pages" ahead of "pause".
                SendCurrentInformationToHandle();
                Events.Add("pause");
            }

            protected override void SendToDevice(LibPlanillaPrintDocument valDocument)
            {
                Events.Add(valDocument.Pages.Count + " pages");
                Jobs.Add(valDocument);
            }
        }

        /// <summary>Prints from the formats shipped beside the programs.</summary>
        static Form Print(ePruebaODefinitiva tipo, eHojaDeLaPlanilla hoja, string first, string second, string draft)
        {
            // The trailing separator lets the test build a format's path by appending the file
            // name and ".ID" to this folder.
            LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
            var form = new Form(tipo, hoja) { FileNameIDFirstSheet = first, FileNameIDSecondSheet = second, FileNameIDDraft = draft };
            form.PrintReport();
            return form;
        }

        [Fact]
        public void TheShippedForma02FormatPrintsTheValuesAtTheirPlaces()
        {
            var form = Print(ePruebaODefinitiva.Definitiva, eHojaDeLaPlanilla.Primera, "FORM02_F2008_Graficheck", "", "");

            // A final first-sheet print gives exactly one job of one page and no pause.
            Assert.Equal(new[] { "1 pages" }, form.Events);
            var lines = form.Jobs[0].Pages[0];
            string[] format = File.ReadAllLines(LibWorkPaths.PrintingFormatDir + "FORM02_F2008_Graficheck.ID");
            var monto = lines.Single(l => l.SpecialVar.FieldName == "MONTOAPAGAR");
            Assert.Equal("(" + 1500.5m.ToString("N2") + ")", monto.SpecialVar.Content);
            // The format file holds a line "row column FIELD" for each field, so this checks the
            // line was placed where the shipped format asks.
            Assert.Contains(monto.Row + " " + monto.Column + " MONTOAPAGAR", format);
            Assert.Equal("J123456789", lines.Single(l => l.SpecialVar.FieldName == "NUMERODERIF").SpecialVar.Content);
            Assert.Equal("7", lines.Single(l => l.SpecialVar.FieldName == "PAGODIA").SpecialVar.Content);
            Assert.Equal("", lines.Single(l => l.SpecialVar.FieldName == "PAGOMES").SpecialVar.Content);
            // Drawn where the format puts it: ink in the first two character cells of MONTOAPAGAR, none in PAGOMES's.
            using (Bitmap page = form.Jobs[0].PageImage(0))
            {
                Assert.True(Ink(page, monto));
                Assert.False(Ink(page, lines.Single(l => l.SpecialVar.FieldName == "PAGOMES")));
            }
        }

        static bool Ink(Bitmap page, LibObPlanillaLine line)
        {
            // Points to hundredths of an inch (72 points per inch), used as pixel coordinates.
            // With a column 7.2 points wide, for example, column 11 starts at 10 × 7.2 × 100 / 72
            // = 100.
            int x0 = (int)((line.Column - 1) * LibPlanillaPrintDocument.ColumnWidthInPoints * 100 / 72);
            int y0 = (int)((line.Row - 1) * LibPlanillaPrintDocument.RowHeightInPoints * 100 / 72);
            // Scans a 13 × 12 pixel box from the cell's corner; any pixel darker than half
            // brightness counts as ink.
            for (int x = x0; x < x0 + 13; x++)
                for (int y = y0; y < y0 + 12; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) return true;
            return false;
        }

        [Fact]
        public void PropiaSendsTheFirstSheetBeforeThePauseAndTheSecondAfter()
        {
            var form = Print(ePruebaODefinitiva.Definitiva, eHojaDeLaPlanilla.Propia, "DPJ26_F72006_Grafibond_HOJA1", "DPJ26_F72006_Grafibond_HOJA2", "DPJ26_BORRADOR");
            // The two sheets go as separate one-page jobs with the pause between them.
            Assert.Equal(new[] { "1 pages", "pause", "1 pages" }, form.Events);
        }

        [Fact]
        public void APreliminarPrintsTheDraftOnItsPages()
        {
            var form = Print(ePruebaODefinitiva.PreliminarODevolucion, eHojaDeLaPlanilla.Propia, "DPJ26_F72006_Grafibond_HOJA1", "DPJ26_F72006_Grafibond_HOJA2", "DPJ26_BORRADOR");
            // A preliminary prints the draft format as a single two-page job with no pause.
            Assert.Equal(new[] { "2 pages" }, form.Events);
        }
    }
}
