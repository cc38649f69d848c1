/*
 * Holds one item's data in memory: a start-of-validity date, a Consecutivo number, and decimal
 * Porcentaje, UTDesde, UTHasta and Sustraendo values. No setter validates its input, so nothing
 * keeps UTDesde below UTHasta.
 */
using System;
using LibCyretra.Base;

namespace Der {
    public class clsItemTarifa1 {
        private DateTime mFechaDeInicioDeVigencia;
        private int mConsecutivo;
        private decimal mPorcentaje;
        private decimal mUTDesde;
        private decimal mUTHasta;
        private decimal mSustraendo;

        public clsItemTarifa1() {
        }

        public DateTime FechaDeInicioDeVigencia {
            get {
                return mFechaDeInicioDeVigencia;
            }
            // Stores LibConvert.DateToDbValue(value) rather than value itself, so the getter
            // returns the converted date, which need not equal the one assigned.
            set {
                mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value);
            }
        }

        public int Consecutivo {
            get {
                return mConsecutivo;
            }
            set {
                mConsecutivo = value;
            }
        }

        public decimal Porcentaje {
            get {
                return mPorcentaje;
            }
            set {
                mPorcentaje = value;
            }
        }

        public decimal UTDesde {
            get {
                return mUTDesde;
            }
            set {
                mUTDesde = value;
            }
        }

        public decimal UTHasta {
            get {
                return mUTHasta;
            }
            set {
                mUTHasta = value;
            }
        }

        public decimal Sustraendo {
            get {
                return mSustraendo;
            }
            set {
                mSustraendo = value;
            }
        }
    }
}
