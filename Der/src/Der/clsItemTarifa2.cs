/*
 * Holds one row of a rate table: the date the row takes effect, its sequence number, a percentage,
 * a range bounded by UTDesde and UTHasta, and a Sustraendo amount. It only stores values and does
 * no checking between them.
 */
using System;
using LibCyretra.Base;

namespace Der
{
    public class clsItemTarifa2
    {
        private DateTime mFechaDeInicioDeVigencia;
        private int mConsecutivo;
        private decimal mPorcentaje;
        private decimal mUTDesde;
        private decimal mUTHasta;
        private decimal mSustraendo;

        public clsItemTarifa2()
        {
        }

        public DateTime FechaDeInicioDeVigencia
        {
            get  { return mFechaDeInicioDeVigencia; }
            // Stores the value after LibConvert.DateToDbValue, so the getter returns the converted
            // date rather than necessarily the one assigned.
            set { mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value); }
        }

        public int Consecutivo
        {
            get { return mConsecutivo; }
            set { mConsecutivo = value; }
        }

        public decimal Porcentaje
        {
            get { return mPorcentaje; }
            set { mPorcentaje = value; }
        }

        public decimal UTDesde
        {
            get { return mUTDesde; }
            set { mUTDesde = value; }
        }

        public decimal UTHasta
        {
            get { return mUTHasta; }
            set { mUTHasta = value; }
        }

        public decimal Sustraendo
        {
            get { return mSustraendo; }
            set { mSustraendo = value; }
        }
    }
}
