using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LibCyretra.Reportes {
   /// <summary>
   /// The pages of a planilla as a print job: each line's content drawn in the monospace font
   /// (Courier New) of 8 pt at its row and column, 15 columns and 8 rows to the inch from the
   /// page's top left corner. Without a printer the pages are drawn on letter-size images and
   /// shown in a preview window (PrintDocument's own preview needs a printer on Mono).
   /// </summary>
   public class LibPlanillaPrintDocument : PrintDocument {
      public const float ColumnWidthInPoints = 72f / 15;
      public const float RowHeightInPoints = 72f / 8;
      private List<List<LibObPlanillaLine>> mPages;
      private int mNextPage;

      public LibPlanillaPrintDocument(string initTitle, List<List<LibObPlanillaLine>> initPages) {
         DocumentName = initTitle;
         mPages = initPages;
      }

      public List<List<LibObPlanillaLine>> Pages {
         get { return mPages; }
      }

      protected override void OnBeginPrint(PrintEventArgs e) {
         mNextPage = 0;
         base.OnBeginPrint(e);
      }

      protected override void OnPrintPage(PrintPageEventArgs e) {
         base.OnPrintPage(e);
         DrawPage(e.Graphics, mNextPage);
         mNextPage++;
         e.HasMorePages = mNextPage < mPages.Count;
      }

      private void DrawPage(Graphics valGraphics, int valPage) {
         // In device pixels: libgdiplus draws a bitmap's points as pixels.
         valGraphics.PageUnit = GraphicsUnit.Pixel;
         float vDotsX = valGraphics.DpiX / 72f;
         float vDotsY = valGraphics.DpiY / 72f;
         using (Font vFont = new Font(FontFamily.GenericMonospace, 8f)) {
            foreach (LibObPlanillaLine vLine in mPages[valPage]) {
               valGraphics.DrawString(vLine.SpecialVar.Content, vFont, Brushes.Black,
                  (vLine.Column - 1) * ColumnWidthInPoints * vDotsX, (vLine.Row - 1) * RowHeightInPoints * vDotsY);
            }
         }
      }

      /// <summary>The page on a white letter-size image of 100 dots an inch.</summary>
      public Bitmap PageImage(int valPage) {
         Bitmap vImage = new Bitmap(850, 1100);
         vImage.SetResolution(100, 100);
         using (Graphics vGraphics = Graphics.FromImage(vImage)) {
            vGraphics.Clear(Color.White);
            DrawPage(vGraphics, valPage);
         }
         return vImage;
      }

      public void ShowPreview() {
         using (Form vPreview = new Form()) {
            vPreview.Text = DocumentName;
            vPreview.AutoScroll = true;
            vPreview.WindowState = FormWindowState.Maximized;
            for (int i = 0; i < mPages.Count; i++) {
               PictureBox vPage = new PictureBox();
               vPage.SizeMode = PictureBoxSizeMode.AutoSize;
               vPage.Image = PageImage(i);
               vPage.Top = i * 1110;
               vPreview.Controls.Add(vPage);
            }
            vPreview.ShowDialog();
            foreach (PictureBox vPage in vPreview.Controls) {
               vPage.Image.Dispose();
            }
         }
      }
   }
}
