/*
 * Holds one line of the detail handled by clsRarOtrosActivosYPasivosNav, with the same seven
 * values as that table's columns: three key consecutives, the row number and three amounts.
 * FillArrayWithDataSet fills arrays of these records from loaded rows, using the row number as a
 * 1-based index, and FillDataSetWithArray reads only the three amounts back, giving the keys from
 * each item's position. Every new record is cleared in its constructor, so it starts with the
 * current company and zeros. InitializeArray builds a new array in which every slot holds a
 * cleared record.
 */
namespace Der
{
    public class recRarOtrosActivosYPasivos
    {
        private int     mConsecutivoCompania;
        private int     mConsecutivoPlanilla;
        private int     mConsecutivoRenglon;
        private int     mNumeroDeFila;
        private decimal mCostoNeto;
        private decimal mValorAjustePorInflacion;
        private decimal mValorAjustado;

        public recRarOtrosActivosYPasivos()
        {
            ClrRecord();
        }

        /// <summary>
        /// The company comes from clsCompaniaActual, while the worksheet, line, row number and all
        /// three amounts are set to zero.
        /// </summary>
        public void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            CostoNeto = 0;
            ValorAjustePorInflacion = 0;
            ValorAjustado = 0;
        }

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

        public decimal CostoNeto
        {
            get
            {
                return mCostoNeto;
            }
            set
            {
                mCostoNeto = value;
            }
        }

        public decimal ValorAjustePorInflacion
        {
            get
            {
                return mValorAjustePorInflacion;
            }
            set
            {
                mValorAjustePorInflacion = value;
            }
        }

        public decimal ValorAjustado
        {
            get
            {
                return mValorAjustado;
            }
            set
            {
                mValorAjustado = value;
            }
        }

        /// <summary>
        /// The caller's array reference is replaced by a new one of length valRowCount.
        /// FillArrayWithDataSet relies on this to reset its target to the same length before
        /// placing rows.
        /// </summary>
        public static void InitializeArray(ref recRarOtrosActivosYPasivos[] refArray, int valRowCount)
        {
            refArray = new recRarOtrosActivosYPasivos[valRowCount];
            for (int i = 0; i < valRowCount; i++)
                refArray[i] = new recRarOtrosActivosYPasivos();
        }
    } // recRarOtrosActivosYPasivos
}
