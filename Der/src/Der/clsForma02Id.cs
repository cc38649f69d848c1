/*
 * Fills a single-sheet, final (not draft) report for form 02. The constructor points the first
 * sheet at the given model and leaves the draft and second-sheet file names empty. For each
 * special variable met while writing a line, TranslateSpecialVar hands it to clsForma02Traduc
 * along with the navigator and the current company's RIF, NIT and name.
 */
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    public class clsForma02Id : LibObRepPlanilla
    {
        private clsForma02Nav insForma02;
        private bool mImprimirDistribucion;

        public clsForma02Id(clsForma02Nav initInsForma02, string initModeloPlanilla, string initReportTitle,  bool initImprimirDistribucion)
            : base(initReportTitle, ePruebaODefinitiva.Definitiva, eHojaDeLaPlanilla.Primera)
        {
            this.insForma02 = initInsForma02;
            this.PruebaODefinitiva = ePruebaODefinitiva.Definitiva;
            this.ModeloPlanilla = initModeloPlanilla;
            this.HojaDeLaPlanilla = eHojaDeLaPlanilla.Primera;
            this.FileNameIDDraft = "";
            this.FileNameIDFirstSheet = initModeloPlanilla;
            this.FileNameIDSecondSheet = "";
            this.ImprimirDistribucion = initImprimirDistribucion;
        }
        
        private bool ImprimirDistribucion
        {
            get { return mImprimirDistribucion; }
            set { mImprimirDistribucion = value; }
        }
        public override bool TranslateSpecialVar()
        {
            bool retorno;
            LibObSpecialVar mSpecialVar;
            mSpecialVar = LineToWrite.SpecialVar;
            // Copying the variable out, translating it by reference and writing it back lets the
            // translator's changes reach the line being written; the translator's result is
            // returned as is.
            retorno = clsForma02Traduc.TraduceVarEspecial(ref mSpecialVar, this.insForma02, clsCompaniaActual.NumeroDeRIF, 
                                                          clsCompaniaActual.NumeroDeNIT, clsCompaniaActual.Nombre, 
                                                          this.ImprimirDistribucion);
            LineToWrite.SpecialVar = mSpecialVar;
            return retorno;
        }
    }
}
