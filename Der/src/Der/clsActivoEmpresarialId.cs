/*
 * Holds the data for one sheet of a report form built on LibObRepPlanilla: a navigator plus the
 * representative's date and city. The constructor also derives the draft and sheet file ids.
 * TranslateSpecialVar passes that stored data to clsActivoEmpresarialTraduc to fill the special
 * variable of the line being written.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der {
   public class clsActivoEmpresarialId : LibObRepPlanilla {
      private clsActivoEmpresarialNav insForma31;
      private DateTime mFechaRepLegal;
      private string mCiudadRepLegal;

      public clsActivoEmpresarialId(clsActivoEmpresarialNav initInsForma31, string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla, string initReportTitle, DateTime initFechaRepLegal, string initCiudadRepLegal)
         : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla) {
         insForma31 = initInsForma31;
         CiudadRepLegal = initCiudadRepLegal;
         FechaRepLegal = initFechaRepLegal;
         PruebaODefinitiva = initPruebaODefinitiva;
         ModeloPlanilla = initModeloPlanilla;
         HojaDeLaPlanilla = initHojaDeLaPlanilla;
         FileNameIDDraft = "FORM31_BORRADOR";
         // The sheet ids are built from the model name: a model "F31" gives "F31_HOJA1" and
         // "F31_HOJA2". The draft id stays fixed whatever model is passed.
         FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
         FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
      }

      private DateTime FechaRepLegal {
         get { return mFechaRepLegal; }
         set { mFechaRepLegal = value; }
      }

      private string CiudadRepLegal {
         get { return mCiudadRepLegal; }
         set { mCiudadRepLegal = value; }
      }

      public override bool TranslateSpecialVar() {
         bool result;
         LibObSpecialVar temp = LineToWrite.SpecialVar;
         result = clsActivoEmpresarialTraduc.TraduceVarEspecial(ref temp, insForma31, FechaRepLegal, CiudadRepLegal);
         LineToWrite.SpecialVar = temp;
         return result;
      }

      protected override void DisplayPauseDialog() {
         // The pause warning appears only when this general parameter is on. The current
         // information is sent before the message is shown.
         if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago) {
            SendCurrentInformationToHandle();
            LibMsg.Warning(MsgPaymentForm());
         }
      }
   }
}
