/*
 * Copies one record, held in the mDataRow field, into the typed properties of clsDPN25Nav. Each
 * property has its own block. The block gets a column name, usually from the matching GetFN_
 * method. It checks with ColumnInTable that the row has that column and with LibConvert.IsNull
 * that the value is present, and only then converts and assigns it. Text goes through ToString,
 * integers through LibConvert.ToInt on the text form, flags through LibConvert.SNToBool on the
 * text form, dates through Convert.ToDateTime on the text form, amounts through LibConvert.ToDec
 * on the raw value, and one enumeration through clsETipoDeTarifa. No block reads another property,
 * so the order of the blocks does not change the result, and an absent or null column leaves its
 * property as it was.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Navigator;
using LibCyretra.Base;

namespace Der
{
    public partial class clsDPN25Nav : LibBaseNavigator
    {
        /// <summary>
        /// Takes no parameters and returns nothing; its result is the set of property assignments
        /// it makes. Each property is written at most once per call, and only when its column
        /// exists and holds a non-null value. Values from an earlier record therefore survive for
        /// any column the current row lacks or leaves null. For example, if a previous record set
        /// NoPlanilla and the current row has NoPlanilla as null, NoPlanilla keeps the old text
        /// after this call, and nothing marks it as stale.
        /// </summary>
        public override void SetValuesWithDataSet()
        {
            // With no row loaded the method ends at once. No property is touched, not even reset
            // to a default, so the object keeps whatever state it had before the call.
            if (mDataRow == null)
            {
                return;
            }
            // Every block below follows this pattern. The && short-circuits, so the row indexer
            // runs only after ColumnInTable has accepted the name, and the conversion runs only
            // after LibConvert.IsNull has rejected the value. GetFN_ConsecutivoCompania is called
            // three times in this block. All three calls in a block must name the same getter, or
            // the check and the read would look at different columns.
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            {
                // Integers are converted from the text form of the value, not from the value
                // itself, so a stored 7 reaches LibConvert.ToInt as the string "7". The six
                // integer blocks in this method all take this route.
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
            {
                ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
            }
            // Dates are round-tripped through text. ToString prints the value and
            // Convert.ToDateTime parses it back using the current culture, throwing
            // FormatException if the text cannot be read as a date. Both steps run under the same
            // culture within one call, so the printed and parsed forms are expected to agree.
            if (ColumnInTable(GetFN_EjercicioHasta()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioHasta()]))
            {
                EjercicioHasta = Convert.ToDateTime(mDataRow[GetFN_EjercicioHasta()].ToString());
            }
            // EjercicioDesde is read after EjercicioHasta, and reversing them changes nothing,
            // because neither block reads the other property. No check here compares the two
            // dates, so a row whose start is later than its end is loaded as stored.
            if (ColumnInTable(GetFN_EjercicioDesde()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioDesde()]))
            {
                EjercicioDesde = Convert.ToDateTime(mDataRow[GetFN_EjercicioDesde()].ToString());
            }
            // Amounts are handed to LibConvert.ToDec as the raw row value, not as ToString text
            // the way integers and dates are. The decimal produced depends on how LibConvert
            // handles the boxed value it receives. Every ToDec call in this method follows this
            // rule.
            if (ColumnInTable(GetFN_MontoUnidadTributaria()) && !LibConvert.IsNull(mDataRow[GetFN_MontoUnidadTributaria()]))
            {
                MontoUnidadTributaria = LibConvert.ToDec(mDataRow[GetFN_MontoUnidadTributaria()]);
            }
            // Flags are converted from the value's text by LibConvert.SNToBool. In this method the
            // raw value is not passed to it directly; each of the five flag blocks calls ToString
            // first.
            if (ColumnInTable(GetFN_TienePapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_TienePapelesDeTrabajo()]))
            {
                TienePapelesDeTrabajo = LibConvert.SNToBool(mDataRow[GetFN_TienePapelesDeTrabajo()].ToString());
            }
            if (ColumnInTable(GetFN_CompensarPerdidasTerr2002()) && !LibConvert.IsNull(mDataRow[GetFN_CompensarPerdidasTerr2002()]))
            {
                CompensarPerdidasTerr2002 = LibConvert.SNToBool(mDataRow[GetFN_CompensarPerdidasTerr2002()].ToString());
            }
            // ConsecutivoPapelesDeTrabajo is loaded under its own guard, apart from
            // TienePapelesDeTrabajo just above. A row may carry this number while the flag
            // converts to false, or the reverse, and both are copied unchanged.
            if (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()]))
            {
                ConsecutivoPapelesDeTrabajo = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()].ToString());
            }
            if (ColumnInTable(GetFN_OptaDesgravamenUnico()) && !LibConvert.IsNull(mDataRow[GetFN_OptaDesgravamenUnico()]))
            {
                OptaDesgravamenUnico = LibConvert.SNToBool(mDataRow[GetFN_OptaDesgravamenUnico()].ToString());
            }
            if (ColumnInTable(GetFN_EsDeclSustitutiva()) && !LibConvert.IsNull(mDataRow[GetFN_EsDeclSustitutiva()]))
            {
                EsDeclSustitutiva = LibConvert.SNToBool(mDataRow[GetFN_EsDeclSustitutiva()].ToString());
            }
            // Text columns are copied with ToString, with no trimming, length limit or format
            // check. A present but empty value replaces the old text with an empty string, while a
            // null value leaves the old text in place.
            if (ColumnInTable(GetFN_AnteriorH()) && !LibConvert.IsNull(mDataRow[GetFN_AnteriorH()]))
            {
                AnteriorH = mDataRow[GetFN_AnteriorH()].ToString();
            }
            if (ColumnInTable(GetFN_NoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanilla()]))
            {
                NoPlanilla = mDataRow[GetFN_NoPlanilla()].ToString();
            }
            // FechaDeclSustitutiva is loaded whether or not EsDeclSustitutiva converted to true
            // above. The method copies the date whenever its column holds a value.
            if (ColumnInTable(GetFN_FechaDeclSustitutiva()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeclSustitutiva()]))
            {
                FechaDeclSustitutiva = Convert.ToDateTime(mDataRow[GetFN_FechaDeclSustitutiva()].ToString());
            }
            if (ColumnInTable(GetFN_ProrrogaParaDeclarar()) && !LibConvert.IsNull(mDataRow[GetFN_ProrrogaParaDeclarar()]))
            {
                ProrrogaParaDeclarar = LibConvert.SNToBool(mDataRow[GetFN_ProrrogaParaDeclarar()].ToString());
            }
            // NoResolucion and FechaResolucion do not depend on ProrrogaParaDeclarar. Their guards
            // look only at their own columns, so a resolution number and date load even when that
            // flag is false.
            if (ColumnInTable(GetFN_NoResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_NoResolucion()]))
            {
                NoResolucion = mDataRow[GetFN_NoResolucion()].ToString();
            }
            if (ColumnInTable(GetFN_FechaResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaResolucion()]))
            {
                FechaResolucion = Convert.ToDateTime(mDataRow[GetFN_FechaResolucion()].ToString());
            }
            // From here the row supplies amounts, including many totals. The method does not
            // recompute any of them; each total comes from its own column. If a row's total and
            // its parts disagree, both are loaded as stored.
            if (ColumnInTable(GetFN_EnriqoPerdidaFiscalTerritorial()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()]))
            {
                EnriqoPerdidaFiscalTerritorial = LibConvert.ToDec(mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()]);
            }
            if (ColumnInTable(GetFN_SueldosSalarios()) && !LibConvert.IsNull(mDataRow[GetFN_SueldosSalarios()]))
            {
                SueldosSalarios = LibConvert.ToDec(mDataRow[GetFN_SueldosSalarios()]);
            }
            // TotalSeccionDesgravamenes is copied, not summed from the deduction amounts read
            // further down (InstitutosDocentes, PrimasDeSeguro, InteresePorPrestamo,
            // GastosMedicos). Those parts load later in the call and have no effect on this value.
            if (ColumnInTable(GetFN_TotalSeccionDesgravamenes()) && !LibConvert.IsNull(mDataRow[GetFN_TotalSeccionDesgravamenes()]))
            {
                TotalSeccionDesgravamenes = LibConvert.ToDec(mDataRow[GetFN_TotalSeccionDesgravamenes()]);
            }
            if (ColumnInTable(GetFN_TotalEnriquecimientoNetoOPerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEnriquecimientoNetoOPerdidaFiscal()]))
            {
                TotalEnriquecimientoNetoOPerdidaFiscal = LibConvert.ToDec(mDataRow[GetFN_TotalEnriquecimientoNetoOPerdidaFiscal()]);
            }
            // This method checks no sign on loss or gain amounts. Whatever LibConvert.ToDec
            // returns is assigned, so a negative value in TotalPerdidas or its neighbours reaches
            // the property as it comes.
            if (ColumnInTable(GetFN_TotalPerdidas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalPerdidas()]))
            {
                TotalPerdidas = LibConvert.ToDec(mDataRow[GetFN_TotalPerdidas()]);
            }
            if (ColumnInTable(GetFN_EnriqGravablePerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqGravablePerdidaFiscal()]))
            {
                EnriqGravablePerdidaFiscal = LibConvert.ToDec(mDataRow[GetFN_EnriqGravablePerdidaFiscal()]);
            }
            if (ColumnInTable(GetFN_EnriqoPerdidaFiscalExtraTerrit()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()]))
            {
                EnriqoPerdidaFiscalExtraTerrit = LibConvert.ToDec(mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()]);
            }
            if (ColumnInTable(GetFN_RentaMundialGravableoPerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()]))
            {
                RentaMundialGravableoPerdidaFiscal = LibConvert.ToDec(mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()]);
            }
            // ImpuestoSegunTarifas, ImpuestoAcredPagadoEnElExterior and TotalImpuestoDeterminado
            // are three separate columns. The total is read, not derived from the two amounts
            // before it.
            if (ColumnInTable(GetFN_ImpuestoSegunTarifas()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoSegunTarifas()]))
            {
                ImpuestoSegunTarifas = LibConvert.ToDec(mDataRow[GetFN_ImpuestoSegunTarifas()]);
            }
            if (ColumnInTable(GetFN_ImpuestoAcredPagadoEnElExterior()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()]))
            {
                ImpuestoAcredPagadoEnElExterior = LibConvert.ToDec(mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()]);
            }
            if (ColumnInTable(GetFN_TotalImpuestoDeterminado()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoDeterminado()]))
            {
                TotalImpuestoDeterminado = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoDeterminado()]);
            }
            // TBImp_EnriquecimientoGravable and TImpB_EnriquecimientoGravable differ only in the
            // order of their prefixes and map to two distinct getters and properties. Both are
            // decimals, so swapping the getter names between these two blocks would still compile
            // and convert, but would cross the two values without any error.
            if (ColumnInTable(GetFN_TBImp_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TBImp_EnriquecimientoGravable()]))
            {
                TBImp_EnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_TBImp_EnriquecimientoGravable()]);
            }
            if (ColumnInTable(GetFN_TImpB_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TImpB_EnriquecimientoGravable()]))
            {
                TImpB_EnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_TImpB_EnriquecimientoGravable()]);
            }
            if (ColumnInTable(GetFN_TotalEnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEnriquecimientoGravable()]))
            {
                TotalEnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_TotalEnriquecimientoGravable()]);
            }
            // Same three-column shape as the group above, for GananciasFortuitas: two prefixed
            // amounts and a total, each from its own column. The same prefix-order care applies to
            // TBImp_ and TImpB_ here.
            if (ColumnInTable(GetFN_TBImp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TBImp_GananciasFortuitas()]))
            {
                TBImp_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_TBImp_GananciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_TImpB_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TImpB_GananciasFortuitas()]))
            {
                TImpB_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_TImpB_GananciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_TotalGananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalGananciasFortuitas()]))
            {
                TotalGananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_TotalGananciasFortuitas()]);
            }
            // ExBImp_ and ExImpB_ are another pair told apart only by prefix order. Each getter
            // must stay matched to the property of the same name, or the two amounts would
            // silently trade places.
            if (ColumnInTable(GetFN_ExBImp_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_ExBImp_EnriquecimientoGravable()]))
            {
                ExBImp_EnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_ExBImp_EnriquecimientoGravable()]);
            }
            if (ColumnInTable(GetFN_ExImpB_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpB_EnriquecimientoGravable()]))
            {
                ExImpB_EnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_ExImpB_EnriquecimientoGravable()]);
            }
            if (ColumnInTable(GetFN_Acr_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_EnriquecimientoGravable()]))
            {
                Acr_EnriquecimientoGravable = LibConvert.ToDec(mDataRow[GetFN_Acr_EnriquecimientoGravable()]);
            }
            // TotalEnriqGravableExtra is copied from its own column. It is not the sum of the Ex
            // and Acr_ amounts just above, which this method never adds together.
            if (ColumnInTable(GetFN_TotalEnriqGravableExtra()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEnriqGravableExtra()]))
            {
                TotalEnriqGravableExtra = LibConvert.ToDec(mDataRow[GetFN_TotalEnriqGravableExtra()]);
            }
            // Dividend amounts come in groups of four blocks with the prefixes BImp_, ImpB_, Acr_
            // and ImpProp_, repeated for DividendosMineros, DividendosPetroleros and
            // OtrosDividendos: twelve blocks in all. Adding another kind means adding four blocks
            // of this shape. Leaving one out means that property is simply not refreshed when a
            // row loads.
            if (ColumnInTable(GetFN_BImp_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_DividendosMineros()]))
            {
                BImp_DividendosMineros = LibConvert.ToDec(mDataRow[GetFN_BImp_DividendosMineros()]);
            }
            if (ColumnInTable(GetFN_ImpB_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_DividendosMineros()]))
            {
                ImpB_DividendosMineros = LibConvert.ToDec(mDataRow[GetFN_ImpB_DividendosMineros()]);
            }
            if (ColumnInTable(GetFN_Acr_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_DividendosMineros()]))
            {
                Acr_DividendosMineros = LibConvert.ToDec(mDataRow[GetFN_Acr_DividendosMineros()]);
            }
            if (ColumnInTable(GetFN_ImpProp_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_DividendosMineros()]))
            {
                ImpProp_DividendosMineros = LibConvert.ToDec(mDataRow[GetFN_ImpProp_DividendosMineros()]);
            }
            // Second group of four, with the same prefixes, for DividendosPetroleros. Its values
            // are independent of the mining group above, even when both groups are present in the
            // row.
            if (ColumnInTable(GetFN_BImp_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_DividendosPetroleros()]))
            {
                BImp_DividendosPetroleros = LibConvert.ToDec(mDataRow[GetFN_BImp_DividendosPetroleros()]);
            }
            if (ColumnInTable(GetFN_ImpB_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_DividendosPetroleros()]))
            {
                ImpB_DividendosPetroleros = LibConvert.ToDec(mDataRow[GetFN_ImpB_DividendosPetroleros()]);
            }
            if (ColumnInTable(GetFN_Acr_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_DividendosPetroleros()]))
            {
                Acr_DividendosPetroleros = LibConvert.ToDec(mDataRow[GetFN_Acr_DividendosPetroleros()]);
            }
            if (ColumnInTable(GetFN_ImpProp_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_DividendosPetroleros()]))
            {
                ImpProp_DividendosPetroleros = LibConvert.ToDec(mDataRow[GetFN_ImpProp_DividendosPetroleros()]);
            }
            // Third group of four, for OtrosDividendos, ending at ImpProp_OtrosDividendos.
            if (ColumnInTable(GetFN_BImp_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_OtrosDividendos()]))
            {
                BImp_OtrosDividendos = LibConvert.ToDec(mDataRow[GetFN_BImp_OtrosDividendos()]);
            }
            if (ColumnInTable(GetFN_ImpB_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_OtrosDividendos()]))
            {
                ImpB_OtrosDividendos = LibConvert.ToDec(mDataRow[GetFN_ImpB_OtrosDividendos()]);
            }
            if (ColumnInTable(GetFN_Acr_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_OtrosDividendos()]))
            {
                Acr_OtrosDividendos = LibConvert.ToDec(mDataRow[GetFN_Acr_OtrosDividendos()]);
            }
            if (ColumnInTable(GetFN_ImpProp_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_OtrosDividendos()]))
            {
                ImpProp_OtrosDividendos = LibConvert.ToDec(mDataRow[GetFN_ImpProp_OtrosDividendos()]);
            }
            // GananciasFortuitas appears again here in a four-block Ex group. These columns are
            // separate from TBImp_GananciasFortuitas, TImpB_GananciasFortuitas and
            // TotalGananciasFortuitas above, so the two sets can hold different amounts.
            if (ColumnInTable(GetFN_ExBImp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExBImp_GananciasFortuitas()]))
            {
                ExBImp_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_ExBImp_GananciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_ExImpB_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpB_GananciasFortuitas()]))
            {
                ExImpB_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_ExImpB_GananciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_ExAcr_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExAcr_GananciasFortuitas()]))
            {
                ExAcr_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_ExAcr_GananciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_ExImpProp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpProp_GananciasFortuitas()]))
            {
                ExImpProp_GananciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_ExImpProp_GananciasFortuitas()]);
            }
            // TotalImpuestoProporcional and TotalImpuestoAutoliqAntesRebajas are both read from
            // the row. Neither is built from the dividend or gains groups above.
            if (ColumnInTable(GetFN_TotalImpuestoProporcional()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoProporcional()]))
            {
                TotalImpuestoProporcional = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoProporcional()]);
            }
            if (ColumnInTable(GetFN_TotalImpuestoAutoliqAntesRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()]))
            {
                TotalImpuestoAutoliqAntesRebajas = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()]);
            }
            // MontoRebajaPersonal, CargasDeFamilia and TotalCargasDeFAmilia are three separate
            // decimals, and the total is not computed from CargasDeFamilia. The getter and
            // property are spelled TotalCargasDeFAmilia, with a capital A after De. Because C#
            // names are case-sensitive, any new reference must use that exact spelling.
            if (ColumnInTable(GetFN_MontoRebajaPersonal()) && !LibConvert.IsNull(mDataRow[GetFN_MontoRebajaPersonal()]))
            {
                MontoRebajaPersonal = LibConvert.ToDec(mDataRow[GetFN_MontoRebajaPersonal()]);
            }
            if (ColumnInTable(GetFN_CargasDeFamilia()) && !LibConvert.IsNull(mDataRow[GetFN_CargasDeFamilia()]))
            {
                CargasDeFamilia = LibConvert.ToDec(mDataRow[GetFN_CargasDeFamilia()]);
            }
            if (ColumnInTable(GetFN_TotalCargasDeFAmilia()) && !LibConvert.IsNull(mDataRow[GetFN_TotalCargasDeFAmilia()]))
            {
                TotalCargasDeFAmilia = LibConvert.ToDec(mDataRow[GetFN_TotalCargasDeFAmilia()]);
            }
            // TotalFuturoMonto1 is loaded on its own. It has no link in this method to the
            // MontoEjFuturo slots or TotalEjFuturo further down.
            if (ColumnInTable(GetFN_TotalFuturoMonto1()) && !LibConvert.IsNull(mDataRow[GetFN_TotalFuturoMonto1()]))
            {
                TotalFuturoMonto1 = LibConvert.ToDec(mDataRow[GetFN_TotalFuturoMonto1()]);
            }
            if (ColumnInTable(GetFN_NuevasInverActividadesIndusOAgro()) && !LibConvert.IsNull(mDataRow[GetFN_NuevasInverActividadesIndusOAgro()]))
            {
                NuevasInverActividadesIndusOAgro = LibConvert.ToDec(mDataRow[GetFN_NuevasInverActividadesIndusOAgro()]);
            }
            // TotalRebajasAlImptoAutoliquidado and TotalImpuestoDelEjercicio are both read as
            // stored. The difference between the pre-rebate tax and the rebates is not worked out
            // here.
            if (ColumnInTable(GetFN_TotalRebajasAlImptoAutoliquidado()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()]))
            {
                TotalRebajasAlImptoAutoliquidado = LibConvert.ToDec(mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()]);
            }
            if (ColumnInTable(GetFN_TotalImpuestoDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoDelEjercicio()]))
            {
                TotalImpuestoDelEjercicio = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoDelEjercicio()]);
            }
            if (ColumnInTable(GetFN_ImpuestosRetenidosEnElEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()]))
            {
                ImpuestosRetenidosEnElEjercicio = LibConvert.ToDec(mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()]);
            }
            if (ColumnInTable(GetFN_AnticipoPorEnajDeInmuebles()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoPorEnajDeInmuebles()]))
            {
                AnticipoPorEnajDeInmuebles = LibConvert.ToDec(mDataRow[GetFN_AnticipoPorEnajDeInmuebles()]);
            }
            // AnticipoImpPlanillaNro is text, unlike the amounts around it. It is copied with
            // ToString and is not passed to LibConvert.ToDec, so a number-like value such as "123"
            // stays a string.
            if (ColumnInTable(GetFN_AnticipoImpPlanillaNro()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoImpPlanillaNro()]))
            {
                AnticipoImpPlanillaNro = mDataRow[GetFN_AnticipoImpPlanillaNro()].ToString();
            }
            if (ColumnInTable(GetFN_AnticipoPagadoEnEstimada()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoPagadoEnEstimada()]))
            {
                AnticipoPagadoEnEstimada = LibConvert.ToDec(mDataRow[GetFN_AnticipoPagadoEnEstimada()]);
            }
            if (ColumnInTable(GetFN_ImpuestoPagadoEnDecSustituida()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()]))
            {
                ImpuestoPagadoEnDecSustituida = LibConvert.ToDec(mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()]);
            }
            // TotalAnticipos is read from its own column, not added up from
            // AnticipoPorEnajDeInmuebles, AnticipoPagadoEnEstimada and
            // ImpuestoPagadoEnDecSustituida. A mismatch between them is kept as loaded.
            if (ColumnInTable(GetFN_TotalAnticipos()) && !LibConvert.IsNull(mDataRow[GetFN_TotalAnticipos()]))
            {
                TotalAnticipos = LibConvert.ToDec(mDataRow[GetFN_TotalAnticipos()]);
            }
            if (ColumnInTable(GetFN_TotalImpuesto()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuesto()]))
            {
                TotalImpuesto = LibConvert.ToDec(mDataRow[GetFN_TotalImpuesto()]);
            }
            if (ColumnInTable(GetFN_CreditoDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_CreditoDelEjercicio()]))
            {
                CreditoDelEjercicio = LibConvert.ToDec(mDataRow[GetFN_CreditoDelEjercicio()]);
            }
            // The IAE credit amounts, accumulated, for the period, resulting tax and transferable
            // credit, are four independent columns. None of them is derived from another in this
            // method.
            if (ColumnInTable(GetFN_CrImpuestoIAEAcumulado()) && !LibConvert.IsNull(mDataRow[GetFN_CrImpuestoIAEAcumulado()]))
            {
                CrImpuestoIAEAcumulado = LibConvert.ToDec(mDataRow[GetFN_CrImpuestoIAEAcumulado()]);
            }
            if (ColumnInTable(GetFN_CrImpuestoIAEDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_CrImpuestoIAEDelEjercicio()]))
            {
                CrImpuestoIAEDelEjercicio = LibConvert.ToDec(mDataRow[GetFN_CrImpuestoIAEDelEjercicio()]);
            }
            if (ColumnInTable(GetFN_TotalImpuestoLuegoIAE()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoLuegoIAE()]))
            {
                TotalImpuestoLuegoIAE = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoLuegoIAE()]);
            }
            if (ColumnInTable(GetFN_CreditoIAETrasladable()) && !LibConvert.IsNull(mDataRow[GetFN_CreditoIAETrasladable()]))
            {
                CreditoIAETrasladable = LibConvert.ToDec(mDataRow[GetFN_CreditoIAETrasladable()]);
            }
            // The excess-payment amounts are copied one by one. ImpuestoAPagarLuegoCompensacion is
            // not computed from ImpPagadoExcesoACompensar and the tax totals; it is read as
            // stored.
            if (ColumnInTable(GetFN_ImpPagadoExcesoEjercAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()]))
            {
                ImpPagadoExcesoEjercAnteriores = LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()]);
            }
            if (ColumnInTable(GetFN_ImpPagadoExcesoACompensar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoACompensar()]))
            {
                ImpPagadoExcesoACompensar = LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoACompensar()]);
            }
            if (ColumnInTable(GetFN_ImpuestoAPagarLuegoCompensacion()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacion()]))
            {
                ImpuestoAPagarLuegoCompensacion = LibConvert.ToDec(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacion()]);
            }
            // The CCP_ group holds two identifiers and CCP_Ejercicio as text, then CCP_Monto as a
            // decimal. CCP_Ejercicio is kept as a string, so its content is not checked as a
            // number or a date on load.
            if (ColumnInTable(GetFN_CCP_NroDeclaracion()) && !LibConvert.IsNull(mDataRow[GetFN_CCP_NroDeclaracion()]))
            {
                CCP_NroDeclaracion = mDataRow[GetFN_CCP_NroDeclaracion()].ToString();
            }
            if (ColumnInTable(GetFN_CCP_Tributo()) && !LibConvert.IsNull(mDataRow[GetFN_CCP_Tributo()]))
            {
                CCP_Tributo = mDataRow[GetFN_CCP_Tributo()].ToString();
            }
            if (ColumnInTable(GetFN_CCP_Ejercicio()) && !LibConvert.IsNull(mDataRow[GetFN_CCP_Ejercicio()]))
            {
                CCP_Ejercicio = mDataRow[GetFN_CCP_Ejercicio()].ToString();
            }
            if (ColumnInTable(GetFN_CCP_Monto()) && !LibConvert.IsNull(mDataRow[GetFN_CCP_Monto()]))
            {
                CCP_Monto = LibConvert.ToDec(mDataRow[GetFN_CCP_Monto()]);
            }
            // The CCA_ fields repeat in two numbered slots, 1 and 2, with five columns each. Slot
            // 2 is loaded even when slot 1 is absent or null, because each block checks only its
            // own column.
            if (ColumnInTable(GetFN_CCA_RifCedente1()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_RifCedente1()]))
            {
                CCA_RifCedente1 = mDataRow[GetFN_CCA_RifCedente1()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_NroDeclaracion1()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_NroDeclaracion1()]))
            {
                CCA_NroDeclaracion1 = mDataRow[GetFN_CCA_NroDeclaracion1()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Tributo1()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Tributo1()]))
            {
                CCA_Tributo1 = mDataRow[GetFN_CCA_Tributo1()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Ejercicio1()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Ejercicio1()]))
            {
                CCA_Ejercicio1 = mDataRow[GetFN_CCA_Ejercicio1()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Monto1()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Monto1()]))
            {
                CCA_Monto1 = LibConvert.ToDec(mDataRow[GetFN_CCA_Monto1()]);
            }
            if (ColumnInTable(GetFN_CCA_RifCedente2()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_RifCedente2()]))
            {
                CCA_RifCedente2 = mDataRow[GetFN_CCA_RifCedente2()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_NroDeclaracion2()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_NroDeclaracion2()]))
            {
                CCA_NroDeclaracion2 = mDataRow[GetFN_CCA_NroDeclaracion2()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Tributo2()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Tributo2()]))
            {
                CCA_Tributo2 = mDataRow[GetFN_CCA_Tributo2()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Ejercicio2()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Ejercicio2()]))
            {
                CCA_Ejercicio2 = mDataRow[GetFN_CCA_Ejercicio2()].ToString();
            }
            if (ColumnInTable(GetFN_CCA_Monto2()) && !LibConvert.IsNull(mDataRow[GetFN_CCA_Monto2()]))
            {
                CCA_Monto2 = LibConvert.ToDec(mDataRow[GetFN_CCA_Monto2()]);
            }
            // The Res_ fields form four numbered slots of five columns each, twenty blocks running
            // through Res_Monto4. As with CCA_, a later slot loads regardless of whether an
            // earlier one had data.
            if (ColumnInTable(GetFN_Res_TipoResolucion1()) && !LibConvert.IsNull(mDataRow[GetFN_Res_TipoResolucion1()]))
            {
                Res_TipoResolucion1 = mDataRow[GetFN_Res_TipoResolucion1()].ToString();
            }
            if (ColumnInTable(GetFN_Res_RifCedente1()) && !LibConvert.IsNull(mDataRow[GetFN_Res_RifCedente1()]))
            {
                Res_RifCedente1 = mDataRow[GetFN_Res_RifCedente1()].ToString();
            }
            if (ColumnInTable(GetFN_Res_NroResolucion1()) && !LibConvert.IsNull(mDataRow[GetFN_Res_NroResolucion1()]))
            {
                Res_NroResolucion1 = mDataRow[GetFN_Res_NroResolucion1()].ToString();
            }
            // Res_Fecha1 through Res_Fecha4 are assigned the value's ToString text without
            // Convert.ToDateTime, unlike the other date-like columns in this method. They cannot
            // raise a parse error here, and their format is whatever the stored value prints as.
            if (ColumnInTable(GetFN_Res_Fecha1()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Fecha1()]))
            {
                Res_Fecha1 = mDataRow[GetFN_Res_Fecha1()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Monto1()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Monto1()]))
            {
                Res_Monto1 = LibConvert.ToDec(mDataRow[GetFN_Res_Monto1()]);
            }
            if (ColumnInTable(GetFN_Res_TipoResolucion2()) && !LibConvert.IsNull(mDataRow[GetFN_Res_TipoResolucion2()]))
            {
                Res_TipoResolucion2 = mDataRow[GetFN_Res_TipoResolucion2()].ToString();
            }
            if (ColumnInTable(GetFN_Res_RifCedente2()) && !LibConvert.IsNull(mDataRow[GetFN_Res_RifCedente2()]))
            {
                Res_RifCedente2 = mDataRow[GetFN_Res_RifCedente2()].ToString();
            }
            if (ColumnInTable(GetFN_Res_NroResolucion2()) && !LibConvert.IsNull(mDataRow[GetFN_Res_NroResolucion2()]))
            {
                Res_NroResolucion2 = mDataRow[GetFN_Res_NroResolucion2()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Fecha2()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Fecha2()]))
            {
                Res_Fecha2 = mDataRow[GetFN_Res_Fecha2()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Monto2()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Monto2()]))
            {
                Res_Monto2 = LibConvert.ToDec(mDataRow[GetFN_Res_Monto2()]);
            }
            if (ColumnInTable(GetFN_Res_TipoResolucion3()) && !LibConvert.IsNull(mDataRow[GetFN_Res_TipoResolucion3()]))
            {
                Res_TipoResolucion3 = mDataRow[GetFN_Res_TipoResolucion3()].ToString();
            }
            if (ColumnInTable(GetFN_Res_RifCedente3()) && !LibConvert.IsNull(mDataRow[GetFN_Res_RifCedente3()]))
            {
                Res_RifCedente3 = mDataRow[GetFN_Res_RifCedente3()].ToString();
            }
            if (ColumnInTable(GetFN_Res_NroResolucion3()) && !LibConvert.IsNull(mDataRow[GetFN_Res_NroResolucion3()]))
            {
                Res_NroResolucion3 = mDataRow[GetFN_Res_NroResolucion3()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Fecha3()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Fecha3()]))
            {
                Res_Fecha3 = mDataRow[GetFN_Res_Fecha3()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Monto3()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Monto3()]))
            {
                Res_Monto3 = LibConvert.ToDec(mDataRow[GetFN_Res_Monto3()]);
            }
            if (ColumnInTable(GetFN_Res_TipoResolucion4()) && !LibConvert.IsNull(mDataRow[GetFN_Res_TipoResolucion4()]))
            {
                Res_TipoResolucion4 = mDataRow[GetFN_Res_TipoResolucion4()].ToString();
            }
            if (ColumnInTable(GetFN_Res_RifCedente4()) && !LibConvert.IsNull(mDataRow[GetFN_Res_RifCedente4()]))
            {
                Res_RifCedente4 = mDataRow[GetFN_Res_RifCedente4()].ToString();
            }
            if (ColumnInTable(GetFN_Res_NroResolucion4()) && !LibConvert.IsNull(mDataRow[GetFN_Res_NroResolucion4()]))
            {
                Res_NroResolucion4 = mDataRow[GetFN_Res_NroResolucion4()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Fecha4()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Fecha4()]))
            {
                Res_Fecha4 = mDataRow[GetFN_Res_Fecha4()].ToString();
            }
            if (ColumnInTable(GetFN_Res_Monto4()) && !LibConvert.IsNull(mDataRow[GetFN_Res_Monto4()]))
            {
                Res_Monto4 = LibConvert.ToDec(mDataRow[GetFN_Res_Monto4()]);
            }
            // TotalCompensacion is copied, not summed from the CCP_, CCA_ and Res_ amounts loaded
            // just above.
            if (ColumnInTable(GetFN_TotalCompensacion()) && !LibConvert.IsNull(mDataRow[GetFN_TotalCompensacion()]))
            {
                TotalCompensacion = LibConvert.ToDec(mDataRow[GetFN_TotalCompensacion()]);
            }
            // ImpuestoAPagarLuegoCompensacionC47 uses its own getter and column, separate from
            // ImpuestoAPagarLuegoCompensacion loaded earlier. The two properties are filled
            // independently and can differ.
            if (ColumnInTable(GetFN_ImpuestoAPagarLuegoCompensacionC47()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacionC47()]))
            {
                ImpuestoAPagarLuegoCompensacionC47 = LibConvert.ToDec(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacionC47()]);
            }

            // ImpPagadoExcesoNoCompensado is read as stored. It is not derived from the excess and
            // compensation amounts above.
            if (ColumnInTable(GetFN_ImpPagadoExcesoNoCompensado()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoNoCompensado()]))
            {
                ImpPagadoExcesoNoCompensado = LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoNoCompensado()]);
            }


            // The four deduction amounts, from InstitutosDocentes through GastosMedicos, load
            // here, after TotalSeccionDesgravamenes was already set. Moving these blocks earlier
            // would not change any result, since no block reads another property.
            if (ColumnInTable(GetFN_InstitutosDocentes()) && !LibConvert.IsNull(mDataRow[GetFN_InstitutosDocentes()]))
            {
                InstitutosDocentes = LibConvert.ToDec(mDataRow[GetFN_InstitutosDocentes()]);
            }
            if (ColumnInTable(GetFN_PrimasDeSeguro()) && !LibConvert.IsNull(mDataRow[GetFN_PrimasDeSeguro()]))
            {
                PrimasDeSeguro = LibConvert.ToDec(mDataRow[GetFN_PrimasDeSeguro()]);
            }
            if (ColumnInTable(GetFN_InteresePorPrestamo()) && !LibConvert.IsNull(mDataRow[GetFN_InteresePorPrestamo()]))
            {
                InteresePorPrestamo = LibConvert.ToDec(mDataRow[GetFN_InteresePorPrestamo()]);
            }
            if (ColumnInTable(GetFN_GastosMedicos()) && !LibConvert.IsNull(mDataRow[GetFN_GastosMedicos()]))
            {
                GastosMedicos = LibConvert.ToDec(mDataRow[GetFN_GastosMedicos()]);
            }
            if (ColumnInTable(GetFN_TotalDesgravamenesEnBs()) && !LibConvert.IsNull(mDataRow[GetFN_TotalDesgravamenesEnBs()]))
            {
                TotalDesgravamenesEnBs = LibConvert.ToDec(mDataRow[GetFN_TotalDesgravamenesEnBs()]);
            }
            // TotalDesgravamenUnicoEnBs is loaded whether or not OptaDesgravamenUnico converted to
            // true. The method does not choose between it and TotalDesgravamenesEnBs.
            if (ColumnInTable(GetFN_TotalDesgravamenUnicoEnBs()) && !LibConvert.IsNull(mDataRow[GetFN_TotalDesgravamenUnicoEnBs()]))
            {
                TotalDesgravamenUnicoEnBs = LibConvert.ToDec(mDataRow[GetFN_TotalDesgravamenUnicoEnBs()]);
            }
            // Earlier losses come in three slots, each holding a start date, an end date and an
            // amount: Periodo1desde, Periodo1Hasta and Perdida1, and so on. The getter names mix
            // desde and Desde, so they must be used exactly as spelled. Dates in a slot are not
            // compared, and a slot with only some columns present is loaded only partly.
            if (ColumnInTable(GetFN_Periodo1desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo1desde()]))
            {
                Periodo1desde = Convert.ToDateTime(mDataRow[GetFN_Periodo1desde()].ToString());
            }
            if (ColumnInTable(GetFN_Periodo1Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo1Hasta()]))
            {
                Periodo1Hasta = Convert.ToDateTime(mDataRow[GetFN_Periodo1Hasta()].ToString());
            }
            if (ColumnInTable(GetFN_Perdida1()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida1()]))
            {
                Perdida1 = LibConvert.ToDec(mDataRow[GetFN_Perdida1()]);
            }
            if (ColumnInTable(GetFN_Periodo2Desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo2Desde()]))
            {
                Periodo2Desde = Convert.ToDateTime(mDataRow[GetFN_Periodo2Desde()].ToString());
            }
            if (ColumnInTable(GetFN_Periodo2Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo2Hasta()]))
            {
                Periodo2Hasta = Convert.ToDateTime(mDataRow[GetFN_Periodo2Hasta()].ToString());
            }
            if (ColumnInTable(GetFN_Perdida2()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida2()]))
            {
                Perdida2 = LibConvert.ToDec(mDataRow[GetFN_Perdida2()]);
            }
            if (ColumnInTable(GetFN_Periodo3Desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo3Desde()]))
            {
                Periodo3Desde = Convert.ToDateTime(mDataRow[GetFN_Periodo3Desde()].ToString());
            }
            if (ColumnInTable(GetFN_Periodo3Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo3Hasta()]))
            {
                Periodo3Hasta = Convert.ToDateTime(mDataRow[GetFN_Periodo3Hasta()].ToString());
            }
            if (ColumnInTable(GetFN_Perdida3()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida3()]))
            {
                Perdida3 = LibConvert.ToDec(mDataRow[GetFN_Perdida3()]);
            }
            // ValorUT1, ValorUT2 and ValorUT3 are three independent decimals. No relation to
            // MontoUnidadTributaria or to the loss slots is enforced here.
            if (ColumnInTable(GetFN_ValorUT1()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT1()]))
            {
                ValorUT1 = LibConvert.ToDec(mDataRow[GetFN_ValorUT1()]);
            }
            if (ColumnInTable(GetFN_ValorUT2()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT2()]))
            {
                ValorUT2 = LibConvert.ToDec(mDataRow[GetFN_ValorUT2()]);
            }
            if (ColumnInTable(GetFN_ValorUT3()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT3()]))
            {
                ValorUT3 = LibConvert.ToDec(mDataRow[GetFN_ValorUT3()]);
            }
            // TotalPerdidasAnosAnteriores is copied, not summed from Perdida1 to Perdida3.
            if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_TotalPerdidasAnosAnteriores()]))
            {
                TotalPerdidasAnosAnteriores = LibConvert.ToDec(mDataRow[GetFN_TotalPerdidasAnosAnteriores()]);
            }
            // Future-period data uses three slots of start date, end date and amount. The getters
            // are spelled EjFuturoDesde but EJFuturoHasta. Because C# names are case-sensitive,
            // each block must keep the spelling it has, or it will not compile.
            if (ColumnInTable(GetFN_EjFuturoDesde1()) && !LibConvert.IsNull(mDataRow[GetFN_EjFuturoDesde1()]))
            {
                EjFuturoDesde1 = Convert.ToDateTime(mDataRow[GetFN_EjFuturoDesde1()].ToString());
            }
            if (ColumnInTable(GetFN_EJFuturoHasta1()) && !LibConvert.IsNull(mDataRow[GetFN_EJFuturoHasta1()]))
            {
                EJFuturoHasta1 = Convert.ToDateTime(mDataRow[GetFN_EJFuturoHasta1()].ToString());
            }
            if (ColumnInTable(GetFN_MontoEjFuturo1()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEjFuturo1()]))
            {
                MontoEjFuturo1 = LibConvert.ToDec(mDataRow[GetFN_MontoEjFuturo1()]);
            }
            if (ColumnInTable(GetFN_EjFuturoDesde2()) && !LibConvert.IsNull(mDataRow[GetFN_EjFuturoDesde2()]))
            {
                EjFuturoDesde2 = Convert.ToDateTime(mDataRow[GetFN_EjFuturoDesde2()].ToString());
            }
            if (ColumnInTable(GetFN_EJFuturoHasta2()) && !LibConvert.IsNull(mDataRow[GetFN_EJFuturoHasta2()]))
            {
                EJFuturoHasta2 = Convert.ToDateTime(mDataRow[GetFN_EJFuturoHasta2()].ToString());
            }
            if (ColumnInTable(GetFN_MontoEjFuturo2()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEjFuturo2()]))
            {
                MontoEjFuturo2 = LibConvert.ToDec(mDataRow[GetFN_MontoEjFuturo2()]);
            }
            if (ColumnInTable(GetFN_EjFuturoDesde3()) && !LibConvert.IsNull(mDataRow[GetFN_EjFuturoDesde3()]))
            {
                EjFuturoDesde3 = Convert.ToDateTime(mDataRow[GetFN_EjFuturoDesde3()].ToString());
            }
            if (ColumnInTable(GetFN_EJFuturoHasta3()) && !LibConvert.IsNull(mDataRow[GetFN_EJFuturoHasta3()]))
            {
                EJFuturoHasta3 = Convert.ToDateTime(mDataRow[GetFN_EJFuturoHasta3()].ToString());
            }
            if (ColumnInTable(GetFN_MontoEjFuturo3()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEjFuturo3()]))
            {
                MontoEjFuturo3 = LibConvert.ToDec(mDataRow[GetFN_MontoEjFuturo3()]);
            }
            // TotalEjFuturo is loaded from its own column. MontoEjFuturo1 to MontoEjFuturo3 are
            // not added into it.
            if (ColumnInTable(GetFN_TotalEjFuturo()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEjFuturo()]))
            {
                TotalEjFuturo = LibConvert.ToDec(mDataRow[GetFN_TotalEjFuturo()]);
            }
            // The AE_ data has three slots of four columns: start date, end date, NroPlanilla as
            // text, and amount. Each of the twelve blocks is guarded on its own, so one bad date
            // stops the method at that block.
            if (ColumnInTable(GetFN_AE_Desde1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde1()]))
            {
                AE_Desde1 = Convert.ToDateTime(mDataRow[GetFN_AE_Desde1()].ToString());
            }
            if (ColumnInTable(GetFN_AE_Hasta1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta1()]))
            {
                AE_Hasta1 = Convert.ToDateTime(mDataRow[GetFN_AE_Hasta1()].ToString());
            }
            // NroPlanilla1 is kept as text through ToString, so leading zeros or other characters
            // in the stored value are preserved.
            if (ColumnInTable(GetFN_NroPlanilla1()) && !LibConvert.IsNull(mDataRow[GetFN_NroPlanilla1()]))
            {
                NroPlanilla1 = mDataRow[GetFN_NroPlanilla1()].ToString();
            }
            if (ColumnInTable(GetFN_AE_Monto1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto1()]))
            {
                AE_Monto1 = LibConvert.ToDec(mDataRow[GetFN_AE_Monto1()]);
            }
            if (ColumnInTable(GetFN_AE_Desde2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde2()]))
            {
                AE_Desde2 = Convert.ToDateTime(mDataRow[GetFN_AE_Desde2()].ToString());
            }
            if (ColumnInTable(GetFN_AE_Hasta2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta2()]))
            {
                AE_Hasta2 = Convert.ToDateTime(mDataRow[GetFN_AE_Hasta2()].ToString());
            }
            if (ColumnInTable(GetFN_NroPlanilla2()) && !LibConvert.IsNull(mDataRow[GetFN_NroPlanilla2()]))
            {
                NroPlanilla2 = mDataRow[GetFN_NroPlanilla2()].ToString();
            }
            if (ColumnInTable(GetFN_AE_Monto2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto2()]))
            {
                AE_Monto2 = LibConvert.ToDec(mDataRow[GetFN_AE_Monto2()]);
            }
            if (ColumnInTable(GetFN_AE_Desde3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde3()]))
            {
                AE_Desde3 = Convert.ToDateTime(mDataRow[GetFN_AE_Desde3()].ToString());
            }
            if (ColumnInTable(GetFN_AE_Hasta3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta3()]))
            {
                AE_Hasta3 = Convert.ToDateTime(mDataRow[GetFN_AE_Hasta3()].ToString());
            }
            if (ColumnInTable(GetFN_NroPlanilla3()) && !LibConvert.IsNull(mDataRow[GetFN_NroPlanilla3()]))
            {
                NroPlanilla3 = mDataRow[GetFN_NroPlanilla3()].ToString();
            }
            if (ColumnInTable(GetFN_AE_Monto3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto3()]))
            {
                AE_Monto3 = LibConvert.ToDec(mDataRow[GetFN_AE_Monto3()]);
            }
            // UTexcedente1 to UTexcedente3 are separate decimals. Their guards do not depend on
            // the AE_ slots with the same number.
            if (ColumnInTable(GetFN_UTexcedente1()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente1()]))
            {
                UTexcedente1 = LibConvert.ToDec(mDataRow[GetFN_UTexcedente1()]);
            }
            if (ColumnInTable(GetFN_UTexcedente2()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente2()]))
            {
                UTexcedente2 = LibConvert.ToDec(mDataRow[GetFN_UTexcedente2()]);
            }
            if (ColumnInTable(GetFN_UTexcedente3()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente3()]))
            {
                UTexcedente3 = LibConvert.ToDec(mDataRow[GetFN_UTexcedente3()]);
            }
            // TotalExcedenteActEmp is copied from the row, not computed from the UTexcedente or
            // AE_Monto values.
            if (ColumnInTable(GetFN_TotalExcedenteActEmp()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedenteActEmp()]))
            {
                TotalExcedenteActEmp = LibConvert.ToDec(mDataRow[GetFN_TotalExcedenteActEmp()]);
            }
            // Two slots follow: Ejercicio, DeclH and PlanillaNo as text, then ExcesoMonto as a
            // decimal. Ejercicio1 is a string here, so it gets no numeric or date check.
            if (ColumnInTable(GetFN_Ejercicio1()) && !LibConvert.IsNull(mDataRow[GetFN_Ejercicio1()]))
            {
                Ejercicio1 = mDataRow[GetFN_Ejercicio1()].ToString();
            }
            if (ColumnInTable(GetFN_DeclH1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclH1()]))
            {
                DeclH1 = mDataRow[GetFN_DeclH1()].ToString();
            }
            if (ColumnInTable(GetFN_PlanillaNo1()) && !LibConvert.IsNull(mDataRow[GetFN_PlanillaNo1()]))
            {
                PlanillaNo1 = mDataRow[GetFN_PlanillaNo1()].ToString();
            }
            if (ColumnInTable(GetFN_ExcesoMonto1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcesoMonto1()]))
            {
                ExcesoMonto1 = LibConvert.ToDec(mDataRow[GetFN_ExcesoMonto1()]);
            }
            if (ColumnInTable(GetFN_Ejercicio2()) && !LibConvert.IsNull(mDataRow[GetFN_Ejercicio2()]))
            {
                Ejercicio2 = mDataRow[GetFN_Ejercicio2()].ToString();
            }
            if (ColumnInTable(GetFN_DeclH2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclH2()]))
            {
                DeclH2 = mDataRow[GetFN_DeclH2()].ToString();
            }
            if (ColumnInTable(GetFN_PlanillaNo2()) && !LibConvert.IsNull(mDataRow[GetFN_PlanillaNo2()]))
            {
                PlanillaNo2 = mDataRow[GetFN_PlanillaNo2()].ToString();
            }
            if (ColumnInTable(GetFN_ExcesoMonto2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcesoMonto2()]))
            {
                ExcesoMonto2 = LibConvert.ToDec(mDataRow[GetFN_ExcesoMonto2()]);
            }
            // TotalExcedente is read as stored. ExcesoMonto1 and ExcesoMonto2 are not summed into
            // it.
            if (ColumnInTable(GetFN_TotalExcedente()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedente()]))
            {
                TotalExcedente = LibConvert.ToDec(mDataRow[GetFN_TotalExcedente()]);
            }
            // Six K_ decimals follow, from K_Regalias through K_EnriquecimientoNeto, with
            // K_GanaciasFortuitas spelled as its getter is. Each is read from its own column and
            // none is derived from the dividend groups above.
            if (ColumnInTable(GetFN_K_Regalias()) && !LibConvert.IsNull(mDataRow[GetFN_K_Regalias()]))
            {
                K_Regalias = LibConvert.ToDec(mDataRow[GetFN_K_Regalias()]);
            }
            if (ColumnInTable(GetFN_K_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_K_DividendosMineros()]))
            {
                K_DividendosMineros = LibConvert.ToDec(mDataRow[GetFN_K_DividendosMineros()]);
            }
            if (ColumnInTable(GetFN_K_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_K_DividendosPetroleros()]))
            {
                K_DividendosPetroleros = LibConvert.ToDec(mDataRow[GetFN_K_DividendosPetroleros()]);
            }
            if (ColumnInTable(GetFN_K_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_K_OtrosDividendos()]))
            {
                K_OtrosDividendos = LibConvert.ToDec(mDataRow[GetFN_K_OtrosDividendos()]);
            }
            if (ColumnInTable(GetFN_K_GanaciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_K_GanaciasFortuitas()]))
            {
                K_GanaciasFortuitas = LibConvert.ToDec(mDataRow[GetFN_K_GanaciasFortuitas()]);
            }
            if (ColumnInTable(GetFN_K_EnriquecimientoNeto()) && !LibConvert.IsNull(mDataRow[GetFN_K_EnriquecimientoNeto()]))
            {
                K_EnriquecimientoNeto = LibConvert.ToDec(mDataRow[GetFN_K_EnriquecimientoNeto()]);
            }
            // Porciones is an integer converted from the value's text, the same way as the
            // consecutive numbers at the top.
            if (ColumnInTable(GetFN_Porciones()) && !LibConvert.IsNull(mDataRow[GetFN_Porciones()]))
            {
                Porciones = LibConvert.ToInt(mDataRow[GetFN_Porciones()].ToString());
            }
            // The five payment amounts, MontoEnEfectivo through MontoBonosDPN, are loaded one by
            // one. They are not summed or compared against any tax total here.
            if (ColumnInTable(GetFN_MontoEnEfectivo()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnEfectivo()]))
            {
                MontoEnEfectivo = LibConvert.ToDec(mDataRow[GetFN_MontoEnEfectivo()]);
            }
            if (ColumnInTable(GetFN_MontoEnBonos()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnBonos()]))
            {
                MontoEnBonos = LibConvert.ToDec(mDataRow[GetFN_MontoEnBonos()]);
            }
            if (ColumnInTable(GetFN_MontoEnCertificados()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnCertificados()]))
            {
                MontoEnCertificados = LibConvert.ToDec(mDataRow[GetFN_MontoEnCertificados()]);
            }
            if (ColumnInTable(GetFN_MontoChequeGerencia()) && !LibConvert.IsNull(mDataRow[GetFN_MontoChequeGerencia()]))
            {
                MontoChequeGerencia = LibConvert.ToDec(mDataRow[GetFN_MontoChequeGerencia()]);
            }
            if (ColumnInTable(GetFN_MontoBonosDPN()) && !LibConvert.IsNull(mDataRow[GetFN_MontoBonosDPN()]))
            {
                MontoBonosDPN = LibConvert.ToDec(mDataRow[GetFN_MontoBonosDPN()]);
            }
            if (ColumnInTable(GetFN_CiudadDePago()) && !LibConvert.IsNull(mDataRow[GetFN_CiudadDePago()]))
            {
                CiudadDePago = mDataRow[GetFN_CiudadDePago()].ToString();
            }
            // FechaDePago goes through Convert.ToDateTime on the text form. Text that the current
            // culture cannot read as a date throws FormatException from this block.
            if (ColumnInTable(GetFN_FechaDePago()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDePago()]))
            {
                FechaDePago = Convert.ToDateTime(mDataRow[GetFN_FechaDePago()].ToString());
            }
            // NumeroLiquidacion and NombreContador are copied as text. An empty stored value
            // replaces whatever text the property held before.
            if (ColumnInTable(GetFN_NumeroLiquidacion()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroLiquidacion()]))
            {
                NumeroLiquidacion = mDataRow[GetFN_NumeroLiquidacion()].ToString();
            }
            if (ColumnInTable(GetFN_NombreContador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreContador()]))
            {
                NombreContador = mDataRow[GetFN_NombreContador()].ToString();
            }
            // TotalRentasExentasParaProduc is a decimal read as stored, with no link in this
            // method to the other totals.
            if (ColumnInTable(GetFN_TotalRentasExentasParaProduc()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRentasExentasParaProduc()]))
            {
                TotalRentasExentasParaProduc = LibConvert.ToDec(mDataRow[GetFN_TotalRentasExentasParaProduc()]);
            }
            // VarExtra is copied as plain text with ToString. Its content is not interpreted here.
            if (ColumnInTable(GetFN_VarExtra()) && !LibConvert.IsNull(mDataRow[GetFN_VarExtra()]))
            {
                VarExtra = mDataRow[GetFN_VarExtra()].ToString();
            }
            // ConsecutivoSustitutiva is an integer from the value's text. It loads whether or not
            // EsDeclSustitutiva converted to true.
            if (ColumnInTable(GetFN_ConsecutivoSustitutiva()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoSustitutiva()]))
            {
                ConsecutivoSustitutiva = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoSustitutiva()].ToString());
            }
            // A new clsETipoDeTarifa is created just for this conversion. Its ToInt gets the text
            // form and true, and the int it returns is cast to eTipoDeTarifa. A C# cast to an enum
            // does not check that the number is a defined member, so any int returned is accepted.
            if (ColumnInTable(GetFN_TipoDeTarifa()) && !LibConvert.IsNull(mDataRow[GetFN_TipoDeTarifa()]))
            {
                TipoDeTarifa = (eTipoDeTarifa)(new clsETipoDeTarifa()).ToInt(mDataRow[GetFN_TipoDeTarifa()].ToString(), true);
            }
            // PorcentajeTarifa3 is loaded regardless of which TipoDeTarifa was set. No relation
            // between the two is checked here.
            if (ColumnInTable(GetFN_PorcentajeTarifa3()) && !LibConvert.IsNull(mDataRow[GetFN_PorcentajeTarifa3()]))
            {
                PorcentajeTarifa3 = LibConvert.ToDec(mDataRow[GetFN_PorcentajeTarifa3()]);
            }
            // These two blocks name their columns with string literals instead of a GetFN_ getter.
            // Renaming the column means editing all three occurrences of the literal in the block,
            // for the check, the null test and the read.
            if (ColumnInTable("CodigoMoneda") && !LibConvert.IsNull(mDataRow["CodigoMoneda"]))
            {
                CodigoMoneda = mDataRow["CodigoMoneda"].ToString();
            }
            // DiasDeDistanciaAl2025 is an integer from the value's text and, like CodigoMoneda,
            // uses a literal column name repeated three times.
            if (ColumnInTable("DiasDeDistanciaAl2025") && !LibConvert.IsNull(mDataRow["DiasDeDistanciaAl2025"]))
            {
                DiasDeDistanciaAl2025 = LibConvert.ToInt(mDataRow["DiasDeDistanciaAl2025"].ToString());
            }
            if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()]))
            {
                NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
            }
            // FechaUltimaModificacion is the last block. If this conversion or any earlier one
            // throws, the exception leaves the method partway. Properties already assigned keep
            // their new values and later ones keep their old values, so the object can hold a mix
            // of two records.
            if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
            {
                FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
            }
        }
    }
}
