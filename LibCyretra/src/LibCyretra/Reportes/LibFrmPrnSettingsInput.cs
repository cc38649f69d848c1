/*
 * Edits three records in one dialog: the single printing settings record, this computer's margins
 * and this computer's printer. The constructor builds the controls. InitLookAndFeelAndSetValues
 * must be called before showing, since it stores the three navigators and copies their values into
 * the controls. StoreRecord copies the controls back and updates the records in a fixed order,
 * stopping at the first failure. After a successful save it reloads the printer so
 * LibCurrentPrinterNav.CurrentPrinterName takes the new choice.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace LibCyretra.Reportes {
   /// <summary>The printing settings: what the reports print, this computer's margins (inches) and its printer.</summary>
   public class LibFrmPrnSettingsInput : LibFrmBaseInput {
      private LibGraphPrnSettingsNav mSettings;
      private LibGraphPrnGeneralMarginNav mMargins;
      private LibCurrentPrinterNav mPrinter;
      private readonly CheckBox chkPrintEmitDate = NewCheck("chkPrintEmitDate", "Imprimir la fecha de emisión", 12);
      private readonly CheckBox chkPrintPageNumber = NewCheck("chkPrintPageNumber", "Imprimir el número de página", 37);
      private readonly CheckBox chkDisplayPrinterDialog = NewCheck("chkDisplayPrinterDialog", "Mostrar el diálogo de la impresora", 62);
      private readonly CheckBox chkSpecifyPrintQuality = NewCheck("chkSpecifyPrintQuality", "Calidad de impresión:", 87);
      private readonly ComboBox cmbPrintQuality = new ComboBox { Name = "cmbPrintQuality", Location = new Point(200, 85), Width = 120 };
      private readonly ComboBox cmbPrinter = new ComboBox { Name = "cmbPrinter", Location = new Point(100, 115), Width = 280 };
      /// <summary>
      /// Index order is top, bottom, left, right, and the constructor, the loading code and
      /// StoreRecord all rely on it.
      /// </summary>
      private readonly NumericUpDown[] nudMargins = new NumericUpDown[4];

      public LibFrmPrnSettingsInput(string initTitle, eAccionSR initAction) {
         Text = initTitle;
         mAction = initAction;
         cmbPrintQuality.Items.AddRange(new object[] { "Alta", "Media", "Baja", "Borrador" });
         // The printer list is filled once, when the form is built; a stored name that is not in
         // the list can still be shown through the combo's Text.
         foreach (string vPrinter in PrinterSettings.InstalledPrinters) {
            cmbPrinter.Items.Add(vPrinter);
         }
         Controls.AddRange(new Control[] { chkPrintEmitDate, chkPrintPageNumber, chkDisplayPrinterDialog, chkSpecifyPrintQuality, cmbPrintQuality,
            new Label { Text = "Impresora:", AutoSize = true, Location = new Point(12, 118) }, cmbPrinter });
         string[] vNames = { "Superior", "Inferior", "Izquierdo", "Derecho" };
         for (int i = 0; i < 4; i++) {
            // i % 2 picks the column and i / 2 the row; for i = 3 (Derecho) the label lands at x =
            // 12 + 190 = 202, y = 150 + 28 = 178.
            Controls.Add(new Label { Text = "Margen " + vNames[i] + ":", AutoSize = true, Location = new Point(12 + 190 * (i % 2), 150 + 28 * (i / 2)) });
            // Margins are entered in inches from 0 to 5 in steps of 0.1 with two decimals,
            // matching the two decimals of the margin columns.
            nudMargins[i] = new NumericUpDown { Name = "nudMargen" + vNames[i], DecimalPlaces = 2, Increment = 0.1m, Maximum = 5, Width = 60, Location = new Point(120 + 190 * (i % 2), 148 + 28 * (i / 2)) };
            Controls.Add(nudMargins[i]);
         }
         lblLastModified.Location = new Point(12, 215);
         txtLastModified.Location = new Point(12, 233);
         btnStore.Location = new Point(190, 260);
         btnExit.Location = new Point(290, 260);
         ClientSize = new Size(395, 295);
         FormBorderStyle = FormBorderStyle.FixedDialog;
      }

      private static CheckBox NewCheck(string valName, string valText, int valTop) {
         return new CheckBox { Name = valName, Text = valText, AutoSize = true, Location = new Point(12, valTop) };
      }

      public bool InitLookAndFeelAndSetValues(LibGraphPrnSettingsNav valSettings, LibGraphPrnGeneralMarginNav valMargins, LibCurrentPrinterNav valPrinter, Form refCallingForm) {
         mSettings = valSettings;
         mMargins = valMargins;
         mPrinter = valPrinter;
         mCallingForm = refCallingForm;
         InitDefaultValues();
         chkPrintEmitDate.Checked = mSettings.PrintEmitDate;
         chkPrintPageNumber.Checked = mSettings.PrintPageNumber;
         chkDisplayPrinterDialog.Checked = mSettings.DisplayPrinterDialog;
         chkSpecifyPrintQuality.Checked = mSettings.SpecifyPrintQuality;
         // Setting Text rather than SelectedIndex lets a stored quality show even when it is not
         // one of the four listed texts.
         cmbPrintQuality.Text = mSettings.PrintQuality;
         cmbPrinter.Text = mPrinter.PrinterName;
         decimal[] vMargins = { mMargins.MarginTop, mMargins.MarginBottom, mMargins.MarginLeft, mMargins.MarginRight };
         for (int i = 0; i < 4; i++) {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, so stored
            // margins are clamped: 7.5 shows as 5 and -1 shows as 0.
            nudMargins[i].Value = System.Math.Min(nudMargins[i].Maximum, System.Math.Max(0, vMargins[i]));
         }
         txtLastModified.Text = mSettings.TextDateLastModifiedForInput();
         InitLookAndFeel();
         // Each of these records is a single record, so moving to a previous or next record has no
         // meaning here.
         btnPrevious.Visible = btnNext.Visible = false;
         WriteFieldEvents();
         return true;
      }

      protected override bool StoreRecord(bool valStoreAndExit) {
         string vMessage;
         mSettings.PrintEmitDate = chkPrintEmitDate.Checked;
         mSettings.PrintPageNumber = chkPrintPageNumber.Checked;
         mSettings.DisplayPrinterDialog = chkDisplayPrinterDialog.Checked;
         mSettings.SpecifyPrintQuality = chkSpecifyPrintQuality.Checked;
         // When no quality is specified the combo's text is discarded and "" is stored.
         mSettings.PrintQuality = chkSpecifyPrintQuality.Checked ? cmbPrintQuality.Text : "";
         mMargins.MarginTop = nudMargins[0].Value;
         mMargins.MarginBottom = nudMargins[1].Value;
         mMargins.MarginLeft = nudMargins[2].Value;
         mMargins.MarginRight = nudMargins[3].Value;
         mPrinter.PrinterName = cmbPrinter.Text;
         // The || chain short-circuits: if the settings update fails, the margins and printer are
         // not updated. vMessage then holds the failing record's message, while records already
         // updated stay saved.
         if (!mSettings.UpdateRecord(mAction, out vMessage) || !mMargins.UpdateRecord(mAction, out vMessage) || !mPrinter.UpdateRecord(mAction, out vMessage)) {
            LibMsg.ValidationError(this, vMessage, mSettings.MessageName());
            return false;
         }
         // Reloads this computer's printer so CurrentPrinterName matches the new choice, without
         // the not-installed warning.
         mPrinter.SearchCurrentPrinter(false);
         // With valStoreAndExit false the form stays open after a successful save.
         if (valStoreAndExit) {
            Close();
         }
         return true;
      }
   }
}
