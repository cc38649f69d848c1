using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Reportes {
   /// <summary>
   /// A tax form (planilla) printed from its printing formats. PrintReport reads the format of
   /// each sheet it prints, asks the form's TranslateSpecialVar for the content of each special
   /// variable (LineToWrite holds the line being translated) and sends the pages to the printer,
   /// or to the print preview where no printer exists.
   ///
   /// A printing format is the plain text file &lt;FileNameID&gt;.ID in
   /// LibWorkPaths.PrintingFormatDir: one for each sheet of a model ("&lt;model&gt;_HOJA1", or
   /// the model name itself for a form of one sheet) and one for the draft. Its lines:
   ///   ; a comment            (lines starting with ';' and blank lines are skipped)
   ///   PAGINA                 starts a new page (a draft may take several)
   ///   row column variable    e.g. "12 40 CIA.NUMERODERIF(3)"
   /// row and column are one-based, in characters of the page (see LibPlanillaPrintDocument);
   /// the variable is [RECORD.]FIELD[(n)], n being its array position (a box of an array or a row
   /// of a detail). A variable the form does not translate prints blank.
   /// </summary>
   public abstract class LibObRepPlanilla {
      private string mReportTitle;
      private string mModeloPlanilla = "";
      private ePruebaODefinitiva mPruebaODefinitiva;
      private eHojaDeLaPlanilla mHojaDeLaPlanilla;
      private string mFileNameIDDraft = "";
      private string mFileNameIDFirstSheet = "";
      private string mFileNameIDSecondSheet = "";
      private LibObPlanillaLine mLineToWrite;
      private List<List<LibObPlanillaLine>> mPagesToSend = new List<List<LibObPlanillaLine>>();

      protected LibObRepPlanilla(string initReportTitle, ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla) {
         mReportTitle = initReportTitle;
         mPruebaODefinitiva = initPruebaODefinitiva;
         mHojaDeLaPlanilla = initHojaDeLaPlanilla;
      }

      public string ModeloPlanilla {
         get { return mModeloPlanilla; }
         set { mModeloPlanilla = value; }
      }

      public ePruebaODefinitiva PruebaODefinitiva {
         get { return mPruebaODefinitiva; }
         set { mPruebaODefinitiva = value; }
      }

      public eHojaDeLaPlanilla HojaDeLaPlanilla {
         get { return mHojaDeLaPlanilla; }
         set { mHojaDeLaPlanilla = value; }
      }

      public string FileNameIDDraft {
         get { return mFileNameIDDraft; }
         set { mFileNameIDDraft = value; }
      }

      public string FileNameIDFirstSheet {
         get { return mFileNameIDFirstSheet; }
         set { mFileNameIDFirstSheet = value; }
      }

      public string FileNameIDSecondSheet {
         get { return mFileNameIDSecondSheet; }
         set { mFileNameIDSecondSheet = value; }
      }

      protected LibObPlanillaLine LineToWrite {
         get { return mLineToWrite; }
      }

      /// <summary>Sets the content of LineToWrite.SpecialVar; false when the form does not know the variable.</summary>
      public abstract bool TranslateSpecialVar();

      /// <summary>Called before the second sheet (the payment form) prints.</summary>
      protected virtual void DisplayPauseDialog() {
      }

      protected string MsgPaymentForm() {
         return "Coloque en la impresora la planilla de pago de " + mReportTitle + " y pulse Aceptar para imprimirla.";
      }

      /// <summary>
      /// Definitiva prints the first sheet and, for Propia, the second sheet after the pause;
      /// the other kinds print the draft.
      /// </summary>
      public void PrintReport() {
         if (PruebaODefinitiva == ePruebaODefinitiva.Definitiva) {
            ReadSheet(FileNameIDFirstSheet);
            if (HojaDeLaPlanilla == eHojaDeLaPlanilla.Propia && LibString.Len(FileNameIDSecondSheet) > 0) {
               DisplayPauseDialog();
               ReadSheet(FileNameIDSecondSheet);
            }
         } else {
            ReadSheet(FileNameIDDraft);
         }
         SendCurrentInformationToHandle();
      }

      /// <summary>Sends the pages read so far to the device as one print job.</summary>
      protected void SendCurrentInformationToHandle() {
         if (mPagesToSend.Count == 0) {
            return;
         }
         LibPlanillaPrintDocument vDocument = new LibPlanillaPrintDocument(mReportTitle, mPagesToSend);
         mPagesToSend = new List<List<LibObPlanillaLine>>();
         SendToDevice(vDocument);
      }

      /// <summary>Tests take the print jobs here instead of a printer or the preview.</summary>
      internal static Action<LibPlanillaPrintDocument> TestDevice;

      protected virtual void SendToDevice(LibPlanillaPrintDocument valDocument) {
         if (TestDevice != null) {
            TestDevice(valDocument);
         } else if (PrinterSettings.InstalledPrinters.Count > 0) {
            valDocument.Print();
         } else {
            valDocument.ShowPreview();
         }
      }

      private void ReadSheet(string valFileNameID) {
         List<LibObPlanillaLine> vPage = new List<LibObPlanillaLine>();
         mPagesToSend.Add(vPage);
         foreach (string vText in File.ReadAllLines(LibWorkPaths.PrintingFormatDir + valFileNameID + ".ID")) {
            string vLine = vText.Trim();
            if (vLine == "" || vLine.StartsWith(";")) {
               continue;
            }
            if (vLine.ToUpper() == "PAGINA") {
               vPage = new List<LibObPlanillaLine>();
               mPagesToSend.Add(vPage);
               continue;
            }
            string[] vParts = vLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            mLineToWrite = new LibObPlanillaLine(int.Parse(vParts[0]), int.Parse(vParts[1]), ParseSpecialVar(vParts[2]));
            TranslateSpecialVar();
            vPage.Add(mLineToWrite);
         }
      }

      private static LibObSpecialVar ParseSpecialVar(string valName) {
         string vRecord = "";
         int vPosition = 0;
         int vOpen = valName.IndexOf('(');
         if (vOpen >= 0) {
            vPosition = int.Parse(valName.Substring(vOpen + 1, valName.IndexOf(')') - vOpen - 1));
            valName = valName.Substring(0, vOpen);
         }
         int vDot = valName.IndexOf('.');
         if (vDot >= 0) {
            vRecord = valName.Substring(0, vDot);
            valName = valName.Substring(vDot + 1);
         }
         return new LibObSpecialVar(vRecord, valName, vPosition);
      }
   }
}
