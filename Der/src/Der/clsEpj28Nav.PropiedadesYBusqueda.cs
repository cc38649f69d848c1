/*
 * Holds the amounts and fixed-width text fields of one planilla record, and gives the LibCyretra
 * navigator base its column names, search, insert and list behaviour. Text setters pass values
 * through LibString.Mid with a length per field, two date setters go through
 * LibConvert.DateToDbValue, and the other setters store what they are given. The GetFN_ methods
 * return member names through nameof, and those strings become the column names in the SQL built
 * by SearchByConsecutivoPlanilla, GL_SqlSearchForFillGrid, GL_FieldsForList and PrimaryKeyFields.
 * Each query here is limited to clsCompaniaActual.ConsecutivoCompania, and the record key is the
 * pair of company and planilla number. Before an insert, ExecuteProcessBeforeInsert uses
 * SearchByConsecutivoPlanilla to find a free number; when a row is picked in the search form,
 * GL_DoActionOnSelectedRecord loads it into a new navigator and opens a print, porciones or input
 * form.
 */
namespace Der
{
    public partial class clsEpj28Nav : LibCyretra.Navigator.LibBaseNavigator
    {
        /// <summary>
        /// Plain decimal store with no rounding, sign or range check, so zero, negative and very
        /// large values are kept exactly as assigned; the other decimal properties in this class
        /// follow the same pattern.
        /// </summary>
        public decimal RentaNetaMundial
        {
            get
            {
                return mRentaNetaMundial;
            }
            set
            {
                mRentaNetaMundial = value;
            }
        }
        public decimal TotalImpuestoCas18
        {
            get
            {
                return mTotalImpuestoCas18;
            }
            set
            {
                mTotalImpuestoCas18 = value;
            }
        }
        public decimal CreditoDelEjercicioCas19
        {
            get
            {
                return mCreditoDelEjercicioCas19;
            }
            set
            {
                mCreditoDelEjercicioCas19 = value;
            }
        }
        public decimal CrImpuestoIAEDelEjercicio
        {
            get
            {
                return mCrImpuestoIAEDelEjercicio;
            }
            set
            {
                mCrImpuestoIAEDelEjercicio = value;
            }
        }
        /// <summary>
        /// Stored as given; this property does not derive the value from TotalImpuestoCas18 or the
        /// credit properties, so whoever fills it keeps those amounts consistent.
        /// </summary>
        public decimal TotalImpuestoLuegoIAE
        {
            get
            {
                return mTotalImpuestoLuegoIAE;
            }
            set
            {
                mTotalImpuestoLuegoIAE = value;
            }
        }
        public decimal CreditoIAETrasladable
        {
            get
            {
                return mCreditoIAETrasladable;
            }
            set
            {
                mCreditoIAETrasladable = value;
            }
        }
        /// <summary>
        /// Every text setter in this class passes the value through LibString.Mid with start 0 and
        /// a length of its own (20 here), so what the getter returns is whatever Mid produced,
        /// which may differ from what was assigned.
        /// </summary>
        public string NombreContador
        {
            get
            {
                return mNombreContador;
            }
            set
            {
                mNombreContador = LibCyretra.Base.LibString.Mid(value, 0, 20);
            }
        }
        /// <summary>
        /// Same Mid pattern as NombreContador, with 30 as the length.
        /// </summary>
        public string CiudadDePago
        {
            get
            {
                return mCiudadDePago;
            }
            set
            {
                mCiudadDePago = LibCyretra.Base.LibString.Mid(value, 0, 30);
            }
        }
        /// <summary>
        /// Plain int store; GL_FieldsForList reads the column of the same name by writing it as a
        /// literal rather than through a GetFN_ method, so renaming this property does not change
        /// that SQL.
        /// </summary>
        public int DiasDeDistanciaAl2025
        {
            get
            {
                return mDiasDeDistanciaAl2025;
            }
            set
            {
                mDiasDeDistanciaAl2025 = value;
            }
        }
        /// <summary>
        /// The getter hands out the stored array reference and the setter keeps the reference it
        /// receives, so changes a caller makes to the elements show up here; null is accepted as
        /// is.
        /// </summary>
        public recPorciones[] ArrayPorciones
        {
            get
            {
                return mArrayPorciones;
            }
            set
            {
                mArrayPorciones = value;
            }
        }
        /// <summary>
        /// Read-only and fixed at 12; it does not look at ArrayPorciones, so its length and this
        /// count can differ.
        /// </summary>
        public int NumeroDeFilasPorciones
        {
            get
            {
                return 12;
            }
        }
        public decimal EnriquecNetooPerdidaFiscal
        {
            get
            {
                return mEnriquecNetooPerdidaFiscal;
            }
            set
            {
                mEnriquecNetooPerdidaFiscal = value;
            }
        }
        /// <summary>
        /// The CCP_ group holds one set of number, tributo, ejercicio and amount; number and
        /// tributo use 10 as the Mid length, ejercicio uses 9.
        /// </summary>
        public string CCP_NroDeclaracion
        {
            get
            {
                return mCCP_NroDeclaracion;
            }
            set
            {
                mCCP_NroDeclaracion = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCP_Tributo
        {
            get
            {
                return mCCP_Tributo;
            }
            set
            {
                mCCP_Tributo = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCP_Ejercicio
        {
            get
            {
                return mCCP_Ejercicio;
            }
            set
            {
                mCCP_Ejercicio = LibCyretra.Base.LibString.Mid(value, 0, 9);
            }
        }
        public decimal CCP_Monto
        {
            get
            {
                return mCCP_Monto;
            }
            set
            {
                mCCP_Monto = value;
            }
        }
        /// <summary>
        /// Two numbered CCA_ slots (1 and 2) repeat the same fields with the same Mid lengths:
        /// cedente 10, number 10, tributo 10, ejercicio 9, plus an untrimmed decimal amount.
        /// </summary>
        public string CCA_RifCedente1
        {
            get
            {
                return mCCA_RifCedente1;
            }
            set
            {
                mCCA_RifCedente1 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_NroDeclaracion1
        {
            get
            {
                return mCCA_NroDeclaracion1;
            }
            set
            {
                mCCA_NroDeclaracion1 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_Tributo1
        {
            get
            {
                return mCCA_Tributo1;
            }
            set
            {
                mCCA_Tributo1 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_Ejercicio1
        {
            get
            {
                return mCCA_Ejercicio1;
            }
            set
            {
                mCCA_Ejercicio1 = LibCyretra.Base.LibString.Mid(value, 0, 9);
            }
        }
        public decimal CCA_Monto1
        {
            get
            {
                return mCCA_Monto1;
            }
            set
            {
                mCCA_Monto1 = value;
            }
        }
        public string CCA_RifCedente2
        {
            get
            {
                return mCCA_RifCedente2;
            }
            set
            {
                mCCA_RifCedente2 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_NroDeclaracion2
        {
            get
            {
                return mCCA_NroDeclaracion2;
            }
            set
            {
                mCCA_NroDeclaracion2 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_Tributo2
        {
            get
            {
                return mCCA_Tributo2;
            }
            set
            {
                mCCA_Tributo2 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string CCA_Ejercicio2
        {
            get
            {
                return mCCA_Ejercicio2;
            }
            set
            {
                mCCA_Ejercicio2 = LibCyretra.Base.LibString.Mid(value, 0, 9);
            }
        }
        public decimal CCA_Monto2
        {
            get
            {
                return mCCA_Monto2;
            }
            set
            {
                mCCA_Monto2 = value;
            }
        }
        /// <summary>
        /// Four numbered Res_ slots (1 to 4) each hold a tipo and a resolution number cut with 16,
        /// a cedente and a date cut with 10, and a decimal amount.
        /// </summary>
        public string Res_TipoResolucion1
        {
            get
            {
                return mRes_TipoResolucion1;
            }
            set
            {
                mRes_TipoResolucion1 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_RifCedente1
        {
            get
            {
                return mRes_RifCedente1;
            }
            set
            {
                mRes_RifCedente1 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string Res_NroResolucion1
        {
            get
            {
                return mRes_NroResolucion1;
            }
            set
            {
                mRes_NroResolucion1 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        /// <summary>
        /// The date of each Res_ slot is kept as text with a Mid length of 10, not as a DateTime,
        /// so no date check or DateToDbValue conversion is applied to it.
        /// </summary>
        public string Res_Fecha1
        {
            get
            {
                return mRes_Fecha1;
            }
            set
            {
                mRes_Fecha1 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public decimal Res_Monto1
        {
            get
            {
                return mRes_Monto1;
            }
            set
            {
                mRes_Monto1 = value;
            }
        }
        public string Res_TipoResolucion2
        {
            get
            {
                return mRes_TipoResolucion2;
            }
            set
            {
                mRes_TipoResolucion2 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_RifCedente2
        {
            get
            {
                return mRes_RifCedente2;
            }
            set
            {
                mRes_RifCedente2 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string Res_NroResolucion2
        {
            get
            {
                return mRes_NroResolucion2;
            }
            set
            {
                mRes_NroResolucion2 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_Fecha2
        {
            get
            {
                return mRes_Fecha2;
            }
            set
            {
                mRes_Fecha2 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public decimal Res_Monto2
        {
            get
            {
                return mRes_Monto2;
            }
            set
            {
                mRes_Monto2 = value;
            }
        }
        public string Res_TipoResolucion3
        {
            get
            {
                return mRes_TipoResolucion3;
            }
            set
            {
                mRes_TipoResolucion3 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_RifCedente3
        {
            get
            {
                return mRes_RifCedente3;
            }
            set
            {
                mRes_RifCedente3 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string Res_NroResolucion3
        {
            get
            {
                return mRes_NroResolucion3;
            }
            set
            {
                mRes_NroResolucion3 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_Fecha3
        {
            get
            {
                return mRes_Fecha3;
            }
            set
            {
                mRes_Fecha3 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public decimal Res_Monto3
        {
            get
            {
                return mRes_Monto3;
            }
            set
            {
                mRes_Monto3 = value;
            }
        }
        public string Res_TipoResolucion4
        {
            get
            {
                return mRes_TipoResolucion4;
            }
            set
            {
                mRes_TipoResolucion4 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_RifCedente4
        {
            get
            {
                return mRes_RifCedente4;
            }
            set
            {
                mRes_RifCedente4 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public string Res_NroResolucion4
        {
            get
            {
                return mRes_NroResolucion4;
            }
            set
            {
                mRes_NroResolucion4 = LibCyretra.Base.LibString.Mid(value, 0, 16);
            }
        }
        public string Res_Fecha4
        {
            get
            {
                return mRes_Fecha4;
            }
            set
            {
                mRes_Fecha4 = LibCyretra.Base.LibString.Mid(value, 0, 10);
            }
        }
        public decimal Res_Monto4
        {
            get
            {
                return mRes_Monto4;
            }
            set
            {
                mRes_Monto4 = value;
            }
        }
        /// <summary>
        /// Stored as given; nothing here adds the CCP_, CCA_ or Res_ amounts into this total.
        /// </summary>
        public decimal TotalCompensacion
        {
            get
            {
                return mTotalCompensacion;
            }
            set
            {
                mTotalCompensacion = value;
            }
        }
        /// <summary>
        /// GL_SqlSearchForFillGrid reads the column of this name for the grid's tax column when the
        /// record's PlanillaGrabadaEnBaseA matches the F2006 value.
        /// </summary>
        public decimal ImpuestoAPagarLuegoCompensacionC31
        {
            get
            {
                return mImpuestoAPagarLuegoCompensacionC31;
            }
            set
            {
                mImpuestoAPagarLuegoCompensacionC31 = value;
            }
        }
        public decimal ImpPagadoExcesoNoCompensadoC32
        {
            get
            {
                return mImpPagadoExcesoNoCompensadoC32;
            }
            set
            {
                mImpPagadoExcesoNoCompensadoC32 = value;
            }
        }
        /// <summary>
        /// Unlike the other setters, the two ET_ date setters store the result of
        /// LibConvert.DateToDbValue instead of the raw value, so reading back may give a different
        /// DateTime from the one assigned.
        /// </summary>
        public System.DateTime ET_FechaAntDesde
        {
            get
            {
                return mET_FechaAntDesde;
            }
            set
            {
                mET_FechaAntDesde = LibCyretra.Base.LibConvert.DateToDbValue(value);
            }
        }
        public System.DateTime ET_FechaAntHasta
        {
            get
            {
                return mET_FechaAntHasta;
            }
            set
            {
                mET_FechaAntHasta = LibCyretra.Base.LibConvert.DateToDbValue(value);
            }
        }
        /// <summary>
        /// The ET_ text fields use Mid lengths of 6 for the H value and 12 for the declaration
        /// number.
        /// </summary>
        public string ET_HDeclAnterior
        {
            get
            {
                return mET_HDeclAnterior;
            }
            set
            {
                mET_HDeclAnterior = LibCyretra.Base.LibString.Mid(value, 0, 6);
            }
        }
        public string ET_NoDeclAnterior
        {
            get
            {
                return mET_NoDeclAnterior;
            }
            set
            {
                mET_NoDeclAnterior = LibCyretra.Base.LibString.Mid(value, 0, 12);
            }
        }
        public decimal ET_EnriquecGlobalNeto
        {
            get
            {
                return mET_EnriquecGlobalNeto;
            }
            set
            {
                mET_EnriquecGlobalNeto = value;
            }
        }
        public decimal ET_EnriquecGlobalNetoAjustado
        {
            get
            {
                return mET_EnriquecGlobalNetoAjustado;
            }
            set
            {
                mET_EnriquecGlobalNetoAjustado = value;
            }
        }
        public decimal ET_EnriquecNetoEstimado
        {
            get
            {
                return mET_EnriquecNetoEstimado;
            }
            set
            {
                mET_EnriquecNetoEstimado = value;
            }
        }
        /// <summary>
        /// Each GetFN_ method returns the simple name of a member as a string, fixed at compile
        /// time by nameof; for example GetFN_ConsecutivoPlanilla() gives "ConsecutivoPlanilla". The
        /// SQL in this class uses these strings as column names, so renaming a property also
        /// renames the column the queries ask for.
        /// </summary>
        public string GetFN_ConsecutivoCompania()
        {
            return nameof(ConsecutivoCompania);
        }

        public string GetFN_ConsecutivoPlanilla()
        {
            return nameof(ConsecutivoPlanilla);
        }

        public string GetFN_EjercicioDesde()
        {
            return nameof(EjercicioDesde);
        }

        public string GetFN_EjercicioHasta()
        {
            return nameof(EjercicioHasta);
        }

        public string GetFN_MontoUnidadTributaria()
        {
            return nameof(MontoUnidadTributaria);
        }

        public string GetFN_TipoDeTarifa()
        {
            return nameof(TipoDeTarifa);
        }

        public string GetFN_PorcentajeTarifa3()
        {
            return nameof(PorcentajeTarifa3);
        }

        public string GetFN_EsDeclModificativa()
        {
            return nameof(EsDeclModificativa);
        }

        public string GetFN_AnteriorH()
        {
            return nameof(AnteriorH);
        }

        public string GetFN_NoPlanilla()
        {
            return nameof(NoPlanilla);
        }

        public string GetFN_FechaDeclModificativa()
        {
            return nameof(FechaDeclModificativa);
        }

        public string GetFN_ProrrogaParaDeclarar()
        {
            return nameof(ProrrogaParaDeclarar);
        }

        public string GetFN_NoResolucion()
        {
            return nameof(NoResolucion);
        }

        public string GetFN_FechaResolucion()
        {
            return nameof(FechaResolucion);
        }

        public string GetFN_EnriquecNetoGravable12()
        {
            return nameof(EnriquecNetoGravable12);
        }

        public string GetFN_ImpuestoSegunTarifas()
        {
            return nameof(ImpuestoSegunTarifas);
        }

        public string GetFN_TotalRebajas()
        {
            return nameof(TotalRebajas);
        }

        public string GetFN_ImpuestoMenosRebajas()
        {
            return nameof(ImpuestoMenosRebajas);
        }

        public string GetFN_TotalImpuestoLiquidable()
        {
            return nameof(TotalImpuestoLiquidable);
        }

        public string GetFN_AnticipoImpRetenidos()
        {
            return nameof(AnticipoImpRetenidos);
        }

        public string GetFN_AnticipoEnajInmueble()
        {
            return nameof(AnticipoEnajInmueble);
        }

        public string GetFN_NoPlanillaDeclSustit()
        {
            return nameof(NoPlanillaDeclSustit);
        }

        public string GetFN_ImpPagadoDeclSustitu()
        {
            return nameof(ImpPagadoDeclSustitu);
        }

        public string GetFN_OtrasRebajas()
        {
            return nameof(OtrasRebajas);
        }

        public string GetFN_TotalRebajas1217()
        {
            return nameof(TotalRebajas1217);
        }

        public string GetFN_ImpuestoPorPagar()
        {
            return nameof(ImpuestoPorPagar);
        }

        public string GetFN_ImpuestoPorReintegrar()
        {
            return nameof(ImpuestoPorReintegrar);
        }

        public string GetFN_CalculoManualEnriqEstim()
        {
            return nameof(CalculoManualEnriqEstim);
        }

        public string GetFN_TipoDeTraslado()
        {
            return nameof(TipoDeTraslado);
        }

        /// <summary>
        /// Returns "FechaAntDesde", the name of a member other than the ET_FechaAntDesde property
        /// above; the same holds for the other names here that have an ET_ twin.
        /// </summary>
        public string GetFN_FechaAntDesde()
        {
            return nameof(FechaAntDesde);
        }

        public string GetFN_FechaAntHasta()
        {
            return nameof(FechaAntHasta);
        }

        public string GetFN_HDeclAnterior()
        {
            return nameof(HDeclAnterior);
        }

        public string GetFN_NoDeclAnterior()
        {
            return nameof(NoDeclAnterior);
        }

        public string GetFN_EnriquecGlobalNeto()
        {
            return nameof(EnriquecGlobalNeto);
        }

        public string GetFN_EnriquecGlobalNetoAjustado()
        {
            return nameof(EnriquecGlobalNetoAjustado);
        }

        public string GetFN_EnriquecNetoEstimado()
        {
            return nameof(EnriquecNetoEstimado);
        }

        public string GetFN_PerdidasDesde1()
        {
            return nameof(PerdidasDesde1);
        }

        public string GetFN_PerdidasHasta1()
        {
            return nameof(PerdidasHasta1);
        }

        public string GetFN_MontoPerdidas1()
        {
            return nameof(MontoPerdidas1);
        }

        public string GetFN_PerdidasDesde2()
        {
            return nameof(PerdidasDesde2);
        }

        public string GetFN_PerdidasHasta2()
        {
            return nameof(PerdidasHasta2);
        }

        public string GetFN_MontoPerdidas2()
        {
            return nameof(MontoPerdidas2);
        }

        public string GetFN_PerdidasDesde3()
        {
            return nameof(PerdidasDesde3);
        }

        public string GetFN_PerdidasHasta3()
        {
            return nameof(PerdidasHasta3);
        }

        public string GetFN_MontoPerdidas3()
        {
            return nameof(MontoPerdidas3);
        }

        public string GetFN_TotalPerdidasAnosAnteriores()
        {
            return nameof(TotalPerdidasAnosAnteriores);
        }

        public string GetFN_CalculoForzadoPerInv()
        {
            return nameof(CalculoForzadoPerInv);
        }

        public string GetFN_ExcedentesDeRebajas()
        {
            return nameof(ExcedentesDeRebajas);
        }

        public string GetFN_InvAntActividadIndus()
        {
            return nameof(InvAntActividadIndus);
        }

        public string GetFN_InvEstActividadIndus()
        {
            return nameof(InvEstActividadIndus);
        }

        public string GetFN_RebajaActividadIndustriales()
        {
            return nameof(RebajaActividadIndustriales);
        }

        public string GetFN_InvAntServTuristico()
        {
            return nameof(InvAntServTuristico);
        }

        public string GetFN_InvEstServTuristico()
        {
            return nameof(InvEstServTuristico);
        }

        public string GetFN_RebajaServTuristico()
        {
            return nameof(RebajaServTuristico);
        }

        public string GetFN_InvAntActividadAgric()
        {
            return nameof(InvAntActividadAgric);
        }

        public string GetFN_InvEstActividadAgric()
        {
            return nameof(InvEstActividadAgric);
        }

        public string GetFN_RebajaActividadAgricolas()
        {
            return nameof(RebajaActividadAgricolas);
        }

        public string GetFN_InvAntMedioAmbiente()
        {
            return nameof(InvAntMedioAmbiente);
        }

        public string GetFN_InvEstMedioAmbiente()
        {
            return nameof(InvEstMedioAmbiente);
        }

        public string GetFN_RebajaMedioAmbiente()
        {
            return nameof(RebajaMedioAmbiente);
        }

        public string GetFN_TotalRebajasTarifa2()
        {
            return nameof(TotalRebajasTarifa2);
        }

        public string GetFN_ExcedentesDeRebajasMinas()
        {
            return nameof(ExcedentesDeRebajasMinas);
        }

        public string GetFN_InvAnteriorMinas()
        {
            return nameof(InvAnteriorMinas);
        }

        public string GetFN_InvEstimadaMinas()
        {
            return nameof(InvEstimadaMinas);
        }

        public string GetFN_RebajaActividadMinera()
        {
            return nameof(RebajaActividadMinera);
        }

        public string GetFN_TotalRebajasTarifa3()
        {
            return nameof(TotalRebajasTarifa3);
        }

        public string GetFN_CalculoForzadoPerInvMinas()
        {
            return nameof(CalculoForzadoPerInvMinas);
        }

        public string GetFN_ImpExcesEjercicio1()
        {
            return nameof(ImpExcesEjercicio1);
        }

        public string GetFN_DeclaracionH1()
        {
            return nameof(DeclaracionH1);
        }

        public string GetFN_DeclaracionNo1()
        {
            return nameof(DeclaracionNo1);
        }

        public string GetFN_ImpExcesHidrocarburos1()
        {
            return nameof(ImpExcesHidrocarburos1);
        }

        public string GetFN_ImpExcesEjercicio2()
        {
            return nameof(ImpExcesEjercicio2);
        }

        public string GetFN_DeclaracionH2()
        {
            return nameof(DeclaracionH2);
        }

        public string GetFN_DeclaracionNo2()
        {
            return nameof(DeclaracionNo2);
        }

        public string GetFN_ImpExcesHidrocarburos2()
        {
            return nameof(ImpExcesHidrocarburos2);
        }

        public string GetFN_TotalImpPagadoEnExceso()
        {
            return nameof(TotalImpPagadoEnExceso);
        }

        public string GetFN_ExcedenteDesde1()
        {
            return nameof(ExcedenteDesde1);
        }

        public string GetFN_ExcedenteHasta1()
        {
            return nameof(ExcedenteHasta1);
        }

        public string GetFN_ExcedentePlanillaNo1()
        {
            return nameof(ExcedentePlanillaNo1);
        }

        public string GetFN_ExcedenteMonto1()
        {
            return nameof(ExcedenteMonto1);
        }

        public string GetFN_ExcedenteDesde2()
        {
            return nameof(ExcedenteDesde2);
        }

        public string GetFN_ExcedenteHasta2()
        {
            return nameof(ExcedenteHasta2);
        }

        public string GetFN_ExcedentePlanillaNo2()
        {
            return nameof(ExcedentePlanillaNo2);
        }

        public string GetFN_ExcedenteMonto2()
        {
            return nameof(ExcedenteMonto2);
        }

        public string GetFN_ExcedenteDesde3()
        {
            return nameof(ExcedenteDesde3);
        }

        public string GetFN_ExcedenteHasta3()
        {
            return nameof(ExcedenteHasta3);
        }

        public string GetFN_ExcedentePlanillaNo3()
        {
            return nameof(ExcedentePlanillaNo3);
        }

        public string GetFN_ExcedenteMonto3()
        {
            return nameof(ExcedenteMonto3);
        }

        public string GetFN_TotalExcedente()
        {
            return nameof(TotalExcedente);
        }

        public string GetFN_CalculoManualPorciones()
        {
            return nameof(CalculoManualPorciones);
        }

        /// <summary>
        /// Returns "Porciones", a member name distinct from ArrayPorciones and
        /// NumeroDeFilasPorciones.
        /// </summary>
        public string GetFN_Porciones()
        {
            return nameof(Porciones);
        }

        /// <summary>
        /// Plain flag store; nothing in this code sets or reads it.
        /// </summary>
        public bool ListoReconversion
        {
            get
            {
                return mListoReconversion;
            }
            set
            {
                mListoReconversion = value;
            }
        }

        /// <summary>
        /// Unlike most GetFN_ methods, these two name properties defined in this same code, so the
        /// column names follow NombreContador and CiudadDePago directly.
        /// </summary>
        public string GetFN_NombreContador()
        {
            return nameof(NombreContador);
        }

        public string GetFN_CiudadDePago()
        {
            return nameof(CiudadDePago);
        }

        /// <summary>
        /// Returns true for every action, and valShowMessage has no effect, so the navigator never
        /// blocks choosing a record here.
        /// </summary>
        public override bool CanBeChoosen(LibCyretra.DefGen.eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        /// <summary>
        /// Always allows the insert; number allocation happens afterwards in
        /// ExecuteProcessBeforeInsert.
        /// </summary>
        public override bool CanBeInserted()
        {
            return true;
        }

        /// <summary>Looks up a return of the current company by its number.</summary>
        public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues)
        {
            // Starts from an empty clause, so the condition on the planilla number comes first and
            // the company condition is joined to it with AND.
            string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            // Without the company filter, the same number saved under another company would count
            // as a match; this pair matches the key given by PrimaryKeyFields.
            vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            // valSetValues is passed straight on; ExecuteProcessBeforeInsert passes false and uses
            // only the true or false result as an existence check.
            return SearchBySqlWhereClause(vWhere, valSetValues);
        }

        /// <summary>
        /// Runs before a new return is saved. The loop keeps asking for a number until it gets one
        /// that is non-zero and not already used by a stored return of the company, so the saved key
        /// never collides even if the number was left at zero or another user took it first.
        /// </summary>
        public override bool ExecuteProcessBeforeInsert()
        {
            // The test on zero is checked first, so a zero number never reaches the search.
            // Example: with 0, GenerateNextIntConsecutive returns 7; if 7 is already stored for
            // the company, the loop asks again, say for 8, and stops once 8 is not found.
            while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(mConsecutivoPlanilla, false))
            {
                // The new number comes from the ConsecutivoPlanilla column of this navigator's
                // table, with an empty third argument; the result goes through the property, and
                // the loop test then reads the backing field.
                ConsecutivoPlanilla = GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
            }
            // Always returns true, so this step never cancels an insert; it can only keep looping
            // while numbers are taken.
            return true;
        }

        public override void GL_CreateControls(LibCyretra.Navigator.LibFrmSearch refForm)
        {
            // Builds the search form as two rows, Desde at height 10 and Hasta at height 35, each
            // a label at x 10 and an 80-wide date control at x 120.
            LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Desde", true, 10, 10);
            // The date controls get the column names from GetFN_EjercicioDesde and
            // GetFN_EjercicioHasta, which ties them to the same names the grid uses.
            LibCyretra.Navigator.LibSearch.AddControlDate(refForm, GetFN_EjercicioDesde(), 120, 10, 80);
            LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Hasta", true, 10, 35);
            LibCyretra.Navigator.LibSearch.AddControlDate(refForm, GetFN_EjercicioHasta(), 120, 35, 80);
        }

        public override void GL_DoActionOnSelectedRecord(LibCyretra.Navigator.LibFrmSearch refForm, LibCyretra.DefGen.eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
        {
            // The input form is created here before any branch, but it is only given a parent and
            // shown in the final else branch.
            frmEpj28Input frmInput = new frmEpj28Input();
            // A new navigator is used instead of this one, so loading the picked row leaves the
            // state of the navigator behind the search form unchanged.
            clsEpj28Nav nav = new clsEpj28Nav();
            // Loads the row at valCurrentRowPosition from the search SQL; if that fails, the
            // method ends without opening any form.
            if (nav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
            {
                // Detail values are loaded before any form is created, so each form receives a
                // navigator that already holds both the main row and its details.
                nav.SearchAndSetDetailValuesWithDataSet();
                // The plain print form opens only for Imprimir with an empty ExtendedAction; the
                // empty check comes before the text comparison in the next branch.
                if ((valAction == LibCyretra.DefGen.eAccionSR.Imprimir) && (LibCyretra.Base.LibString.Len(refForm.ExtendedAction) == 0))
                {
                    frmEPJ28Imprimir frmEpj28Imprimir = new frmEPJ28Imprimir();
                    frmEpj28Imprimir.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    // Each form becomes an MDI child of the main form and is shown only if its
                    // InitLookAndFeelAndSetValues returns true.
                    if (frmEpj28Imprimir.InitLookAndFeelAndSetValues(valAction, nav, refForm))
                    {
                        frmEpj28Imprimir.Show();
                    }
                }
                else if (valAction == LibCyretra.DefGen.eAccionSR.Imprimir && LibCyretra.Base.LibString.S1IsEqualToS2(refForm.ExtendedAction, "Imprimir Porciones"))
                {
                    frmMasterPorcionesInput frmMasterPorcionesInput = new frmMasterPorcionesInput();
                    frmMasterPorcionesInput.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    if (frmMasterPorcionesInput.InitLookAndFeelAndSetValues(valAction, nav, clsCompaniaActual.EsUnaPersonaJuridica(), refForm))
                    {
                        frmMasterPorcionesInput.Show();
                    }
                }
                else
                {
                    frmInput.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    if (frmInput.InitLookAndFeelAndSetValues(valAction, nav, refForm))
                    {
                        frmInput.Show();
                    }
                }
            }
        }

        public override string GL_FieldsForList()
        {
            // With a table named T this yields "T.ConsecutivoCompania, T.ConsecutivoPlanilla,
            // T.DiasDeDistanciaAl2025"; the key columns appear so the list rows carry the record
            // key, and GL_SqlSearchForFillGrid appends this text to its SELECT.
            return GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla() + ", " + GetTableName() + ".DiasDeDistanciaAl2025";
        }

        public override void GL_GridFieldsFormat(ref LibCyretra.Base.LibCollFieldFormatForGrid refFieldFormat)
        {
            // The first two grid columns are the ejercicio dates, 10 wide each.
            refFieldFormat.Add(GetFN_EjercicioDesde(), "Desde", 10);
            refFieldFormat.Add(GetFN_EjercicioHasta(), "Hasta", 10);
            // "TotalImpuesto" must match the alias produced in GL_SqlSearchForFillGrid; the grid
            // does not read a stored column by that name.
            refFieldFormat.AddDecimal("TotalImpuesto", "Impuesto a pagar", 15, 15);
        }

        public override string GL_SqlSearchForFillGrid(LibCyretra.DefGen.eAccionSR valAction, string valWhereSql, string valOrderBySql)
        {
            // Only used to turn the F2006 enum value into the value stored in the database for the
            // comparison below.
            clsEPlanillaEPJ28 planillaEPJ28 = new clsEPlanillaEPJ28();
            // Builds the text of a condition (PlanillaGrabadaEnBaseA equal to the F2006 database
            // value) that is used as the test inside the IIF expression, not added to the WHERE
            // clause.
            var iif = LibDb.Sql.SqlValueWithAnd("", GetTableName() + ".PlanillaGrabadaEnBaseA ", planillaEPJ28.ToDBValue((int)ePlanillaEPJ28.F2006));
            // The SELECT lists the two dates, a computed TotalImpuesto taken from
            // ImpuestoAPagarLuegoCompensacionC31 when the condition holds and from the
            // ImpuestoPorPagar column otherwise, and then the fields from GL_FieldsForList.
            var valSqlStr = "SELECT " + GetTableName() + "." + GetFN_EjercicioDesde() + ", " + GetTableName() + "." + GetFN_EjercicioHasta() + ", "
                + LibDb.Sql.IIF(iif, GetTableName() + ".ImpuestoAPagarLuegoCompensacionC31", GetTableName() + "." + GetFN_ImpuestoPorPagar(), true) + " AS TotalImpuesto, "
                + GL_FieldsForList() + " FROM " + GetTableName();
            // The company filter is joined to whatever clause the caller passed, so the grid shows
            // only the current company's rows even when valWhereSql is empty.
            valWhereSql = LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            valSqlStr += LibDb.Sql.WhereSql(valWhereSql);
            // The ordering text is appended exactly as received right after the WHERE part, with
            // no keyword or spacing added here; empty text adds nothing.
            if (LibCyretra.Base.LibString.Len(valOrderBySql) > 0)
            {
                valSqlStr += valOrderBySql;
            }
            return valSqlStr;
        }

        public override string PrimaryKeyFields()
        {
            // The key is the pair of company and planilla number, in that order, the same two
            // columns that SearchByConsecutivoPlanilla filters on.
            return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
        }
    }
}
