/*
 * Plain data holder for one entry of clsCollUT: two dates, an amount and a currency code.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der {
	public class clsItemUT {
		private DateTime mFechaEnGacetaOficial;
		private DateTime mFechaDeInicioDeVigencia;
		private decimal mMontoUnidadTributaria;
		private string mCodigoMoneda;

		public clsItemUT() { }

		public DateTime FechaEnGacetaOficial {
			get { return mFechaEnGacetaOficial; }
			// Both date setters store the result of LibConvert.DateToDbValue, so the getter may
			// return something other than the value assigned; the amount and currency code are
			// stored exactly as given.
			set { mFechaEnGacetaOficial = LibConvert.DateToDbValue(value); }
		}
		public DateTime FechaDeInicioDeVigencia {
			get { return mFechaDeInicioDeVigencia; }
			set { mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value); }
		}
		public decimal MontoUnidadTributaria {
			get { return mMontoUnidadTributaria; }
			set { mMontoUnidadTributaria = value; }
		}
		public string CodigoMoneda {
			get { return mCodigoMoneda; }
			set { mCodigoMoneda = value; }
		}
	} //End of class clsItemUT
} //End of namespace Der
