/*
 * Holds one DPN-25 personal income declaration as private fields exposed through properties, in a
 * navigator built on LibBaseNavigator. Overrides supply the navigator's class name, its
 * user-facing title and the table name IGDer_DPN25. The constructor builds three child navigators
 * and sizes three detail record arrays, so the detail state exists before any record is cleared or
 * filled. ClrRecord is the reset path. It writes defaults through the properties rather than the
 * fields, so setter rules such as date conversion and string slicing also apply to the defaults.
 * It reads the active company and the current user at the moment it runs, so a cleared record
 * reflects whoever and whatever is active then.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using Der;

namespace Der
{
    public partial class clsDPN25Nav : LibCyretra.Navigator.LibBaseNavigator
    {
        #region Variables
        /// <summary>
        /// Company key. ClrRecord fills it from clsCompaniaActual instead of zero, so a freshly
        /// cleared record already belongs to the company active at that moment.
        /// </summary>
        private int mConsecutivoCompania;
        /// <summary>
        /// Planilla key within the company. ClrRecord resets it to 0, the value a record carries
        /// before it has its own number.
        /// </summary>
        private int mConsecutivoPlanilla;
        /// <summary>
        /// Together with mEjercicioDesde it bounds the fiscal period. ClrRecord sets both to today,
        /// so a cleared record has a zero-length range (Desde equals Hasta) until real dates are
        /// entered.
        /// </summary>
        private DateTime mEjercicioHasta;
        private DateTime mEjercicioDesde;
        /// <summary>
        /// Held as decimal, like the other amounts, so money keeps exact base-10 values: 0.1 plus
        /// 0.2 is exactly 0.3 in decimal, which a double would not give.
        /// </summary>
        private decimal mMontoUnidadTributaria;
        private bool mTienePapelesDeTrabajo;//logical
        private bool mCompensarPerdidasTerr2002;//logical
        private int mConsecutivoPapelesDeTrabajo;
        private bool mOptaDesgravamenUnico;//logical
        private bool mEsDeclSustitutiva;//logical
        /// <summary>
        /// The length limits for this field and mNoPlanilla are applied by their property setters,
        /// not here. Code inside the class that assigns the field directly skips those limits.
        /// </summary>
        private string mAnteriorH;
        private string mNoPlanilla;
        private DateTime mFechaDeclSustitutiva;
        private bool mProrrogaParaDeclarar;//logical
        private string mNoResolucion;
        private DateTime mFechaResolucion;
        private decimal mEnriqoPerdidaFiscalTerritorial;
        private decimal mSueldosSalarios;
        private decimal mTotalSeccionDesgravamenes;
        private decimal mTotalEnriquecimientoNetoOPerdidaFiscal;
        private decimal mTotalPerdidas;
        private decimal mEnriqGravablePerdidaFiscal;
        private decimal mEnriqoPerdidaFiscalExtraTerrit;
        private decimal mRentaMundialGravableoPerdidaFiscal;
        private decimal mImpuestoSegunTarifas;
        private decimal mImpuestoAcredPagadoEnElExterior;
        private decimal mTotalImpuestoDeterminado;
        private decimal mTBImp_EnriquecimientoGravable;
        private decimal mTImpB_EnriquecimientoGravable;
        private decimal mTotalEnriquecimientoGravable;
        private decimal mTBImp_GananciasFortuitas;
        private decimal mTImpB_GananciasFortuitas;
        private decimal mTotalGananciasFortuitas;
        private decimal mExBImp_EnriquecimientoGravable;
        private decimal mExImpB_EnriquecimientoGravable;
        private decimal mAcr_EnriquecimientoGravable;
        private decimal mTotalEnriqGravableExtra;
        private decimal mBImp_DividendosMineros;
        private decimal mImpB_DividendosMineros;
        private decimal mAcr_DividendosMineros;
        private decimal mImpProp_DividendosMineros;
        private decimal mBImp_DividendosPetroleros;
        private decimal mImpB_DividendosPetroleros;
        private decimal mAcr_DividendosPetroleros;
        private decimal mImpProp_DividendosPetroleros;
        private decimal mBImp_OtrosDividendos;
        private decimal mImpB_OtrosDividendos;
        private decimal mAcr_OtrosDividendos;
        private decimal mImpProp_OtrosDividendos;
        private decimal mExBImp_GananciasFortuitas;
        private decimal mExImpB_GananciasFortuitas;
        private decimal mExAcr_GananciasFortuitas;
        private decimal mExImpProp_GananciasFortuitas;
        /// <summary>
        /// Totals like this one are plain stored values. The setters shown do not recalculate them
        /// when a component amount changes, so code that updates a component must also update the
        /// matching total.
        /// </summary>
        private decimal mTotalImpuestoProporcional;
        private decimal mTotalImpuestoAutoliqAntesRebajas;
        private decimal mMontoRebajaPersonal;
        private decimal mCargasDeFamilia;
        private decimal mTotalCargasDeFAmilia;
        private decimal mTotalFuturoMonto1;
        private decimal mNuevasInverActividadesIndusOAgro;
        private decimal mTotalRebajasAlImptoAutoliquidado;
        private decimal mTotalImpuestoDelEjercicio;
        private decimal mImpuestosRetenidosEnElEjercicio;
        private decimal mAnticipoPorEnajDeInmuebles;
        private string mAnticipoImpPlanillaNro;
        private decimal mAnticipoPagadoEnEstimada;
        private decimal mImpuestoPagadoEnDecSustituida;
        private decimal mTotalAnticipos;
        /// <summary>
        /// Another stored total. Its value is whatever was last assigned and is not derived from
        /// the anticipos or the impuesto fields around it.
        /// </summary>
        private decimal mTotalImpuesto;
        private decimal mCreditoDelEjercicio;
        private decimal mCrImpuestoIAEAcumulado;
        private decimal mCrImpuestoIAEDelEjercicio;
        private decimal mTotalImpuestoLuegoIAE;
        private decimal mCreditoIAETrasladable;
        private decimal mImpPagadoExcesoEjercAnteriores;
        private decimal mImpPagadoExcesoACompensar;
        private decimal mImpuestoAPagarLuegoCompensacion;
        private string mCCP_NroDeclaracion;
        private string mCCP_Tributo;
        private string mCCP_Ejercicio;
        private decimal mCCP_Monto;
        private string mCCA_RifCedente1;
        private string mCCA_NroDeclaracion1;
        private string mCCA_Tributo1;
        private string mCCA_Ejercicio1;
        private decimal mCCA_Monto1;
        private string mCCA_RifCedente2;
        private string mCCA_NroDeclaracion2;
        private string mCCA_Tributo2;
        private string mCCA_Ejercicio2;
        private decimal mCCA_Monto2;
        private string mRes_TipoResolucion1;
        private string mRes_RifCedente1;
        private string mRes_NroResolucion1;
        private string mRes_Fecha1;
        private decimal mRes_Monto1;
        private string mRes_TipoResolucion2;
        private string mRes_RifCedente2;
        private string mRes_NroResolucion2;
        private string mRes_Fecha2;
        private decimal mRes_Monto2;
        private string mRes_TipoResolucion3;
        private string mRes_RifCedente3;
        private string mRes_NroResolucion3;
        private string mRes_Fecha3;
        private decimal mRes_Monto3;
        private string mRes_TipoResolucion4;
        private string mRes_RifCedente4;
        private string mRes_NroResolucion4;
        private string mRes_Fecha4;
        private decimal mRes_Monto4;
        /// <summary>
        /// The Res_, CCA_ and CCP_ groups above are fixed numbered slots (four, two and one) rather
        /// than a list. Adding a slot means a new set of fields plus matching lines in ClrRecord.
        /// </summary>
        private decimal mTotalCompensacion;
        private decimal mImpuestoAPagarLuegoCompensacionC47;
        private decimal mImpPagadoExcesoNoCompensado;
        private decimal mInstitutosDocentes;
        private decimal mPrimasDeSeguro;
        private decimal mInteresePorPrestamo;
        private decimal mGastosMedicos;
        private decimal mTotalDesgravamenesEnBs;
        private decimal mTotalDesgravamenUnicoEnBs;
        private DateTime mPeriodo1desde;
        private DateTime mPeriodo1Hasta;
        private decimal mPerdida1;
        private DateTime mPeriodo2Desde;
        private DateTime mPeriodo2Hasta;
        private decimal mPerdida2;
        private DateTime mPeriodo3Desde;
        private DateTime mPeriodo3Hasta;
        private decimal mPerdida3;
        /// <summary>
        /// Three numbered loss periods, each with Desde, Hasta, loss amount and a ValorUT value.
        /// The numbering is positional, so slot 2 can be filled while slot 1 stays at its defaults.
        /// </summary>
        private decimal mValorUT1;
        private decimal mValorUT2;
        private decimal mValorUT3;
        private decimal mTotalPerdidasAnosAnteriores;
        private DateTime mEjFuturoDesde1;
        private DateTime mEJFuturoHasta1;
        private decimal mMontoEjFuturo1;
        private DateTime mEjFuturoDesde2;
        private DateTime mEJFuturoHasta2;
        private decimal mMontoEjFuturo2;
        private DateTime mEjFuturoDesde3;
        private DateTime mEJFuturoHasta3;
        private decimal mMontoEjFuturo3;
        private decimal mTotalEjFuturo;
        /// <summary>
        /// Three AE_ slots, each pairing a date range with a planilla number and an amount.
        /// ClrRecord sets each range to today..today and each number to an empty string.
        /// </summary>
        private DateTime mAE_Desde1;
        private DateTime mAE_Hasta1;
        private string mNroPlanilla1;
        private decimal mAE_Monto1;
        private DateTime mAE_Desde2;
        private DateTime mAE_Hasta2;
        private string mNroPlanilla2;
        private decimal mAE_Monto2;
        private DateTime mAE_Desde3;
        private DateTime mAE_Hasta3;
        private string mNroPlanilla3;
        private decimal mAE_Monto3;
        private decimal mUTexcedente1;
        private decimal mUTexcedente2;
        private decimal mUTexcedente3;
        private decimal mTotalExcedenteActEmp;
        /// <summary>
        /// Two excess slots. Ejercicio, DeclH and PlanillaNo are held as strings here, not dates or
        /// numbers, so no format is checked when they are stored.
        /// </summary>
        private string mEjercicio1;
        private string mDeclH1;
        private string mPlanillaNo1;
        private decimal mExcesoMonto1;
        private string mEjercicio2;
        private string mDeclH2;
        private string mPlanillaNo2;
        private decimal mExcesoMonto2;
        private decimal mTotalExcedente;
        private decimal mK_Regalias;
        private decimal mK_DividendosMineros;
        private decimal mK_DividendosPetroleros;
        private decimal mK_OtrosDividendos;
        private decimal mK_GanaciasFortuitas;
        private decimal mK_EnriquecimientoNeto;
        /// <summary>
        /// Stored as an int, unlike the decimal amounts around it, so it holds a whole count.
        /// ClrRecord resets it to 0.
        /// </summary>
        private int mPorciones;
        private decimal mMontoEnEfectivo;
        private decimal mMontoEnBonos;
        private decimal mMontoEnCertificados;
        private decimal mMontoChequeGerencia;
        private decimal mMontoBonosDPN;
        private string mCiudadDePago;
        /// <summary>
        /// The one date that ClrRecord clears to LibDate.EmptyDate() instead of today, so a reader
        /// can tell "no payment date entered" apart from a real date.
        /// </summary>
        private DateTime mFechaDePago;
        private string mNumeroLiquidacion;
        private string mNombreContador;
        private decimal mTotalRentasExentasParaProduc;
        private string mVarExtra;
        private int mConsecutivoSustitutiva;
        /// <summary>
        /// ClrRecord copies the tariff type and mPorcentajeTarifa3 from clsCompaniaActual, so a new
        /// record starts with the company's current tariff settings rather than a fixed default.
        /// </summary>
        private eTipoDeTarifa mTipoDeTarifa;
        private decimal mPorcentajeTarifa3;
        private string mCodigoMoneda;
        /// <summary>
        /// Child navigators for the detail sections. They are created once in the constructor and
        /// are not recreated by ClrRecord, so they live as long as this object.
        /// </summary>
        private clsDPNReajustePorInflacionNav insDPNReajustePorInflacion;
        private clsDPNEstadoDemostrativoNav insDPNEstadoDemostrativo;
        private clsDPNEstadoDemostrativoFETNav insDPNEstadoDemostrativoFET;
        /// <summary>
        /// Detail rows for the three sections. Each array is sized in the constructor by
        /// InitializeArray using its NumeroDeFilas row count, and ClrRecord leaves them as they
        /// are.
        /// </summary>
        private recDPNReajustePorInflacion[] mArrayDPNReajustePorInflacion;
        private recDPNEstadoDemostrativo[] mArrayDPNEstadoDemostrativo;
        private recDPNEstadoDemostrativoFET[] mArrayDPNEstadoDemostrativoFET;
        /// <summary>
        /// Integer day count. ClrRecord resets it to 0 along with the rest of the header fields.
        /// </summary>
        private int mDiasDeDistanciaAl2025;
        #endregion Variables

        #region Constructores
        /// <summary>
        /// The base constructor runs first. After it, the body creates the three child navigators
        /// and then the three row arrays. None of these steps reads another, so their order among
        /// themselves has no effect.
        /// </summary>
        public clsDPN25Nav()
            : base()
        {
            insDPNReajustePorInflacion = new clsDPNReajustePorInflacionNav();
            insDPNEstadoDemostrativo = new clsDPNEstadoDemostrativoNav();
            insDPNEstadoDemostrativoFET = new clsDPNEstadoDemostrativoFETNav();
            // The array field is passed by ref so the call can store a new array into it. Before
            // this line the field still holds the language default of null.
            recDPNReajustePorInflacion.InitializeArray(ref mArrayDPNReajustePorInflacion, NumeroDeFilasDPNReajustePorInflacion);
            recDPNEstadoDemostrativo.InitializeArray(ref mArrayDPNEstadoDemostrativo, NumeroDeFilasDPNEstadoDemostrativo);
            recDPNEstadoDemostrativoFET.InitializeArray(ref mArrayDPNEstadoDemostrativoFET, NumeroDeFilasDPNEstadoDemostrativoFET);
        }

        /// <summary>
        /// Returns a fixed title string for this record type. Nothing in it varies with the
        /// record's data.
        /// </summary>
        public override string MessageName()
        {
            return "Declaración definitiva de Rentas y Pago para Personas Naturales (DPN-25)";
        }
        /// <summary>
        /// Returns the class name as a literal. Renaming the class without editing this string
        /// leaves the two out of step.
        /// </summary>
        public override string ClassName()
        {
            return "clsDPN25Nav";
        }
        /// <summary>
        /// Returns a fixed table name. Changing it changes the table this navigator reports for its
        /// records.
        /// </summary>
        public override string GetTableName()
        {
            return "IGDer_DPN25";
        }
        #endregion Constructores

        #region Metodos

        /// <summary>
        /// Each default goes through its property, so dates pass through LibConvert.DateToDbValue
        /// and strings through LibString.Mid exactly as user input would. Child navigators and row
        /// arrays are not touched here.
        /// </summary>
        public override void ClrRecord()
        {
            // Read when the method runs. If the active company changes between two clears, the two
            // records get different company keys.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            // Hasta is set before Desde. The order does not matter because neither setter compares
            // the two dates.
            EjercicioHasta = LibDate.Today();
            EjercicioDesde = LibDate.Today();
            MontoUnidadTributaria = 0;
            TienePapelesDeTrabajo = false;//logical
            CompensarPerdidasTerr2002 = false;//logical
            ConsecutivoPapelesDeTrabajo = 0;
            OptaDesgravamenUnico = false;//logical
            EsDeclSustitutiva = false;//logical
            AnteriorH = "";
            NoPlanilla = "";
            // Set to today even though EsDeclSustitutiva was just set to false. The date is kept
            // whatever the flag says.
            FechaDeclSustitutiva = LibDate.Today();
            ProrrogaParaDeclarar = false;//logical
            NoResolucion = "";
            FechaResolucion = LibDate.Today();
            EnriqoPerdidaFiscalTerritorial = 0;
            SueldosSalarios = 0;
            TotalSeccionDesgravamenes = 0;
            TotalEnriquecimientoNetoOPerdidaFiscal = 0;
            TotalPerdidas = 0;
            EnriqGravablePerdidaFiscal = 0;
            EnriqoPerdidaFiscalExtraTerrit = 0;
            RentaMundialGravableoPerdidaFiscal = 0;
            ImpuestoSegunTarifas = 0;
            ImpuestoAcredPagadoEnElExterior = 0;
            TotalImpuestoDeterminado = 0;
            TBImp_EnriquecimientoGravable = 0;
            TImpB_EnriquecimientoGravable = 0;
            TotalEnriquecimientoGravable = 0;
            TBImp_GananciasFortuitas = 0;
            TImpB_GananciasFortuitas = 0;
            TotalGananciasFortuitas = 0;
            ExBImp_EnriquecimientoGravable = 0;
            ExImpB_EnriquecimientoGravable = 0;
            Acr_EnriquecimientoGravable = 0;
            TotalEnriqGravableExtra = 0;
            BImp_DividendosMineros = 0;
            ImpB_DividendosMineros = 0;
            Acr_DividendosMineros = 0;
            ImpProp_DividendosMineros = 0;
            BImp_DividendosPetroleros = 0;
            ImpB_DividendosPetroleros = 0;
            Acr_DividendosPetroleros = 0;
            ImpProp_DividendosPetroleros = 0;
            BImp_OtrosDividendos = 0;
            ImpB_OtrosDividendos = 0;
            Acr_OtrosDividendos = 0;
            ImpProp_OtrosDividendos = 0;
            ExBImp_GananciasFortuitas = 0;
            ExImpB_GananciasFortuitas = 0;
            ExAcr_GananciasFortuitas = 0;
            ExImpProp_GananciasFortuitas = 0;
            TotalImpuestoProporcional = 0;
            TotalImpuestoAutoliqAntesRebajas = 0;
            MontoRebajaPersonal = 0;
            CargasDeFamilia = 0;
            TotalCargasDeFAmilia = 0;
            TotalFuturoMonto1 = 0;
            NuevasInverActividadesIndusOAgro = 0;
            TotalRebajasAlImptoAutoliquidado = 0;
            TotalImpuestoDelEjercicio = 0;
            ImpuestosRetenidosEnElEjercicio = 0;
            AnticipoPorEnajDeInmuebles = 0;
            AnticipoImpPlanillaNro = "";
            AnticipoPagadoEnEstimada = 0;
            ImpuestoPagadoEnDecSustituida = 0;
            TotalAnticipos = 0;
            TotalImpuesto = 0;
            CreditoDelEjercicio = 0;
            CrImpuestoIAEAcumulado = 0;
            CrImpuestoIAEDelEjercicio = 0;
            TotalImpuestoLuegoIAE = 0;
            CreditoIAETrasladable = 0;
            ImpPagadoExcesoEjercAnteriores = 0;
            ImpPagadoExcesoACompensar = 0;
            ImpuestoAPagarLuegoCompensacion = 0;
            CCP_NroDeclaracion = "";
            CCP_Tributo = "";
            CCP_Ejercicio = "";
            CCP_Monto = 0;
            CCA_RifCedente1 = "";
            CCA_NroDeclaracion1 = "";
            CCA_Tributo1 = "";
            CCA_Ejercicio1 = "";
            CCA_Monto1 = 0;
            CCA_RifCedente2 = "";
            CCA_NroDeclaracion2 = "";
            CCA_Tributo2 = "";
            CCA_Ejercicio2 = "";
            CCA_Monto2 = 0;
            Res_TipoResolucion1 = "";
            Res_RifCedente1 = "";
            Res_NroResolucion1 = "";
            Res_Fecha1 = "";
            Res_Monto1 = 0;
            Res_TipoResolucion2 = "";
            Res_RifCedente2 = "";
            Res_NroResolucion2 = "";
            Res_Fecha2 = "";
            Res_Monto2 = 0;
            Res_TipoResolucion3 = "";
            Res_RifCedente3 = "";
            Res_NroResolucion3 = "";
            Res_Fecha3 = "";
            Res_Monto3 = 0;
            Res_TipoResolucion4 = "";
            Res_RifCedente4 = "";
            Res_NroResolucion4 = "";
            Res_Fecha4 = "";
            Res_Monto4 = 0;
            TotalCompensacion = 0;
            ImpuestoAPagarLuegoCompensacionC47 = 0;
            ImpPagadoExcesoNoCompensado = 0;
            InstitutosDocentes = 0;
            PrimasDeSeguro = 0;
            InteresePorPrestamo = 0;
            GastosMedicos = 0;
            TotalDesgravamenesEnBs = 0;
            TotalDesgravamenUnicoEnBs = 0;
            Periodo1desde = LibDate.Today();
            Periodo1Hasta = LibDate.Today();
            Perdida1 = 0;
            Periodo2Desde = LibDate.Today();
            Periodo2Hasta = LibDate.Today();
            Perdida2 = 0;
            Periodo3Desde = LibDate.Today();
            Periodo3Hasta = LibDate.Today();
            Perdida3 = 0;
            ValorUT1 = 0;
            ValorUT2 = 0;
            ValorUT3 = 0;
            TotalPerdidasAnosAnteriores = 0;
            EjFuturoDesde1 = LibDate.Today();
            EJFuturoHasta1 = LibDate.Today();
            MontoEjFuturo1 = 0;
            EjFuturoDesde2 = LibDate.Today();
            EJFuturoHasta2 = LibDate.Today();
            MontoEjFuturo2 = 0;
            EjFuturoDesde3 = LibDate.Today();
            EJFuturoHasta3 = LibDate.Today();
            MontoEjFuturo3 = 0;
            TotalEjFuturo = 0;
            AE_Desde1 = LibDate.Today();
            AE_Hasta1 = LibDate.Today();
            NroPlanilla1 = "";
            AE_Monto1 = 0;
            AE_Desde2 = LibDate.Today();
            AE_Hasta2 = LibDate.Today();
            NroPlanilla2 = "";
            AE_Monto2 = 0;
            AE_Desde3 = LibDate.Today();
            AE_Hasta3 = LibDate.Today();
            NroPlanilla3 = "";
            AE_Monto3 = 0;
            UTexcedente1 = 0;
            UTexcedente2 = 0;
            UTexcedente3 = 0;
            TotalExcedenteActEmp = 0;
            Ejercicio1 = "";
            DeclH1 = "";
            PlanillaNo1 = "";
            ExcesoMonto1 = 0;
            Ejercicio2 = "";
            DeclH2 = "";
            PlanillaNo2 = "";
            ExcesoMonto2 = 0;
            TotalExcedente = 0;
            K_Regalias = 0;
            K_DividendosMineros = 0;
            K_DividendosPetroleros = 0;
            K_OtrosDividendos = 0;
            K_GanaciasFortuitas = 0;
            K_EnriquecimientoNeto = 0;
            Porciones = 0;
            MontoEnEfectivo = 0;
            MontoEnBonos = 0;
            MontoEnCertificados = 0;
            MontoChequeGerencia = 0;
            MontoBonosDPN = 0;
            CiudadDePago = "";
            FechaDePago = LibDate.EmptyDate();
            NumeroLiquidacion = "";
            NombreContador = "";
            TotalRentasExentasParaProduc = 0;
            VarExtra = "";
            ConsecutivoSustitutiva = 0;
            // Both tariff values are value types, so they are copied. Later changes to
            // clsCompaniaActual do not reach a record that has already been cleared.
            TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
            PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
            CodigoMoneda = "";
            // Reset to 0 here. No property in this class derives it from the period dates.
            DiasDeDistanciaAl2025 = 0;
            // Set last, together with FechaUltimaModificacion, so the cleared record is stamped
            // with the user who cleared it and today's date.
            NombreOperador = LibCurrentUser.UserName;
            FechaUltimaModificacion = LibDate.Today();
        }

        #endregion Metodos

        #region Propiedades
        /// <summary>
        /// Plain pass-through with no range check. Zero or a negative number is stored as given.
        /// </summary>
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

        /// <summary>
        /// The setter stores LibConvert.DateToDbValue(value), not the value itself, so reading the
        /// property back can give a different DateTime than the one assigned.
        /// </summary>
        public DateTime EjercicioHasta
        {
            get { return mEjercicioHasta; }
            set { mEjercicioHasta = LibConvert.DateToDbValue(value); }
        }

        /// <summary>
        /// Same conversion as EjercicioHasta. The setter does not check that Desde is on or before
        /// Hasta.
        /// </summary>
        public DateTime EjercicioDesde
        {
            get { return mEjercicioDesde; }
            set { mEjercicioDesde = LibConvert.DateToDbValue(value); }
        }

        /// <summary>
        /// Stored unchanged. No setter here uses it to scale any other amount.
        /// </summary>
        public decimal MontoUnidadTributaria
        {
            get { return mMontoUnidadTributaria; }
            set { mMontoUnidadTributaria = value; }
        }

        public bool TienePapelesDeTrabajo
        {
            get { return mTienePapelesDeTrabajo; }
            set { mTienePapelesDeTrabajo = value; }
        }

        public bool CompensarPerdidasTerr2002
        {
            get { return mCompensarPerdidasTerr2002; }
            set { mCompensarPerdidasTerr2002 = value; }
        }

        public int ConsecutivoPapelesDeTrabajo
        {
            get { return mConsecutivoPapelesDeTrabajo; }
            set { mConsecutivoPapelesDeTrabajo = value; }
        }

        public bool OptaDesgravamenUnico
        {
            get { return mOptaDesgravamenUnico; }
            set { mOptaDesgravamenUnico = value; }
        }

        /// <summary>
        /// Plain flag. Setting it to false does not clear AnteriorH, NoPlanilla or
        /// FechaDeclSustitutiva, which keep their values.
        /// </summary>
        public bool EsDeclSustitutiva
        {
            get { return mEsDeclSustitutiva; }
            set { mEsDeclSustitutiva = value; }
        }

        public string AnteriorH
        {
            get { return mAnteriorH; }
            // Stores LibString.Mid(value, 0, 6), a slice that starts at position 0 with length 6,
            // rather than the raw input. Longer text does not survive a round trip.
            set { mAnteriorH = LibString.Mid(value, 0, 6); }
        }

        public string NoPlanilla
        {
            get { return mNoPlanilla; }
            // Same slicing as AnteriorH with length 10.
            set { mNoPlanilla = LibString.Mid(value, 0, 10); }
        }

        public DateTime FechaDeclSustitutiva
        {
            get { return mFechaDeclSustitutiva; }
            set { mFechaDeclSustitutiva = LibConvert.DateToDbValue(value); }
        }

        /// <summary>
        /// Plain flag. NoResolucion and FechaResolucion keep their values whichever way it is set.
        /// </summary>
        public bool ProrrogaParaDeclarar
        {
            get { return mProrrogaParaDeclarar; }
            set { mProrrogaParaDeclarar = value; }
        }

        public string NoResolucion
        {
            get { return mNoResolucion; }
            // Length 15 here. Each sliced string property carries its own length (6, 10, 15), so a
            // change to one does not affect the others.
            set { mNoResolucion = LibString.Mid(value, 0, 15); }
        }

        public DateTime FechaResolucion
        {
            get { return mFechaResolucion; }
            // Same date conversion as the other date properties, applied whether or not
            // ProrrogaParaDeclarar is true.
            set { mFechaResolucion = LibConvert.DateToDbValue(value); }
        }
		/// <summary>
		/// From here the properties use a different brace layout but keep the same contract. Get
		/// returns the field, and set stores the value unchanged, with no rounding and no sign
		/// check, so a negative amount is kept as entered.
		/// </summary>
		public decimal EnriqoPerdidaFiscalTerritorial {
			get {
				return mEnriqoPerdidaFiscalTerritorial;
			}
			set {
				mEnriqoPerdidaFiscalTerritorial = value;
			}
		}
		public decimal SueldosSalarios {
			get {
				return mSueldosSalarios;
			}
			set {
				mSueldosSalarios = value;
			}
		}
		/// <summary>
		/// Stored as given. It is not summed from any desgravamen fields by this setter.
		/// </summary>
		public decimal TotalSeccionDesgravamenes {
			get {
				return mTotalSeccionDesgravamenes;
			}
			set {
				mTotalSeccionDesgravamenes = value;
			}
		}
		/// <summary>
		/// Name notwithstanding, the setter does not combine SueldosSalarios or the desgravamen
		/// total into this value. It is just the last value assigned.
		/// </summary>
		public decimal TotalEnriquecimientoNetoOPerdidaFiscal {
			get {
				return mTotalEnriquecimientoNetoOPerdidaFiscal;
			}
			set {
				mTotalEnriquecimientoNetoOPerdidaFiscal = value;
			}
		}
		public decimal TotalPerdidas {
			get {
				return mTotalPerdidas;
			}
			set {
				mTotalPerdidas = value;
			}
		}
		public decimal EnriqGravablePerdidaFiscal {
			get {
				return mEnriqGravablePerdidaFiscal;
			}
			set {
				mEnriqGravablePerdidaFiscal = value;
			}
		}
		public decimal EnriqoPerdidaFiscalExtraTerrit {
			get {
				return mEnriqoPerdidaFiscalExtraTerrit;
			}
			set {
				mEnriqoPerdidaFiscalExtraTerrit = value;
			}
		}
		public decimal RentaMundialGravableoPerdidaFiscal {
			get {
				return mRentaMundialGravableoPerdidaFiscal;
			}
			set {
				mRentaMundialGravableoPerdidaFiscal = value;
			}
		}
		/// <summary>
		/// Nothing here ties this value to EnriqGravablePerdidaFiscal or
		/// RentaMundialGravableoPerdidaFiscal. It is set and read like any other field.
		/// </summary>
		public decimal ImpuestoSegunTarifas {
			get {
				return mImpuestoSegunTarifas;
			}
			set {
				mImpuestoSegunTarifas = value;
			}
		}
		public decimal ImpuestoAcredPagadoEnElExterior {
			get {
				return mImpuestoAcredPagadoEnElExterior;
			}
			set {
				mImpuestoAcredPagadoEnElExterior = value;
			}
		}
		/// <summary>
		/// Stored independently of ImpuestoSegunTarifas and ImpuestoAcredPagadoEnElExterior. The
		/// setter performs no subtraction.
		/// </summary>
		public decimal TotalImpuestoDeterminado {
			get {
				return mTotalImpuestoDeterminado;
			}
			set {
				mTotalImpuestoDeterminado = value;
			}
		}
		/// <summary>
		/// TBImp_, TImpB_ and the Total field form one group for EnriquecimientoGravable, and the
		/// same three-field shape repeats for GananciasFortuitas below. Each field is set on its
		/// own.
		/// </summary>
		public decimal TBImp_EnriquecimientoGravable {
			get {
				return mTBImp_EnriquecimientoGravable;
			}
			set {
				mTBImp_EnriquecimientoGravable = value;
			}
		}
		public decimal TImpB_EnriquecimientoGravable {
			get {
				return mTImpB_EnriquecimientoGravable;
			}
			set {
				mTImpB_EnriquecimientoGravable = value;
			}
		}
		public decimal TotalEnriquecimientoGravable {
			get {
				return mTotalEnriquecimientoGravable;
			}
			set {
				mTotalEnriquecimientoGravable = value;
			}
		}
		public decimal TBImp_GananciasFortuitas {
			get {
				return mTBImp_GananciasFortuitas;
			}
			set {
				mTBImp_GananciasFortuitas = value;
			}
		}
		public decimal TImpB_GananciasFortuitas {
			get {
				return mTImpB_GananciasFortuitas;
			}
			set {
				mTImpB_GananciasFortuitas = value;
			}
		}
		public decimal TotalGananciasFortuitas {
			get {
				return mTotalGananciasFortuitas;
			}
			set {
				mTotalGananciasFortuitas = value;
			}
		}
		/// <summary>
		/// The Ex-prefixed fields and Acr_EnriquecimientoGravable form a separate group with its
		/// own total, TotalEnriqGravableExtra, which is also stored rather than computed.
		/// </summary>
		public decimal ExBImp_EnriquecimientoGravable {
			get {
				return mExBImp_EnriquecimientoGravable;
			}
			set {
				mExBImp_EnriquecimientoGravable = value;
			}
		}
		public decimal ExImpB_EnriquecimientoGravable {
			get {
				return mExImpB_EnriquecimientoGravable;
			}
			set {
				mExImpB_EnriquecimientoGravable = value;
			}
		}
		public decimal Acr_EnriquecimientoGravable {
			get {
				return mAcr_EnriquecimientoGravable;
			}
			set {
				mAcr_EnriquecimientoGravable = value;
			}
		}
		public decimal TotalEnriqGravableExtra {
			get {
				return mTotalEnriqGravableExtra;
			}
			set {
				mTotalEnriqGravableExtra = value;
			}
		}
		/// <summary>
		/// The four-field shape BImp_, ImpB_, Acr_, ImpProp_ repeats for DividendosMineros,
		/// DividendosPetroleros and OtrosDividendos. A change to one group's shape needs the same
		/// change in the others and in ClrRecord.
		/// </summary>
		public decimal BImp_DividendosMineros {
			get {
				return mBImp_DividendosMineros;
			}
			set {
				mBImp_DividendosMineros = value;
			}
		}
		public decimal ImpB_DividendosMineros {
			get {
				return mImpB_DividendosMineros;
			}
			set {
				mImpB_DividendosMineros = value;
			}
		}
		public decimal Acr_DividendosMineros {
			get {
				return mAcr_DividendosMineros;
			}
			set {
				mAcr_DividendosMineros = value;
			}
		}
		/// <summary>
		/// ImpProp_ is stored directly. The setter does not compute it from the BImp_, ImpB_ or
		/// Acr_ values of the same group.
		/// </summary>
		public decimal ImpProp_DividendosMineros {
			get {
				return mImpProp_DividendosMineros;
			}
			set {
				mImpProp_DividendosMineros = value;
			}
		}
		public decimal BImp_DividendosPetroleros {
			get {
				return mBImp_DividendosPetroleros;
			}
			set {
				mBImp_DividendosPetroleros = value;
			}
		}
		public decimal ImpB_DividendosPetroleros {
			get {
				return mImpB_DividendosPetroleros;
			}
			set {
				mImpB_DividendosPetroleros = value;
			}
		}
		public decimal Acr_DividendosPetroleros {
			get {
				return mAcr_DividendosPetroleros;
			}
			set {
				mAcr_DividendosPetroleros = value;
			}
		}
		public decimal ImpProp_DividendosPetroleros {
			get {
				return mImpProp_DividendosPetroleros;
			}
			set {
				mImpProp_DividendosPetroleros = value;
			}
		}
		public decimal BImp_OtrosDividendos {
			get {
				return mBImp_OtrosDividendos;
			}
			set {
				mBImp_OtrosDividendos = value;
			}
		}
		public decimal ImpB_OtrosDividendos {
			get {
				return mImpB_OtrosDividendos;
			}
			set {
				mImpB_OtrosDividendos = value;
			}
		}
		public decimal Acr_OtrosDividendos {
			get {
				return mAcr_OtrosDividendos;
			}
			set {
				mAcr_OtrosDividendos = value;
			}
		}
		public decimal ImpProp_OtrosDividendos {
			get {
				return mImpProp_OtrosDividendos;
			}
			set {
				mImpProp_OtrosDividendos = value;
			}
		}
		/// <summary>
		/// The Ex GananciasFortuitas group uses four fields, ExBImp_, ExImpB_, ExAcr_ and
		/// ExImpProp_, one more than the TBImp_/TImpB_ group for the same income type.
		/// </summary>
		public decimal ExBImp_GananciasFortuitas {
			get {
				return mExBImp_GananciasFortuitas;
			}
			set {
				mExBImp_GananciasFortuitas = value;
			}
		}
		public decimal ExImpB_GananciasFortuitas {
			get {
				return mExImpB_GananciasFortuitas;
			}
			set {
				mExImpB_GananciasFortuitas = value;
			}
		}
		public decimal ExAcr_GananciasFortuitas {
			get {
				return mExAcr_GananciasFortuitas;
			}
			set {
				mExAcr_GananciasFortuitas = value;
			}
		}
		public decimal ExImpProp_GananciasFortuitas {
			get {
				return mExImpProp_GananciasFortuitas;
			}
			set {
				mExImpProp_GananciasFortuitas = value;
			}
		}
		/// <summary>
		/// Stored as given. The ImpProp_ values of the groups above are not added into it by this
		/// property.
		/// </summary>
		public decimal TotalImpuestoProporcional {
			get {
				return mTotalImpuestoProporcional;
			}
			set {
				mTotalImpuestoProporcional = value;
			}
		}
		/// <summary>
		/// Stored as given. The setter does not subtract rebates or compare it with
		/// TotalImpuestoDeterminado.
		/// </summary>
		public decimal TotalImpuestoAutoliqAntesRebajas {
			get {
				return mTotalImpuestoAutoliqAntesRebajas;
			}
			set {
				mTotalImpuestoAutoliqAntesRebajas = value;
			}
		}
		public decimal MontoRebajaPersonal {
			get {
				return mMontoRebajaPersonal;
			}
			set {
				mMontoRebajaPersonal = value;
			}
		}
		public decimal CargasDeFamilia {
			get {
				return mCargasDeFamilia;
			}
			set {
				mCargasDeFamilia = value;
			}
		}
		/// <summary>
		/// Holds its own value apart from CargasDeFamilia. Assigning one leaves the other
		/// unchanged.
		/// </summary>
		public decimal TotalCargasDeFAmilia {
			get {
				return mTotalCargasDeFAmilia;
			}
			set {
				mTotalCargasDeFAmilia = value;
			}
		}
		public decimal TotalFuturoMonto1 {
			get {
				return mTotalFuturoMonto1;
			}
			set {
				mTotalFuturoMonto1 = value;
			}
		}
		public decimal NuevasInverActividadesIndusOAgro {
			get {
				return mNuevasInverActividadesIndusOAgro;
			}
			set {
				mNuevasInverActividadesIndusOAgro = value;
			}
		}
		/// <summary>
		/// Stored total. MontoRebajaPersonal, TotalCargasDeFAmilia and
		/// NuevasInverActividadesIndusOAgro are not summed into it here.
		/// </summary>
		public decimal TotalRebajasAlImptoAutoliquidado {
			get {
				return mTotalRebajasAlImptoAutoliquidado;
			}
			set {
				mTotalRebajasAlImptoAutoliquidado = value;
			}
		}
		/// <summary>
		/// Stored as given. The setter does not derive it from TotalImpuestoAutoliqAntesRebajas
		/// minus TotalRebajasAlImptoAutoliquidado.
		/// </summary>
		public decimal TotalImpuestoDelEjercicio {
			get {
				return mTotalImpuestoDelEjercicio;
			}
			set {
				mTotalImpuestoDelEjercicio = value;
			}
		}
		/// <summary>
		/// Last property in this region, with the same pass-through contract. A negative or zero
		/// amount is stored unchanged, like every decimal property above.
		/// </summary>
		public decimal ImpuestosRetenidosEnElEjercicio {
			get {
				return mImpuestosRetenidosEnElEjercicio;
			}
			set {
				mImpuestosRetenidosEnElEjercicio = value;
			}
		}
        #endregion Propiedades
    }
}
