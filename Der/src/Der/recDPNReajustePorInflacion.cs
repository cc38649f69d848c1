/*
 * Holds one row of inflation-adjustment data, keyed by company, planilla, renglon and row number,
 * with an amount to adjust and its adjustment. New instances are reset by ClrRecord, and
 * InitializeArray fills an array with such cleared rows.
 */
namespace Der {
    public class recDPNReajustePorInflacion {
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        int mNumeroDeFila;
        decimal mMontoAReajustar;
        decimal mMontoReajustePorInflacion;

        public recDPNReajustePorInflacion() {
            ClrRecord();
        }
        /// <summary>
        /// Clearing keeps the record tied to the current company: ConsecutivoCompania is read from
        /// clsCompaniaActual, while every other key and amount is set to zero.
        /// </summary>
        public void ClrRecord() {
            mConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            mConsecutivoPlanilla = 0;
            mConsecutivoRenglon = 0;
            mNumeroDeFila = 0;
            mMontoAReajustar = 0;
            mMontoReajustePorInflacion = 0;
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
        public decimal MontoAReajustar {
            get { return mMontoAReajustar; }
            set { mMontoAReajustar = value; }
        }
        public decimal MontoReajustePorInflacion {
            get { return mMontoReajustePorInflacion; }
            set { mMontoReajustePorInflacion = value; }
        }
        /// <summary>
        /// The caller's array is replaced, not resized, so any rows it held before are dropped.
        /// With valRowCount 3 the result holds three separate cleared records. A count of 0 gives
        /// an empty array, and a negative count makes the array allocation throw.
        /// </summary>
        public static void InitializeArray(ref recDPNReajustePorInflacion[] refArray, int valRowCount) {
            refArray = new recDPNReajustePorInflacion[valRowCount];
            for (int i = 0; i < valRowCount; i++) {
                refArray[i] = new recDPNReajustePorInflacion();
            }
        }
    }
}
