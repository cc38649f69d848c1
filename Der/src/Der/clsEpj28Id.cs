/*
 * Specializes the LibObRepPlanilla report writer for the Epj28 form. The constructor stores the
 * Epj28 navigator together with the legal representative's date and city, the number of portions,
 * the accountant's date and the distribution flag, and sets the draft and sheet file names. The
 * TranslateSpecialVar override hands the current line's special variable, with all those stored
 * values, to clsEpj28Traduc and puts the result back on the line. DisplayPauseDialog shows a
 * warning before printing only when a general parameter asks for it.
 */
#region Using Directives

using LibCyretra.Base;
using LibCyretra.Reportes;

#endregion

namespace Der
{
    public class clsEpj28Id : LibObRepPlanilla
    {
        /// <summary>
        /// The navigator is passed through unchanged to clsEpj28Traduc on every translation and is
        /// not read here otherwise.
        /// </summary>
        private clsEpj28Nav insEpj28;
        private System.DateTime mFechaRepLegal;
        private string mCiudadRepLegal;
        private byte mNoporciones;
        private System.DateTime mFechaContador;
        private bool mImprimirDistribucion;

        public clsEpj28Id(clsEpj28Nav initInsEpj28, string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva,
            eHojaDeLaPlanilla initHojaDeLaPlanilla 
            , string initReportTitle, System.DateTime initFechaRepLegal, string initCiudadRepLegal, byte initNoPorciones, System.DateTime initFechaContador, bool initImprimirDistribucion)
            : base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla)
        {
            insEpj28 = initInsEpj28;
            // PruebaODefinitiva and HojaDeLaPlanilla already go to the base constructor and are
            // assigned again here; ModeloPlanilla is not a base-constructor argument and is set
            // only here.
            PruebaODefinitiva = initPruebaODefinitiva;
            ModeloPlanilla = initModeloPlanilla;
            HojaDeLaPlanilla = initHojaDeLaPlanilla;
            // The draft name is fixed, while the two sheet names derive from the model: a model
            // "X" gives "X_HOJA1" and "X_HOJA2".
            FileNameIDDraft = "Epj28_BORRADOR";
            FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
            FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
            CiudadRepLegal = initCiudadRepLegal;
            FechaRepLegal = initFechaRepLegal;
            NoPorciones = initNoPorciones;
            FechaContador = initFechaContador;
            ImprimirDistribucion = initImprimirDistribucion;
        }

        private System.DateTime FechaRepLegal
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

        private string CiudadRepLegal
        {
            get
            {
                return mCiudadRepLegal;
            }
            set
            {
                mCiudadRepLegal = value;
            }
        }


        private byte NoPorciones
        {
            get
            {
                return mNoporciones;
            }
            set
            {
                mNoporciones = value;
            }
        }

        private System.DateTime FechaContador
        {
            get
            {
                return mFechaContador;
            }
            set
            {
                mFechaContador = value;
            }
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
            bool TranslateSpecialVar = false;
            // SpecialVar is a property and cannot be passed by ref, so it is copied to a local,
            // translated, and assigned back afterwards so that any replacement made through ref
            // reaches the line.
            LibObSpecialVar mVarEspecial = LineToWrite.SpecialVar;
            TranslateSpecialVar = clsEpj28Traduc.TraduceVarEspecial(ref mVarEspecial, insEpj28, FechaRepLegal, CiudadRepLegal, NoPorciones, FechaContador, ModeloPlanilla, ImprimirDistribucion);
            LineToWrite.SpecialVar = mVarEspecial;
            return TranslateSpecialVar;
        }

        protected override void DisplayPauseDialog()
        {
            // The pause happens only when PausaAntesPlanillaDePago is set, and the current
            // information is sent before the warning appears.
            if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago)
            {
                SendCurrentInformationToHandle();
                LibCyretra.Base.LibMsg.Warning(MsgPaymentForm());
            }
        }

    }
}
