/*
 * Holds the row data of the tangible asset table of an AE planilla: company, planilla, line and
 * row numbers, and two adjusted decimal values. InitializeArray gives a fixed number of blank
 * rows.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der {
    public class recAEActivoTangible {
        private int mConsecutivoCompania;
        private int mConsecutivoPlanilla;
        private int mConsecutivoRenglon;
        private int mNumeroDeFila;
        private decimal mValorInicialAjustado;
        private decimal mValorFinalAjustado;

        public recAEActivoTangible() {
            ClrRecord();
        }
        /// <summary>
        /// The company comes from clsCompaniaActual, so each new record belongs to the current
        /// company; all other fields are zero.
        /// </summary>
        public void ClrRecord() {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            ValorInicialAjustado = new decimal(0);
            ValorFinalAjustado = new decimal(0);
        }
        public int ConsecutivoCompania {
            get { return mConsecutivoCompania; }
            set { mConsecutivoCompania = value; }
        }
        public int ConsecutivoPlanilla {
            get { return mConsecutivoPlanilla; }
            set { mConsecutivoPlanilla = value; }
        }

        public int ConsecutivoRenglon {
            get { return mConsecutivoRenglon; }
            set { mConsecutivoRenglon = value; }
        }

        public int NumeroDeFila {
            get { return mNumeroDeFila; }
            set { mNumeroDeFila = value; }
        }

        public decimal ValorInicialAjustado {
            get { return mValorInicialAjustado; }
            set { mValorInicialAjustado = value; }
        }

        public decimal ValorFinalAjustado {
            get { return mValorFinalAjustado; }
            set { mValorFinalAjustado = value; }
        }

        /// <summary>
        /// Creates an array of valRowCount entries and fills each slot with a new object, so no
        /// slot is null. Each object runs ClrRecord through its constructor. A count of 0 gives an
        /// empty array, and a negative count makes the array allocation throw.
        /// </summary>
        public static void InitializeArray(ref recAEActivoTangible[] refArray, int valRowCount) {
            refArray = new recAEActivoTangible[valRowCount];
            for (int i = 0; i < valRowCount; i++) {
                refArray[i] = new recAEActivoTangible();
            }
        }

    }
}
