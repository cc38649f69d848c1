/*
 * Prints the DPJ26 form through the LibObRepPlanilla report base. The constructor stores the
 * navigator, the legal representative's date and the distribution flag, and derives each sheet's
 * file name from the model name. While lines are written, TranslateSpecialVar passes each line's
 * special variable, with those stored values, to clsDPJ26Traduc.TraduceVarEspecial.
 * DisplayPauseDialog shows a warning before printing only when the general parameters ask for a
 * pause.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    public class clsDPJ26Id : LibObRepPlanilla
    {
        clsDPJ26Nav insDPJ26;
        private DateTime mFechaRepLegal;
        private bool mImprimirDistribucion;

        public clsDPJ26Id(clsDPJ26Nav initInsDPJ26, string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva,
            eHojaDeLaPlanilla initHojaDeLaPlanilla, string initReportTitle, DateTime initFechaRepLegal, bool initImprimirDistribucion, string valNombreBorrador )
            : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla)
        {
            insDPJ26 = initInsDPJ26;
            this.PruebaODefinitiva = initPruebaODefinitiva;
            this.ModeloPlanilla = initModeloPlanilla;
            this.HojaDeLaPlanilla = initHojaDeLaPlanilla;
            this.FileNameIDDraft = valNombreBorrador;
            // The sheet names come from the model name, so a model "M" gives "M_HOJA1" here and
            // "M_HOJA2" on the next line.
            this.FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
            this.FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
            FechaRepLegal = initFechaRepLegal;
            ImprimirDistribucion = initImprimirDistribucion;
        }
        private bool ImprimirDistribucion
        {
            get
            {
                return mImprimirDistribucion;
            }
            set
            {
                mImprimirDistribucion = value;
            }
        }
        public override bool TranslateSpecialVar()
        {
            bool rvRetValue;
            // C# cannot pass a property by ref, so the special variable is copied to a local.
            // Writing it back afterwards is the only way the translated value reaches LineToWrite.
            LibObSpecialVar lvSpecialVar = LineToWrite.SpecialVar;
            rvRetValue = clsDPJ26Traduc.TraduceVarEspecial(ref lvSpecialVar, insDPJ26, FechaRepLegal,
                    ModeloPlanilla, ImprimirDistribucion);
            LineToWrite.SpecialVar = lvSpecialVar;
            return rvRetValue;
        }
        private DateTime FechaRepLegal
        {
            get
            {
                return mFechaRepLegal;
            }
            set
            {
                mFechaRepLegal = value;
            }
        }
        protected override void DisplayPauseDialog()
        {
            if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago)
            {
                // The current information is sent before the warning is shown.
                SendCurrentInformationToHandle();
                LibCyretra.Base.LibMsg.Warning(MsgPaymentForm());
            }
        }
    }
}
