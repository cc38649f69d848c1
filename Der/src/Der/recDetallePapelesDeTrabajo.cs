/*
 * Holds one working-paper detail line as plain values, the array element that
 * clsDetallePapelesDeTrabajoNav fills in FillArrayWithDataSet and reads back in
 * FillDataSetWithArray. The constructor clears the record, so each new instance starts on the
 * current company with zero keys and amounts. InitializeArray builds arrays in which every entry
 * is a created record.
 */
using LibCyretra.Base;
using LibCyretra.CommonModules;

namespace Der {
	public class recDetallePapelesDeTrabajo {
	    #region Variables

	    private int                   mConsecutivoCompania;
	    private int                   mConsecutivoPapelesDeTrabajo;
	    private int                   mCasillaConciliada;
	    private int                   mConsecutivoRenglon;
	    private string                mDescripcion;
	    private decimal               mSaldoContable;
	    private decimal               mMontoDebe;
	    private decimal               mMontoHaber;
	    private eConciliacionFiscal   mCasillaReceptoraDelAjuste;

	    #endregion
		public recDetallePapelesDeTrabajo() {
			ClrRecord();
		}

		public void ClrRecord() {
			// The company is read from clsCompaniaActual when the record is cleared, including at
			// construction.
			ConsecutivoCompania        = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPapelesDeTrabajo= 0;
			CasillaConciliada          = 0;
			ConsecutivoRenglon         = 0;
			Descripcion                = "";
			SaldoContable              = 0;
			MontoDebe                  = 0;
			MontoHaber                 = 0;
			CasillaReceptoraDelAjuste  = eConciliacionFiscal.f45ContribSocialesnoPagadas;
		}
		#region Propiedades

		public int ConsecutivoCompania {
			get { return mConsecutivoCompania; }
			set { mConsecutivoCompania = value; }
		}

		public int ConsecutivoPapelesDeTrabajo {
			get { return mConsecutivoPapelesDeTrabajo; }
			set { mConsecutivoPapelesDeTrabajo = value; }
		}

		public int CasillaConciliada {
			get { return mCasillaConciliada; }
			set { mCasillaConciliada = value; }
		}

		public int ConsecutivoRenglon {
			get { return mConsecutivoRenglon; }
			set { mConsecutivoRenglon = value; }
		}

		public string Descripcion {
			get { return mDescripcion; }
			// Passed through LibString.Mid with length 60, the same limit the navigator applies to
			// this field.
			set { mDescripcion = LibString.Mid(value, 0, 60); }
		}

		public decimal SaldoContable {
			get { return mSaldoContable; }
			set { mSaldoContable = value; }
		}

		public decimal MontoDebe {
			get { return mMontoDebe; }
			set { mMontoDebe = value; }
		}

		public decimal MontoHaber {
			get { return mMontoHaber; }
			set { mMontoHaber = value; }
		}

		public eConciliacionFiscal CasillaReceptoraDelAjuste {
			get { return mCasillaReceptoraDelAjuste; }
			set { mCasillaReceptoraDelAjuste = value; }
		}

		/// <summary>
		/// One-character database form of the adjustment box, the same conversion the navigator
		/// uses for its column.
		/// </summary>
		public string CasillaReceptoraDelAjusteAsDB {
			get { return LibConvert.EnumToDbValue( (int)mCasillaReceptoraDelAjuste ); }
		}

		public string CasillaReceptoraDelAjusteAsString {
			get { return new clsEConciliacionFiscal().ToString( (int)mCasillaReceptoraDelAjuste ); }
		}
		#endregion

	    #region Metodos

		/// <summary>
		/// Replaces refArray with a new array of valRowCount fresh records and discards the
		/// previous entries; a count of zero gives an empty array.
		/// </summary>
		public static void InitializeArray( ref recDetallePapelesDeTrabajo[] refArray, int valRowCount ){
			refArray = new recDetallePapelesDeTrabajo[ valRowCount ];
			for ( int I = 0; I < valRowCount; I++ ) {
				refArray[ I ] = new recDetallePapelesDeTrabajo();
			}
		}
		#endregion
	}
}
