/*
 * Ties the ARI spreadsheet report to its navigation object: the constructor names the draft file
 * and the first-sheet file from the model, and each special variable on the line being written is
 * handed to clsARITraduc together with that object.
 */
using LibCyretra.Base;
using LibCyretra.Reportes;
namespace Der {
   public class clsARIId : LibObRepPlanilla {
      private clsARINav insARI;
      #region Constructores

      public clsARIId(clsARINav initInsARI, string initModeloPlanilla,
                       ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla,
                       string initReportTitle)
         : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla) {
         insARI = initInsARI;
         //normales
         PruebaODefinitiva = initPruebaODefinitiva;
         ModeloPlanilla = initModeloPlanilla;
         HojaDeLaPlanilla = initHojaDeLaPlanilla; ;
         FileNameIDDraft = "ARI_BORRADOR";
         FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
      }//constructor
      #endregion Constructores
      #region Metodos Publicos
      public override bool TranslateSpecialVar() {
         bool result;
         LibObSpecialVar tempSpecialVar = LineToWrite.SpecialVar;
         // The variable goes through a local passed by ref and is then assigned back, so whatever
         // the translator sets reaches the current line; its return value is passed on unchanged.
         result = clsARITraduc.TraduceVarEspecial(ref tempSpecialVar, insARI);
         LineToWrite.SpecialVar = tempSpecialVar;
         return result;
      }//TranslateSpecialVar
      #endregion Metodos Publicos
   }//clsARIId
}//namespace Der
