using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Reportes;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Base of the report dialogs: the panel of reports to pick (gbxInformes), the title of the chosen one,
   /// and the device it goes to (screen or printer). The store button runs the chosen report.
   /// </summary>
   public class LibFrmBaseReport : LibFrmBaseForm {
      protected Panel gbxInformes;
      protected Label lblTituloDelInforme;
      protected Panel pnlPrintingDevice;
      protected ePrintingDevice mPrintingDevice = ePrintingDevice.Monitor;
      protected eExportFileFormat mExportFileFormat = eExportFileFormat.PDF;

      public LibFrmBaseReport() {
         gbxInformes = new Panel { Name = "gbxInformes", Location = new Point(8, 16), Size = new Size(176, 96) };
         lblTituloDelInforme = new Label { Name = "lblTituloDelInforme", Location = new Point(192, 16), Size = new Size(300, 16), Font = new Font(Font, FontStyle.Bold) };
         pnlPrintingDevice = new Panel { Name = "pnlPrintingDevice", Size = new Size(176, 68) };
         RadioButton vPantalla = new RadioButton { Text = "Pantalla", Location = new Point(4, 4), Checked = true };
         RadioButton vImpresora = new RadioButton { Text = "Impresora", Location = new Point(4, 24) };
         RadioButton vDisco = new RadioButton { Name = "rdbDisco", Text = "Disco", Location = new Point(4, 44) };
         System.EventHandler vCambia = delegate { mPrintingDevice = vPantalla.Checked ? ePrintingDevice.Monitor : vImpresora.Checked ? ePrintingDevice.Printer : ePrintingDevice.DiskDevice; };
         vPantalla.CheckedChanged += vCambia;
         vImpresora.CheckedChanged += vCambia;
         vDisco.CheckedChanged += vCambia;
         pnlPrintingDevice.Controls.AddRange(new Control[] { vPantalla, vImpresora, vDisco });
         Controls.AddRange(new Control[] { gbxInformes, lblTituloDelInforme, pnlPrintingDevice });
      }

      /// <summary>
      /// The derived designers place their own panels and size the window: the device choice goes to its top right
      /// corner and Ejecutar and Salir side by side to its bottom right, clear of those panels.
      /// </summary>
      protected override void OnLoad(System.EventArgs e) {
         pnlPrintingDevice.Location = new Point(ClientSize.Width - pnlPrintingDevice.Width - 8, 16);
         btnExit.Location = new Point(ClientSize.Width - btnExit.Width - 8, ClientSize.Height - btnExit.Height - 8);
         btnStore.Location = new Point(btnExit.Left - btnStore.Width - 8, btnExit.Top);
         base.OnLoad(e);
      }

      protected virtual void InitLookAndFeel() {
         lblLastModified.Visible = false;
         txtLastModified.Visible = false;
         HideAllReportConfig();
      }

      /// <summary>No report chosen yet: the derived form hides the options of each report.</summary>
      protected virtual void HideAllReportConfig() {
         lblTituloDelInforme.Text = "";
      }

      protected virtual void RunSelectedReport() { }

      protected override bool StoreRecord(bool valStoreAndExit) {
         RunSelectedReport();
         return true;
      }
   }
}
