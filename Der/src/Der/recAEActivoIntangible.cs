/*
 * Holds one intangible asset line's values: company, worksheet, line consecutive, row number, and
 * adjusted initial and final value. A new record starts in the current company with every other
 * value zero, and InitializeArray builds an array of such records for a given row count.
 */
namespace Der
{
    public class recAEActivoIntangible
    {
        private int mConsecutivoCompania;
        private int mConsecutivoPlanilla;
        private int mConsecutivoRenglon;
        private int mNumeroDeFila;
        private decimal mValorInicialAjustado;
        private decimal mValorFinalAjustado;

        #region Constructor
        /// <summary>
        /// Cleared records belong to the current company, with zero meaning an unassigned worksheet
        /// or line.
        /// </summary>
        public recAEActivoIntangible()
        {
            ClrRecord();
        }
        #endregion Constructor

        public void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            ValorInicialAjustado = 0;
            ValorFinalAjustado = 0;
        }

        #region Propiedades

        public int ConsecutivoCompania
        {
            get
            {
                return mConsecutivoCompania;
            }
            set
            {
                mConsecutivoCompania = value;
            }
        }

        public int ConsecutivoPlanilla
        {
            get
            {
                return mConsecutivoPlanilla;
            }
            set
            {
                mConsecutivoPlanilla = value;
            }
        }
    
        public int ConsecutivoRenglon
        {
            get
            {
                return mConsecutivoRenglon;
            }
            set
            {
                mConsecutivoRenglon = value;
            }
        }

        public int NumeroDeFila
        {
            get
            {
                return mNumeroDeFila;
            }
            set
            {
                mNumeroDeFila = value;
            }
        }

        public decimal ValorInicialAjustado
        {
            get
            {
                return mValorInicialAjustado;
            }
            set
            {
                mValorInicialAjustado = value;
            }
        }

        public decimal ValorFinalAjustado
        {
            get
            {
                return mValorFinalAjustado;
            }
            set
            {
                mValorFinalAjustado = value;
            }
        }
        #endregion Propiedades
        #region Methods
        /// <summary>
        /// Replaces the caller's array with a new one of valRowCount slots, each holding a fresh
        /// cleared record, so no slot is null; a count of zero gives an empty array.
        /// </summary>
        public static void InitializeArray(ref recAEActivoIntangible[] refArray, int valRowCount)
        {
            refArray = new recAEActivoIntangible[valRowCount];
            for (int i = 0; i < valRowCount; i++)
            {
                refArray[i] = new recAEActivoIntangible();
            }
        }
        #endregion Methods
    }
}
