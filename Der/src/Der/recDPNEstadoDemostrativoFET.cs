/*
 * Holds one row of detail values in memory: the company, worksheet and line consecutives, a row
 * number and one decimal amount. The constructor clears the record, so each new instance starts
 * with the current company and zeros everywhere else. InitializeArray creates a fresh array of the
 * requested length and fills every slot with a new cleared record, so no slot is left null.
 */
namespace Der
{
    public class recDPNEstadoDemostrativoFET
    {
        private int         mConsecutivoCompania;
        private int         mConsecutivoPlanilla;
        private int         mConsecutivoRenglon;
        private int         mNumeroDeFila;
        private decimal     mDatosContables;

        public recDPNEstadoDemostrativoFET()
        {
            ClrRecord();
        }

        /// <summary>
        /// The company is read from clsCompaniaActual each time this runs, so a record cleared
        /// after the current company changes takes the new value.
        /// </summary>
        public void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables = 0;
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

        public decimal DatosContables
        {
            get
            {
                return mDatosContables;
            }
            set
            {
                mDatosContables = value;
            }
        }

        public static void InitializeArray(ref recDPNEstadoDemostrativoFET[] refArray, int valRowCount)
        {
            // The array passed by reference is replaced rather than cleared in place. A row count
            // of zero gives an empty array.
            refArray = new recDPNEstadoDemostrativoFET[valRowCount];
            for (int refIndex = 0; refIndex < valRowCount; refIndex++) 
                refArray[refIndex] = new recDPNEstadoDemostrativoFET();
        }
    } // recDPNEstadoDemostrativoFET
}
