/*
 * Copies the navigator's in-memory property values into the current data row, mDataRow, column by
 * column, so the row matches the object before it is used further. Each write is guarded by
 * ColumnInTable. Because of that guard, the same method serves any table layout that carries only
 * some of these columns, and an absent column is skipped without error. The two key columns are
 * written only on insert. Boolean properties pass through LibConvert.BoolToSN and choice
 * properties through their AsDB forms, so the row holds storage values rather than the raw .NET
 * values.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
    public partial class clsEpj28Nav : LibBaseNavigator
    {
        /// <summary>
        /// Assigns every known field of the row from the matching property and touches nothing
        /// else. It adds no row to a table, saves nothing and calls nothing but ColumnInTable, the
        /// GetFN_ name helpers and LibConvert.BoolToSN. mDataRow must already refer to the target
        /// row when this runs. Each write depends on no other, so their order has no effect on the
        /// result. The one exception is the insert-only keys: for any action other than
        /// eAccionSR.Insertar those columns are not written, whatever the properties now hold.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            // The company key is written only on insert. For any other action this column keeps
            // whatever value the row already holds.
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania()))
            { mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania; }
            // The form key follows the same rule as the company key: it is set only on insert,
            // together with the company key.
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla()))
            { mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla; }
            // From here on the writes ignore valAction, so edits and inserts store the same set of
            // values. For example, on an update with EjercicioDesde changed, this column is
            // overwritten, while the company and form keys above stay as they were.
            if (ColumnInTable(GetFN_EjercicioDesde()))
            { mDataRow[GetFN_EjercicioDesde()] = EjercicioDesde; }
            if (ColumnInTable(GetFN_EjercicioHasta()))
            { mDataRow[GetFN_EjercicioHasta()] = EjercicioHasta; }
            // Numeric amounts such as this one are stored exactly as the property holds them, with
            // no rounding or conversion in this method.
            if (ColumnInTable(GetFN_MontoUnidadTributaria()))
            { mDataRow[GetFN_MontoUnidadTributaria()] = MontoUnidadTributaria; }
            // The AsDB form is written, not TipoDeTarifa itself, so the row receives the storage
            // value of the choice. Any change to how that choice is stored belongs in the AsDB
            // property, not here.
            if (ColumnInTable(GetFN_TipoDeTarifa()))
            { mDataRow[GetFN_TipoDeTarifa()] = TipoDeTarifaAsDB; }
            if (ColumnInTable(GetFN_PorcentajeTarifa3()))
            { mDataRow[GetFN_PorcentajeTarifa3()] = PorcentajeTarifa3; }
            // This column is looked up by a literal name instead of a GetFN_ helper. Renaming the
            // column through the helpers therefore leaves this line behind, and after such a
            // rename it would be silently skipped by the guard.
            if (ColumnInTable("CodigoMoneda"))
            { mDataRow["CodigoMoneda"] = CodigoMoneda; }
            // True/false flags go through LibConvert.BoolToSN before storage, so the column holds
            // that method's result rather than a bool. A flag written directly without the
            // conversion would store a different value than the other flags.
            if (ColumnInTable(GetFN_EsDeclModificativa()))
            { mDataRow[GetFN_EsDeclModificativa()] = LibConvert.BoolToSN(EsDeclModificativa); }
            if (ColumnInTable(GetFN_AnteriorH()))
            { mDataRow[GetFN_AnteriorH()] = AnteriorH; }
            if (ColumnInTable(GetFN_NoPlanilla()))
            { mDataRow[GetFN_NoPlanilla()] = NoPlanilla; }
            // The date columns are assigned straight from their properties. Whatever value the
            // property holds for an unset date reaches the row unchanged, because no check for an
            // empty or default date is made here.
            if (ColumnInTable(GetFN_FechaDeclModificativa()))
            { mDataRow[GetFN_FechaDeclModificativa()] = FechaDeclModificativa; }
            // Uses the same conversion as the other flag columns, so code that reads the row back
            // must expect the converted form for this column too.
            if (ColumnInTable(GetFN_ProrrogaParaDeclarar()))
            { mDataRow[GetFN_ProrrogaParaDeclarar()] = LibConvert.BoolToSN(ProrrogaParaDeclarar); }
            if (ColumnInTable(GetFN_NoResolucion()))
            { mDataRow[GetFN_NoResolucion()] = NoResolucion; }
            if (ColumnInTable(GetFN_FechaResolucion()))
            { mDataRow[GetFN_FechaResolucion()] = FechaResolucion; }
            // The calculated totals that follow are copied as stored properties. This method does
            // not recompute them, so they must already be up to date before it is called, or the
            // row keeps stale figures.
            if (ColumnInTable(GetFN_EnriquecNetoGravable12()))
            { mDataRow[GetFN_EnriquecNetoGravable12()] = EnriquecNetoGravable12; }
            if (ColumnInTable(GetFN_ImpuestoSegunTarifas()))
            { mDataRow[GetFN_ImpuestoSegunTarifas()] = ImpuestoSegunTarifas; }
            if (ColumnInTable(GetFN_TotalRebajas()))
            { mDataRow[GetFN_TotalRebajas()] = TotalRebajas; }
            if (ColumnInTable(GetFN_ImpuestoMenosRebajas()))
            { mDataRow[GetFN_ImpuestoMenosRebajas()] = ImpuestoMenosRebajas; }
            if (ColumnInTable(GetFN_TotalImpuestoLiquidable()))
            { mDataRow[GetFN_TotalImpuestoLiquidable()] = TotalImpuestoLiquidable; }
            if (ColumnInTable(GetFN_AnticipoImpRetenidos()))
            { mDataRow[GetFN_AnticipoImpRetenidos()] = AnticipoImpRetenidos; }
            if (ColumnInTable(GetFN_AnticipoEnajInmueble()))
            { mDataRow[GetFN_AnticipoEnajInmueble()] = AnticipoEnajInmueble; }
            if (ColumnInTable(GetFN_NoPlanillaDeclSustit()))
            { mDataRow[GetFN_NoPlanillaDeclSustit()] = NoPlanillaDeclSustit; }
            if (ColumnInTable(GetFN_ImpPagadoDeclSustitu()))
            { mDataRow[GetFN_ImpPagadoDeclSustitu()] = ImpPagadoDeclSustitu; }
            if (ColumnInTable(GetFN_OtrasRebajas()))
            { mDataRow[GetFN_OtrasRebajas()] = OtrasRebajas; }
            if (ColumnInTable(GetFN_TotalRebajas1217()))
            { mDataRow[GetFN_TotalRebajas1217()] = TotalRebajas1217; }
            if (ColumnInTable(GetFN_ImpuestoPorPagar()))
            { mDataRow[GetFN_ImpuestoPorPagar()] = ImpuestoPorPagar; }
            if (ColumnInTable(GetFN_ImpuestoPorReintegrar()))
            { mDataRow[GetFN_ImpuestoPorReintegrar()] = ImpuestoPorReintegrar; }
            // Another flag converted with LibConvert.BoolToSN. The same rule applies to every
            // column backed by a bool property in this method.
            if (ColumnInTable(GetFN_CalculoManualEnriqEstim()))
            { mDataRow[GetFN_CalculoManualEnriqEstim()] = LibConvert.BoolToSN(CalculoManualEnriqEstim); }
            // As with TipoDeTarifa, the AsDB form supplies the storage value for this choice.
            if (ColumnInTable(GetFN_TipoDeTraslado()))
            { mDataRow[GetFN_TipoDeTraslado()] = TipoDeTrasladoAsDB; }
            if (ColumnInTable(GetFN_FechaAntDesde()))
            { mDataRow[GetFN_FechaAntDesde()] = FechaAntDesde; }
            if (ColumnInTable(GetFN_FechaAntHasta()))
            { mDataRow[GetFN_FechaAntHasta()] = FechaAntHasta; }
            if (ColumnInTable(GetFN_HDeclAnterior()))
            { mDataRow[GetFN_HDeclAnterior()] = HDeclAnterior; }
            if (ColumnInTable(GetFN_NoDeclAnterior()))
            { mDataRow[GetFN_NoDeclAnterior()] = NoDeclAnterior; }
            if (ColumnInTable(GetFN_EnriquecGlobalNeto()))
            { mDataRow[GetFN_EnriquecGlobalNeto()] = EnriquecGlobalNeto; }
            if (ColumnInTable(GetFN_EnriquecGlobalNetoAjustado()))
            { mDataRow[GetFN_EnriquecGlobalNetoAjustado()] = EnriquecGlobalNetoAjustado; }
            if (ColumnInTable(GetFN_EnriquecNetoEstimado()))
            { mDataRow[GetFN_EnriquecNetoEstimado()] = EnriquecNetoEstimado; }
            // The loss entries come as three numbered sets, each with a from, a to and an amount.
            // Each of the nine columns is written on its own, so a set the user left empty is
            // still written with whatever its properties hold.
            if (ColumnInTable(GetFN_PerdidasDesde1()))
            { mDataRow[GetFN_PerdidasDesde1()] = PerdidasDesde1; }
            if (ColumnInTable(GetFN_PerdidasHasta1()))
            { mDataRow[GetFN_PerdidasHasta1()] = PerdidasHasta1; }
            if (ColumnInTable(GetFN_MontoPerdidas1()))
            { mDataRow[GetFN_MontoPerdidas1()] = MontoPerdidas1; }
            if (ColumnInTable(GetFN_PerdidasDesde2()))
            { mDataRow[GetFN_PerdidasDesde2()] = PerdidasDesde2; }
            if (ColumnInTable(GetFN_PerdidasHasta2()))
            { mDataRow[GetFN_PerdidasHasta2()] = PerdidasHasta2; }
            if (ColumnInTable(GetFN_MontoPerdidas2()))
            { mDataRow[GetFN_MontoPerdidas2()] = MontoPerdidas2; }
            if (ColumnInTable(GetFN_PerdidasDesde3()))
            { mDataRow[GetFN_PerdidasDesde3()] = PerdidasDesde3; }
            if (ColumnInTable(GetFN_PerdidasHasta3()))
            { mDataRow[GetFN_PerdidasHasta3()] = PerdidasHasta3; }
            if (ColumnInTable(GetFN_MontoPerdidas3()))
            { mDataRow[GetFN_MontoPerdidas3()] = MontoPerdidas3; }
            if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores()))
            { mDataRow[GetFN_TotalPerdidasAnosAnteriores()] = TotalPerdidasAnosAnteriores; }
            // A flag, converted the same way as the other bool properties.
            if (ColumnInTable(GetFN_CalculoForzadoPerInv()))
            { mDataRow[GetFN_CalculoForzadoPerInv()] = LibConvert.BoolToSN(CalculoForzadoPerInv); }
            if (ColumnInTable(GetFN_ExcedentesDeRebajas()))
            { mDataRow[GetFN_ExcedentesDeRebajas()] = ExcedentesDeRebajas; }
            if (ColumnInTable(GetFN_InvAntActividadIndus()))
            { mDataRow[GetFN_InvAntActividadIndus()] = InvAntActividadIndus; }
            if (ColumnInTable(GetFN_InvEstActividadIndus()))
            { mDataRow[GetFN_InvEstActividadIndus()] = InvEstActividadIndus; }
            if (ColumnInTable(GetFN_RebajaActividadIndustriales()))
            { mDataRow[GetFN_RebajaActividadIndustriales()] = RebajaActividadIndustriales; }
            if (ColumnInTable(GetFN_InvAntServTuristico()))
            { mDataRow[GetFN_InvAntServTuristico()] = InvAntServTuristico; }
            if (ColumnInTable(GetFN_InvEstServTuristico()))
            { mDataRow[GetFN_InvEstServTuristico()] = InvEstServTuristico; }
            if (ColumnInTable(GetFN_RebajaServTuristico()))
            { mDataRow[GetFN_RebajaServTuristico()] = RebajaServTuristico; }
            if (ColumnInTable(GetFN_InvAntActividadAgric()))
            { mDataRow[GetFN_InvAntActividadAgric()] = InvAntActividadAgric; }
            if (ColumnInTable(GetFN_InvEstActividadAgric()))
            { mDataRow[GetFN_InvEstActividadAgric()] = InvEstActividadAgric; }
            if (ColumnInTable(GetFN_RebajaActividadAgricolas()))
            { mDataRow[GetFN_RebajaActividadAgricolas()] = RebajaActividadAgricolas; }
            if (ColumnInTable(GetFN_InvAntMedioAmbiente()))
            { mDataRow[GetFN_InvAntMedioAmbiente()] = InvAntMedioAmbiente; }
            if (ColumnInTable(GetFN_InvEstMedioAmbiente()))
            { mDataRow[GetFN_InvEstMedioAmbiente()] = InvEstMedioAmbiente; }
            if (ColumnInTable(GetFN_RebajaMedioAmbiente()))
            { mDataRow[GetFN_RebajaMedioAmbiente()] = RebajaMedioAmbiente; }
            // The subtotal is copied, not summed here from the Rebaja columns above, so it can
            // differ from their sum if the property was not refreshed.
            if (ColumnInTable(GetFN_TotalRebajasTarifa2()))
            { mDataRow[GetFN_TotalRebajasTarifa2()] = TotalRebajasTarifa2; }
            if (ColumnInTable(GetFN_ExcedentesDeRebajasMinas()))
            { mDataRow[GetFN_ExcedentesDeRebajasMinas()] = ExcedentesDeRebajasMinas; }
            if (ColumnInTable(GetFN_InvAnteriorMinas()))
            { mDataRow[GetFN_InvAnteriorMinas()] = InvAnteriorMinas; }
            if (ColumnInTable(GetFN_InvEstimadaMinas()))
            { mDataRow[GetFN_InvEstimadaMinas()] = InvEstimadaMinas; }
            if (ColumnInTable(GetFN_RebajaActividadMinera()))
            { mDataRow[GetFN_RebajaActividadMinera()] = RebajaActividadMinera; }
            if (ColumnInTable(GetFN_TotalRebajasTarifa3()))
            { mDataRow[GetFN_TotalRebajasTarifa3()] = TotalRebajasTarifa3; }
            // Literal column name plus an AsDB value. The guard skips it on tables without this
            // column, and renaming it means changing this string.
            if (ColumnInTable("PlanillaGrabadaEnBaseA"))
            { mDataRow["PlanillaGrabadaEnBaseA"] = PlanillaGrabadaEnBaseAAsDB; }
            // A flag for the mining section, converted like the other flags.
            if (ColumnInTable(GetFN_CalculoForzadoPerInvMinas()))
            { mDataRow[GetFN_CalculoForzadoPerInvMinas()] = LibConvert.BoolToSN(CalculoForzadoPerInvMinas); }
            // The excess-payment entries come as two numbered sets, each with a period, an H
            // value, a number and an amount, and each column is written independently.
            if (ColumnInTable(GetFN_ImpExcesEjercicio1()))
            { mDataRow[GetFN_ImpExcesEjercicio1()] = ImpExcesEjercicio1; }
            if (ColumnInTable(GetFN_DeclaracionH1()))
            { mDataRow[GetFN_DeclaracionH1()] = DeclaracionH1; }
            if (ColumnInTable(GetFN_DeclaracionNo1()))
            { mDataRow[GetFN_DeclaracionNo1()] = DeclaracionNo1; }
            if (ColumnInTable(GetFN_ImpExcesHidrocarburos1()))
            { mDataRow[GetFN_ImpExcesHidrocarburos1()] = ImpExcesHidrocarburos1; }
            if (ColumnInTable(GetFN_ImpExcesEjercicio2()))
            { mDataRow[GetFN_ImpExcesEjercicio2()] = ImpExcesEjercicio2; }
            if (ColumnInTable(GetFN_DeclaracionH2()))
            { mDataRow[GetFN_DeclaracionH2()] = DeclaracionH2; }
            if (ColumnInTable(GetFN_DeclaracionNo2()))
            { mDataRow[GetFN_DeclaracionNo2()] = DeclaracionNo2; }
            if (ColumnInTable(GetFN_ImpExcesHidrocarburos2()))
            { mDataRow[GetFN_ImpExcesHidrocarburos2()] = ImpExcesHidrocarburos2; }
            if (ColumnInTable(GetFN_TotalImpPagadoEnExceso()))
            { mDataRow[GetFN_TotalImpPagadoEnExceso()] = TotalImpPagadoEnExceso; }
            // Three numbered excedente sets follow. ListoReconversion is interleaved among them,
            // but since no write depends on another this placement changes nothing.
            if (ColumnInTable(GetFN_ExcedenteDesde1()))
            { mDataRow[GetFN_ExcedenteDesde1()] = ExcedenteDesde1; }
            if (ColumnInTable(GetFN_ExcedenteHasta1()))
            { mDataRow[GetFN_ExcedenteHasta1()] = ExcedenteHasta1; }
            if (ColumnInTable(GetFN_ExcedentePlanillaNo1()))
            { mDataRow[GetFN_ExcedentePlanillaNo1()] = ExcedentePlanillaNo1; }
            // A flag under a literal column name. It is converted with LibConvert.BoolToSN and
            // skipped where the column does not exist.
            if (ColumnInTable("ListoReconversion"))
            { mDataRow["ListoReconversion"] = LibConvert.BoolToSN(ListoReconversion); }
            if (ColumnInTable(GetFN_ExcedenteMonto1()))
            { mDataRow[GetFN_ExcedenteMonto1()] = ExcedenteMonto1; }
            if (ColumnInTable(GetFN_ExcedenteDesde2()))
            { mDataRow[GetFN_ExcedenteDesde2()] = ExcedenteDesde2; }
            if (ColumnInTable(GetFN_ExcedenteHasta2()))
            { mDataRow[GetFN_ExcedenteHasta2()] = ExcedenteHasta2; }
            if (ColumnInTable(GetFN_ExcedentePlanillaNo2()))
            { mDataRow[GetFN_ExcedentePlanillaNo2()] = ExcedentePlanillaNo2; }
            if (ColumnInTable(GetFN_ExcedenteMonto2()))
            { mDataRow[GetFN_ExcedenteMonto2()] = ExcedenteMonto2; }
            if (ColumnInTable(GetFN_ExcedenteDesde3()))
            { mDataRow[GetFN_ExcedenteDesde3()] = ExcedenteDesde3; }
            if (ColumnInTable(GetFN_ExcedenteHasta3()))
            { mDataRow[GetFN_ExcedenteHasta3()] = ExcedenteHasta3; }
            if (ColumnInTable(GetFN_ExcedentePlanillaNo3()))
            { mDataRow[GetFN_ExcedentePlanillaNo3()] = ExcedentePlanillaNo3; }
            if (ColumnInTable(GetFN_ExcedenteMonto3()))
            { mDataRow[GetFN_ExcedenteMonto3()] = ExcedenteMonto3; }
            // The total is copied from its property and not derived here from the three
            // ExcedenteMonto values.
            if (ColumnInTable(GetFN_TotalExcedente()))
            { mDataRow[GetFN_TotalExcedente()] = TotalExcedente; }
            // A flag converted like the others. Porciones below is stored as held, whether it was
            // entered by hand or calculated.
            if (ColumnInTable(GetFN_CalculoManualPorciones()))
            { mDataRow[GetFN_CalculoManualPorciones()] = LibConvert.BoolToSN(CalculoManualPorciones); }
            if (ColumnInTable(GetFN_Porciones()))
            { mDataRow[GetFN_Porciones()] = Porciones; }
            // Text fields are written as the properties hold them. This method does no trimming
            // and no length check, so any limit is left to the column or to later steps.
            if (ColumnInTable(GetFN_NombreContador()))
            { mDataRow[GetFN_NombreContador()] = NombreContador; }
            if (ColumnInTable(GetFN_CiudadDePago()))
            { mDataRow[GetFN_CiudadDePago()] = CiudadDePago; }
            // Literal column name, used as it stands. Its value is copied without any computation
            // here.
            if (ColumnInTable("DiasDeDistanciaAl2025"))
            { mDataRow["DiasDeDistanciaAl2025"] = DiasDeDistanciaAl2025; }
            if (ColumnInTable(GetFN_NombreOperador()))
            { mDataRow[GetFN_NombreOperador()] = NombreOperador; }
            // The modification date is copied from its property. This method does not set it to
            // the current time, so callers must set it first if the stored value has to change.
            if (ColumnInTable(GetFN_FechaUltimaModificacion()))
            { mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion; }
            // The remaining columns are all addressed by literal names, and each one is written
            // only where the table has a column with that exact name.
            if (ColumnInTable("EnriquecNetooPerdidaFiscal"))
            { mDataRow["EnriquecNetooPerdidaFiscal"] = EnriquecNetooPerdidaFiscal; }
            if (ColumnInTable("RentaNetaMundial"))
            { mDataRow["RentaNetaMundial"] = RentaNetaMundial; }
            if (ColumnInTable("TotalImpuestoCas18"))
            { mDataRow["TotalImpuestoCas18"] = TotalImpuestoCas18; }
            if (ColumnInTable("CreditoDelEjercicioCas19"))
            { mDataRow["CreditoDelEjercicioCas19"] = CreditoDelEjercicioCas19; }
            if (ColumnInTable("CrImpuestoIAEDelEjercicio"))
            { mDataRow["CrImpuestoIAEDelEjercicio"] = CrImpuestoIAEDelEjercicio; }
            if (ColumnInTable("TotalImpuestoLuegoIAE"))
            { mDataRow["TotalImpuestoLuegoIAE"] = TotalImpuestoLuegoIAE; }
            if (ColumnInTable("CreditoIAETrasladable"))
            { mDataRow["CreditoIAETrasladable"] = CreditoIAETrasladable; }
            // The CCP set is a single group of declaration number, tax, period and amount, stored
            // as the properties hold them.
            if (ColumnInTable("CCP_NroDeclaracion"))
            { mDataRow["CCP_NroDeclaracion"] = CCP_NroDeclaracion; }
            if (ColumnInTable("CCP_Tributo"))
            { mDataRow["CCP_Tributo"] = CCP_Tributo; }
            if (ColumnInTable("CCP_Ejercicio"))
            { mDataRow["CCP_Ejercicio"] = CCP_Ejercicio; }
            if (ColumnInTable("CCP_Monto"))
            { mDataRow["CCP_Monto"] = CCP_Monto; }
            // The CCA sets are numbered 1 and 2, each with five columns. Every column is guarded
            // and written independently of its siblings.
            if (ColumnInTable("CCA_RifCedente1"))
            { mDataRow["CCA_RifCedente1"] = CCA_RifCedente1; }
            if (ColumnInTable("CCA_NroDeclaracion1"))
            { mDataRow["CCA_NroDeclaracion1"] = CCA_NroDeclaracion1; }
            if (ColumnInTable("CCA_Tributo1"))
            { mDataRow["CCA_Tributo1"] = CCA_Tributo1; }
            if (ColumnInTable("CCA_Ejercicio1"))
            { mDataRow["CCA_Ejercicio1"] = CCA_Ejercicio1; }
            if (ColumnInTable("CCA_Monto1"))
            { mDataRow["CCA_Monto1"] = CCA_Monto1; }
            if (ColumnInTable("CCA_RifCedente2"))
            { mDataRow["CCA_RifCedente2"] = CCA_RifCedente2; }
            if (ColumnInTable("CCA_NroDeclaracion2"))
            { mDataRow["CCA_NroDeclaracion2"] = CCA_NroDeclaracion2; }
            if (ColumnInTable("CCA_Tributo2"))
            { mDataRow["CCA_Tributo2"] = CCA_Tributo2; }
            if (ColumnInTable("CCA_Ejercicio2"))
            { mDataRow["CCA_Ejercicio2"] = CCA_Ejercicio2; }
            if (ColumnInTable("CCA_Monto2"))
            { mDataRow["CCA_Monto2"] = CCA_Monto2; }
            // The Res sets run from 1 to 4, five columns each, twenty writes in all. A table
            // lacking higher-numbered sets simply has those writes skipped.
            if (ColumnInTable("Res_TipoResolucion1"))
            { mDataRow["Res_TipoResolucion1"] = Res_TipoResolucion1; }
            if (ColumnInTable("Res_RifCedente1"))
            { mDataRow["Res_RifCedente1"] = Res_RifCedente1; }
            if (ColumnInTable("Res_NroResolucion1"))
            { mDataRow["Res_NroResolucion1"] = Res_NroResolucion1; }
            if (ColumnInTable("Res_Fecha1"))
            { mDataRow["Res_Fecha1"] = Res_Fecha1; }
            if (ColumnInTable("Res_Monto1"))
            { mDataRow["Res_Monto1"] = Res_Monto1; }
            if (ColumnInTable("Res_TipoResolucion2"))
            { mDataRow["Res_TipoResolucion2"] = Res_TipoResolucion2; }
            if (ColumnInTable("Res_RifCedente2"))
            { mDataRow["Res_RifCedente2"] = Res_RifCedente2; }
            if (ColumnInTable("Res_NroResolucion2"))
            { mDataRow["Res_NroResolucion2"] = Res_NroResolucion2; }
            if (ColumnInTable("Res_Fecha2"))
            { mDataRow["Res_Fecha2"] = Res_Fecha2; }
            if (ColumnInTable("Res_Monto2"))
            { mDataRow["Res_Monto2"] = Res_Monto2; }
            if (ColumnInTable("Res_TipoResolucion3"))
            { mDataRow["Res_TipoResolucion3"] = Res_TipoResolucion3; }
            if (ColumnInTable("Res_RifCedente3"))
            { mDataRow["Res_RifCedente3"] = Res_RifCedente3; }
            if (ColumnInTable("Res_NroResolucion3"))
            { mDataRow["Res_NroResolucion3"] = Res_NroResolucion3; }
            if (ColumnInTable("Res_Fecha3"))
            { mDataRow["Res_Fecha3"] = Res_Fecha3; }
            if (ColumnInTable("Res_Monto3"))
            { mDataRow["Res_Monto3"] = Res_Monto3; }
            if (ColumnInTable("Res_TipoResolucion4"))
            { mDataRow["Res_TipoResolucion4"] = Res_TipoResolucion4; }
            if (ColumnInTable("Res_RifCedente4"))
            { mDataRow["Res_RifCedente4"] = Res_RifCedente4; }
            if (ColumnInTable("Res_NroResolucion4"))
            { mDataRow["Res_NroResolucion4"] = Res_NroResolucion4; }
            if (ColumnInTable("Res_Fecha4"))
            { mDataRow["Res_Fecha4"] = Res_Fecha4; }
            if (ColumnInTable("Res_Monto4"))
            { mDataRow["Res_Monto4"] = Res_Monto4; }
            // Totals and results are copied from their properties. None is recalculated from the
            // CCP, CCA or Res values above.
            if (ColumnInTable("TotalCompensacion"))
            { mDataRow["TotalCompensacion"] = TotalCompensacion; }
            if (ColumnInTable("ImpuestoAPagarLuegoCompensacionC31"))
            { mDataRow["ImpuestoAPagarLuegoCompensacionC31"] = ImpuestoAPagarLuegoCompensacionC31; }
            if (ColumnInTable("ImpPagadoExcesoNoCompensadoC32"))
            { mDataRow["ImpPagadoExcesoNoCompensadoC32"] = ImpPagadoExcesoNoCompensadoC32; }
            // The ET_ columns mirror the FechaAntDesde through EnriquecNetoEstimado group above,
            // under separate literal names, so the two groups are stored independently. Changing
            // one property does not change the other's column.
            if (ColumnInTable("ET_FechaAntDesde"))
            { mDataRow["ET_FechaAntDesde"] = ET_FechaAntDesde; }
            if (ColumnInTable("ET_FechaAntHasta"))
            { mDataRow["ET_FechaAntHasta"] = ET_FechaAntHasta; }
            if (ColumnInTable("ET_HDeclAnterior"))
            { mDataRow["ET_HDeclAnterior"] = ET_HDeclAnterior; }
            if (ColumnInTable("ET_NoDeclAnterior"))
            { mDataRow["ET_NoDeclAnterior"] = ET_NoDeclAnterior; }
            if (ColumnInTable("ET_EnriquecGlobalNeto"))
            { mDataRow["ET_EnriquecGlobalNeto"] = ET_EnriquecGlobalNeto; }
            if (ColumnInTable("ET_EnriquecGlobalNetoAjustado"))
            { mDataRow["ET_EnriquecGlobalNetoAjustado"] = ET_EnriquecGlobalNetoAjustado; }
            // The last write. After it, every existing column known to this method holds the
            // current property value, except the key columns on a non-insert action.
            if (ColumnInTable("ET_EnriquecNetoEstimado"))
            { mDataRow["ET_EnriquecNetoEstimado"] = ET_EnriquecNetoEstimado; }
        }
    }
}
