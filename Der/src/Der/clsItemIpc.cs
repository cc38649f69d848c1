/*
 * Holds one index entry: a consecutive number, a year, a month and a decimal index value. It can
 * be built empty and filled later, or filled in one call by the four-argument constructor.
 */
namespace Der {
    public class clsItemIpc {
        private int mConsecutivo;
        private int mAno;
        private int mMes;
        private decimal mIndice;

        public clsItemIpc() {
        }
        public clsItemIpc(int valConsecutivo, int valAno, int valMes, decimal valIndice) {
            Consecutivo = valConsecutivo;
            Ano = valAno;
            Mes = valMes;
            Indice = valIndice;
        }
        public int Consecutivo {
            get { return mConsecutivo; }
            set { mConsecutivo = value; }
        }
        public int Ano {
            get { return mAno; }
            set { mAno = value; }
        }
        public int Mes {
            get { return mMes; }
            set { mMes = value; }
        }
        public decimal Indice {
            get { return mIndice; }
            set { mIndice = value; }
        }

    }
}
