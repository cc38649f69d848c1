// Stand-in for the DataDynamics ActiveReports 3 engine (not served), written from the project's callers
// (LibCyretra's report helpers); not the maker's code. The pages a report's Run() produces: they paint
// themselves, print through System.Drawing.Printing, show in a preview window and export to a plain PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Document {
   /// <summary>A text placed on a page, in hundredths of an inch from the page's corner.</summary>
   public class PageText {
      public Rectangle Bounds;
      public string Text;
      public HorizontalAlignment Alignment;

      public PageText(int left, int top, int width, int height, string text, HorizontalAlignment alignment) {
         Bounds = new Rectangle(left, top, width, height);
         Text = text ?? "";
         Alignment = alignment;
      }
   }

   public class Page {
      public List<PageText> Items = new List<PageText>();

      /// <summary>Draws the page on a surface whose unit is a hundredth of an inch.</summary>
      public void Draw(Graphics g) {
         using (Font font = new Font("Courier New", 8f))
         using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap)) {
            foreach (PageText item in Items) {
               format.Alignment = item.Alignment == HorizontalAlignment.Right ? StringAlignment.Far :
                  item.Alignment == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
               g.DrawString(item.Text, font, Brushes.Black, item.Bounds, format);
            }
         }
      }
   }

   public class ReportDocument {
      public List<Page> Pages = new List<Page>();
      public int Width, Height;

      public ReportDocument(int width, int height) {
         Width = width;
         Height = height;
      }

      public void Print(string title, int copies, bool showPrinterDialog) {
         int next = 0;
         PrintDocument document = new PrintDocument();
         document.DocumentName = title;
         document.PrinterSettings.Copies = (short)copies;
         document.DefaultPageSettings.Landscape = Width > Height;
         document.BeginPrint += delegate { next = 0; };
         document.PrintPage += delegate (object sender, PrintPageEventArgs e) {
            Pages[next++].Draw(e.Graphics);
            e.HasMorePages = next < Pages.Count;
         };
         if (showPrinterDialog) {
            using (PrintDialog dialog = new PrintDialog()) {
               dialog.Document = document;
               if (dialog.ShowDialog() != DialogResult.OK) {
                  return;
               }
            }
         }
         document.Print();
      }

      /// <summary>Writes the pages as a PDF: one page each, its texts in Courier 8 at their places.</summary>
      public void ExportPdf(string fileName) {
         List<long> offsets = new List<long>();
         using (FileStream file = new FileStream(fileName, FileMode.Create)) {
            Action<string> write = s => {
               byte[] bytes = new byte[s.Length];
               for (int i = 0; i < s.Length; i++) {
                  bytes[i] = s[i] < 256 ? (byte)s[i] : (byte)'?';
               }
               file.Write(bytes, 0, bytes.Length);
            };
            Action<string> obj = s => {
               offsets.Add(file.Position);
               write(offsets.Count + " 0 obj\n" + s + "\nendobj\n");
            };
            write("%PDF-1.4\n");
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < Pages.Count; p++) {
               kids.Append(4 + 2 * p).Append(" 0 R ");
            }
            obj("<< /Type /Catalog /Pages 2 0 R >>");
            obj("<< /Type /Pages /Kids [" + kids + "] /Count " + Pages.Count + " >>");
            obj("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            foreach (Page page in Pages) {
               StringBuilder content = new StringBuilder();
               foreach (PageText item in page.Items) {
                  double width = item.Text.Length * 4.8, x = item.Bounds.Left * 0.72;
                  if (item.Alignment == HorizontalAlignment.Right) {
                     x += item.Bounds.Width * 0.72 - width;
                  } else if (item.Alignment == HorizontalAlignment.Center) {
                     x += (item.Bounds.Width * 0.72 - width) / 2;
                  }
                  string text = item.Text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                  content.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "BT /F1 8 Tf {0:0.##} {1:0.##} Td ({2}) Tj ET\n",
                     x, (Height - item.Bounds.Top) * 0.72 - 8, text);
               }
               obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Width * 72 / 100 + " " + Height * 72 / 100 +
                   "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (offsets.Count + 2) + " 0 R >>");
               obj("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream");
            }
            long xref = file.Position;
            StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets) {
               table.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
            }
            write(table + "trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
         }
      }
   }

   /// <summary>The preview window: the pages one below the other, as they print.</summary>
   public class ReportPreview : Form {
      public ReportPreview(ReportDocument document, string title) {
         Text = title;
         AutoScroll = true;
         WindowState = FormWindowState.Maximized;
         int top = 10;
         foreach (Page page in document.Pages) {
            Page shown = page;
            Panel sheet = new Panel();
            sheet.BackColor = Color.White;
            sheet.BorderStyle = BorderStyle.FixedSingle;
            sheet.SetBounds(10, top, document.Width * 96 / 100, document.Height * 96 / 100);
            sheet.Paint += delegate (object sender, PaintEventArgs e) {
               e.Graphics.ScaleTransform(e.Graphics.DpiX / 100f, e.Graphics.DpiY / 100f);
               shown.Draw(e.Graphics);
            };
            Controls.Add(sheet);
            top += sheet.Height + 10;
         }
      }
   }
}
