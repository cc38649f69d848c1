/*
 * Holds one detail row's values in memory and serves as the array element passed to and from
 * clsDPJReajustePorInflacionNav. A new record starts with the current company and zeros in every
 * other field.
 */
using System.Windows.Forms;

namespace Der
{
    public class recDPJReajustePorInflacion
    {
        private int mConsecutivoCompania;
        private int mConsecutivoPlanilla;
        private int mConsecutivoRenglon;
        private int mNumeroDeFila;
        private decimal mMontoAReajustar;
        private decimal mMontoReajustePorInflacion;

        public recDPJReajustePorInflacion()
        {
            ClrRecord();
        }

        public void ClrRecord()
        {
            // Takes the company from the current company, as the navigator's ClrRecord does.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;                                    
            NumeroDeFila = 0;                                    
            MontoAReajustar = 0;                                    
            MontoReajustePorInflacion = 0;
        }

        #region Set and Get

        public int ConsecutivoCompania
        {
            get { return mConsecutivoCompania; }
            set { mConsecutivoCompania = value; }
        }

        public int ConsecutivoPlanilla
        {
            get { return mConsecutivoPlanilla; }
            set { mConsecutivoPlanilla = value; }
        }

        public int ConsecutivoRenglon
        {
            get { return mConsecutivoRenglon; }
            set { mConsecutivoRenglon = value; }
        }

        public int NumeroDeFila
        {
            get { return mNumeroDeFila; }
            set { mNumeroDeFila = value; }
        }

        public decimal MontoAReajustar
        {
            get { return mMontoAReajustar; }
            set { mMontoAReajustar = value; }
        }

        public decimal MontoReajustePorInflacion
        {
            get { return mMontoReajustePorInflacion; }
            set { mMontoReajustePorInflacion = value; }
        }

        #endregion

        /// <summary>
        /// Assigns a new array to the caller's reference, so the old elements are dropped. It holds
        /// valRowCount freshly cleared records, and a count of 0 gives an empty array.
        /// </summary>
        public static void InitializeArray(ref recDPJReajustePorInflacion[] refArray, int valRowCount)
        {
            refArray = new recDPJReajustePorInflacion[valRowCount];
            for (int i = 0; i < valRowCount; i++)
            {
                refArray[i] = new recDPJReajustePorInflacion();
            }
        }
    }
}
