/*
 * Prepares the DPN25 form report from a clsDPN25Nav record and the options passed to the
 * constructor. The template file names for the two sheets are built from the model name, and the
 * draft file name is taken as given. TranslateSpecialVar hands each special variable to
 * clsDPN25Traduc together with the stored navigator, date, amount and distribution flag. Before
 * the payment form, a pause can show a warning, depending on the general parameters.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der {
    public class clsDPN25Id : LibObRepPlanilla {
        private clsDPN25Nav insDPN25;
        private DateTime mFechaRepLegal;
        private decimal mMontoPorcionAPagar;
        private bool mImprimirDistribucion;

        /// <summary>
        /// PruebaODefinitiva and HojaDeLaPlanilla go to the base constructor and are set again
        /// here. For a model name "M", the sheet templates become "M_HOJA1" and "M_HOJA2".
        /// </summary>
        public clsDPN25Id(clsDPN25Nav initInsDPN25, string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla, string initReportTitle, DateTime initFechaRepLegal, decimal valMontoAPagarPorPorcion, bool initImprimirDistribucion, string valNombreBorrador)
            : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla) {
            insDPN25 = initInsDPN25;
            PruebaODefinitiva = initPruebaODefinitiva;
            ModeloPlanilla = initModeloPlanilla;
            HojaDeLaPlanilla = initHojaDeLaPlanilla;
            FileNameIDDraft = valNombreBorrador;
            FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
            FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
            FechaRepLegal = initFechaRepLegal;
            MontoPorcionAPagar = valMontoAPagarPorPorcion;
            ImprimirDistribucion = initImprimirDistribucion;
        }

        private bool ImprimirDistribucion {
            get { return mImprimirDistribucion; }
            set { mImprimirDistribucion = value; }
        }

        /// <summary>
        /// The special variable is copied to a local variable, passed by ref, and written back to
        /// LineToWrite, because C# cannot pass a property by ref. The return value is whatever
        /// clsDPN25Traduc reports.
        /// </summary>
        public override bool TranslateSpecialVar()  {
            bool returnValue = false;
            LibObSpecialVar specialVar = LineToWrite.SpecialVar;

            returnValue = clsDPN25Traduc.TraduceVarEspecial(ref specialVar, insDPN25, FechaRepLegal, ModeloPlanilla, MontoPorcionAPagar, ImprimirDistribucion);

            LineToWrite.SpecialVar = specialVar;

            return returnValue;
        }
        private DateTime FechaRepLegal {
            get { return mFechaRepLegal; }
            set { mFechaRepLegal = value; }
        }

        /// <summary>
        /// Pauses only when the general parameter PausaAntesPlanillaDePago is set. It sends the
        /// current information to the handle and then shows the payment-form warning.
        /// </summary>
        protected override void DisplayPauseDialog() {
            if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago) {
                SendCurrentInformationToHandle();			
                LibMsg.Warning(MsgPaymentForm());
            }
        }
        
        private decimal MontoPorcionAPagar {
            get { return mMontoPorcionAPagar; }
            set { mMontoPorcionAPagar = value; }
        }
    }
}
