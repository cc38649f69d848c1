/*
 * Supplies the extra values a spreadsheet-form report needs and answers its special-variable
 * requests. The constructor stores the clsRar23Nav instance and the report values, and derives the
 * draft and sheet file identifiers. When a line holds a special variable, TranslateSpecialVar
 * passes it with those values to clsRar23Traduc.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    public class clsRar23Id : LibObRepPlanilla
    {
        private clsRar23Nav insRar23;
        private DateTime mFechaRepLegal;
        private string mCiudadRepLegal;
        private decimal mMontoCuota;
        private DateTime mFechaDesde;
        private DateTime mFechaContador;

        /// <summary>
        /// The report mode, sheet and title go to the base constructor and are then set again on
        /// the inherited properties. The sheet identifiers are the template name plus a suffix, so
        /// template "X" gives "X_HOJA1" and "X_HOJA2". The draft identifier is fixed whatever the
        /// template.
        /// </summary>
        public clsRar23Id(clsRar23Nav initInsRar23, string initModeloPlanilla, ePruebaODefinitiva initPruebaODefinitiva, eHojaDeLaPlanilla initHojaDeLaPlanilla, string initReportTitle, DateTime initFechaRepLegal, string initCiudadRepLegal, decimal initMontoCuota, DateTime initFechaDesde, DateTime initFechaContador) :
            base(initReportTitle, initPruebaODefinitiva, initHojaDeLaPlanilla)
        {
            insRar23 = initInsRar23;
            PruebaODefinitiva = initPruebaODefinitiva;
            ModeloPlanilla = initModeloPlanilla;
            HojaDeLaPlanilla = initHojaDeLaPlanilla;
            FileNameIDDraft = "Rar23_BORRADOR";
			FileNameIDFirstSheet = initModeloPlanilla + "_HOJA1";
			FileNameIDSecondSheet = initModeloPlanilla + "_HOJA2";
            CiudadRepLegal = initCiudadRepLegal;
            FechaRepLegal = initFechaRepLegal;
            MontoCuota = initMontoCuota;
            FechaDesde = initFechaDesde;
            FechaContador = initFechaContador;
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

        private decimal MontoCuota
        {
            get
            {
                return mMontoCuota;
            }
            set
            {
                mMontoCuota = value;
            }
        }

        private DateTime FechaDesde
        {
            get
            {
                return mFechaDesde;
            }
            set
            {
                mFechaDesde = value;
            }
        }

        private DateTime FechaContador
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

        public override bool TranslateSpecialVar()
        {
            bool r;
            // The special variable is copied into a local because a property can't be passed by
            // ref. The translated value must be assigned back to LineToWrite, or the translation
            // is lost.
            LibObSpecialVar xSpecVar = LineToWrite.SpecialVar;
            r = clsRar23Traduc.TraduceVarEspecial(ref xSpecVar, insRar23, mFechaRepLegal, CiudadRepLegal, MontoCuota, FechaDesde, FechaContador, ModeloPlanilla);
            LineToWrite.SpecialVar = xSpecVar;
            return r;
        }
        
        protected override void DisplayPauseDialog()
        {
            // Pauses only when the general parameter asks for it. The current information is sent
            // before the warning is shown.
            if (clsParametrosGeneralesActual.PausaAntesPlanillaDePago)
            {
                SendCurrentInformationToHandle();
                LibMsg.Warning(MsgPaymentForm());
            }
        }
    }
}
