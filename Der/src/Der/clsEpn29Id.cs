/*
 * Prepares the two-sheet Epn29 spreadsheet report and fills its special variables. The constructor
 * stores the navigation object together with the legal representative's date and city, the portion
 * count, the accountant's date and the print-distribution flag. TranslateSpecialVar forwards all
 * of them, with the model name, to clsEpn29Traduc for each line written. The DisplayPauseDialog
 * override shows a warning only when a general setting asks for a pause.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;
namespace Der {
   public class clsEpn29Id : LibObRepPlanilla {
      private clsEpn29Nav insEpn29;
      private DateTime mFechaRepLegal;
      private string mCiudadRepLegal;
      private Byte mNoporciones;
      private DateTime mFechaContador;
      private bool mImprimirDistribucion;
      #region Constructores

      public clsEpn29Id(clsEpn29Nav initInsEpn29, string initModeloPlanilla,
                       ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla,
                       string initReportTitle,DateTime initFechaRepLegal,string initCiudadRepLegal, Byte initNoPorciones, DateTime initFechaContador,bool initImprimirDistribucion)
         : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla) {
         insEpn29 = initInsEpn29;
         //normales
         PruebaODefinitiva = initPruebaODefinitiva;
         ModeloPlanilla = initModeloPlanilla;
         HojaDeLaPlanilla = initHojaDeLaPlanilla; ;
         FileNameIDDraft = "Epn29_BORRADOR";
         // Both sheet file names are built from the model, so a model value of X gives X_HOJA1 and
         // X_HOJA2.
         FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
         FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
         //particulares
         CiudadRepLegal = initCiudadRepLegal;
         FechaRepLegal = initFechaRepLegal;
         NoPorciones = initNoPorciones;
         FechaContador = initFechaContador;
         ImprimirDistribucion = initImprimirDistribucion;
      }//constructor
      #endregion Constructores
      #region Propiedades
      private DateTime FechaRepLegal {
         get { return mFechaRepLegal; }
         set { mFechaRepLegal = value; }
      }
      private string CiudadRepLegal {
         get { return mCiudadRepLegal; }
         set { mCiudadRepLegal = value; }
      }
      private Byte NoPorciones {
         get { return mNoporciones; }
         set { mNoporciones = value; }
      }
      private DateTime FechaContador {
         get { return mFechaContador; }
         set { mFechaContador = value; }
      }
      private bool ImprimirDistribucion {
         get { return mImprimirDistribucion; }
         set { mImprimirDistribucion = value; }
      }
      #endregion
      #region Metodos Publicos
      public override bool TranslateSpecialVar() {
         bool result;
         LibObSpecialVar tempSpecialVar = LineToWrite.SpecialVar;
         // The variable goes through a local passed by ref and is then assigned back, so changes
         // the translator makes land on the current line; the result is returned unchanged.
         result = clsEpn29Traduc.TraduceVarEspecial(ref tempSpecialVar, insEpn29, FechaRepLegal, CiudadRepLegal, NoPorciones, FechaContador, ModeloPlanilla,ImprimirDistribucion);
         LineToWrite.SpecialVar = tempSpecialVar;
         return result;
      }//TranslateSpecialVar
      #endregion Metodos Publicos
      #region Metodos Privados
      protected override void DisplayPauseDialog() {
         // With the setting off nothing happens; with it on, the current information is sent to
         // the handle before the warning text from MsgPaymentForm is shown.
         if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago) {
            SendCurrentInformationToHandle();
            LibMsg.Warning(MsgPaymentForm());
         }
      }
      #endregion Metodos Privados
   }//clsEpn29Id
}//namespace Der
