/*
 * Holds one row of amounts split by payment kind, with a date range, a payment due date and a
 * currency code. The constructor calls ClrRecord, so every new instance starts with the current
 * company and today's dates. Date and currency setters change the value before storing it.
 * InitializeArray fills a whole array with fresh records.
 */
using System;
using LibCyretra.Base;
namespace Der {
	public partial class recPorciones {
		int mConsecutivoCompania;
		int mConsecutivoPlanilla;
		int mConsecutivoRenglon;
		int mNumeroDeFila;
		DateTime mFechaDesde;
		DateTime mFechaHasta;
		decimal mMontoEfectivo;
		decimal mMontoBonos;
		decimal mMontoCertificados;
		decimal mMontoChequeGerencia;
		decimal mMontoBonosDPN;
		string mCodigoMoneda;
		DateTime mFechaVencPago;
	}
}
namespace Der {
	public partial class recPorciones {
		public recPorciones() {
			ClrRecord();
		}
		/// <summary>
		/// ClrRecord assigns through the properties rather than the fields, so the date defaults
		/// also pass through LibConvert.DateToDbValue. Dates become today rather than DateTime's
		/// default value.
		/// </summary>
		public void ClrRecord() {
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPlanilla = 0;
			ConsecutivoRenglon = 0;
			NumeroDeFila = 0;
			FechaDesde = LibDate.Today();
			FechaHasta = LibDate.Today();
			MontoEfectivo = 0;
			MontoBonos = 0;
			MontoCertificados = 0;
			MontoChequeGerencia = 0;
			MontoBonosDPN = 0;
			CodigoMoneda = "";
			FechaVencPago = LibDate.Today();
		}

		public int ConsecutivoCompania {
			get {
				return mConsecutivoCompania;
			}
			set {
				mConsecutivoCompania = value;
			}
		}
		public int ConsecutivoPlanilla {
			get {
				return mConsecutivoPlanilla;
			}
			set {
				mConsecutivoPlanilla = value;
			}
		}
		public int ConsecutivoRenglon {
			get {
				return mConsecutivoRenglon;
			}
			set {
				mConsecutivoRenglon = value;
			}
		}
		public int NumeroDeFila {
			get {
				return mNumeroDeFila;
			}
			set {
				mNumeroDeFila = value;
			}
		}
		public DateTime FechaDesde {
			get {
				return mFechaDesde;
			}
			set {
				// The stored value is the result of LibConvert.DateToDbValue, so reading
				// FechaDesde may not return exactly what was assigned. FechaHasta and
				// FechaVencPago do the same.
				mFechaDesde = LibConvert.DateToDbValue(value);
			}
		}
		public DateTime FechaHasta {
			get {
				return mFechaHasta;
			}
			set {
				mFechaHasta = LibConvert.DateToDbValue(value);
			}
		}
		public decimal MontoEfectivo {
			get {
				return mMontoEfectivo;
			}
			set {
				mMontoEfectivo = value;
			}
		}
		public decimal MontoBonos {
			get {
				return mMontoBonos;
			}
			set {
				mMontoBonos = value;
			}
		}
		public decimal MontoCertificados {
			get {
				return mMontoCertificados;
			}
			set {
				mMontoCertificados = value;
			}
		}
		public decimal MontoChequeGerencia {
			get {
				return mMontoChequeGerencia;
			}
			set {
				mMontoChequeGerencia = value;
			}
		}
		public decimal MontoBonosDPN {
			get {
				return mMontoBonosDPN;
			}
			set {
				mMontoBonosDPN = value;
			}
		}
		public string CodigoMoneda {
			get {
				return mCodigoMoneda;
			}
			set {
				// CodigoMoneda keeps LibString.Mid(value, 0, 4) instead of the raw input.
				mCodigoMoneda = LibString.Mid(value, 0, 4);
			}
		}
		public DateTime FechaVencPago {
			get {
				return mFechaVencPago;
			}
			set {
				mFechaVencPago = LibConvert.DateToDbValue(value);
			}
		}

		/// <summary>
		/// Replaces the caller's array reference. A count of 0 gives an empty array, and a negative
		/// count makes the array creation throw.
		/// </summary>
		public static void InitializeArray(ref recPorciones[] refArray, int valRowCount) {
			refArray = new recPorciones[valRowCount];
			for (int i = 0; i < valRowCount; i++) {
				refArray[i] = new recPorciones();
			}
		}
	}
}
