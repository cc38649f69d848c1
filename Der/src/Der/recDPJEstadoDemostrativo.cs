/*
 * Holds one row of a demonstrative statement: a company, planilla and row key plus one
 * DatosContables amount. It also builds the arrays that the navigator indexes by row number.
 */
namespace Der {
    public class recDPJEstadoDemostrativo {
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        int mNumeroDeFila;
        decimal mDatosContables;
        /// <summary>
        /// Every new record starts cleared, so its company is already the current company and its
        /// amount is 0.
        /// </summary>
        public recDPJEstadoDemostrativo() {
            ClrRecord();
        }
        public void ClrRecord() {
            this.ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            this.ConsecutivoPlanilla = 0;
            this.ConsecutivoRenglon = 0;
            this.NumeroDeFila = 0;
            this.DatosContables = new decimal(0);
        }
        public int ConsecutivoCompania { get { return mConsecutivoCompania; } set { mConsecutivoCompania = value; } }
        public int ConsecutivoPlanilla { get { return mConsecutivoPlanilla; } set { mConsecutivoPlanilla = value; } }
        public int ConsecutivoRenglon { get { return mConsecutivoRenglon; } set { mConsecutivoRenglon = value; } }
        public int NumeroDeFila { get { return mNumeroDeFila; } set { mNumeroDeFila = value; } }
        public decimal DatosContables { get { return mDatosContables; } set { mDatosContables = value; } }

        /// <summary>
        /// Replaces the caller's array with valRowCount fresh records, so every index holds an
        /// object and none is null. The previous contents are dropped.
        /// </summary>
        public static void InitializeArray(ref recDPJEstadoDemostrativo[] refArray, int valRowCount) {
            refArray = new recDPJEstadoDemostrativo[valRowCount];
            for (int i = 0; i < valRowCount; i++) {
                refArray[i] = new recDPJEstadoDemostrativo();
            }
        }
    }
}
