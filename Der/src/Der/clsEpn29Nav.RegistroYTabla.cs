/*
 * Copies a record's fields between its properties and the row mDataRow, reports whether that row
 * differs from the record, and builds the CREATE TABLE text for the table the row comes from.
 * SetValuesWithDataSet fills the properties from the row. SetDataSetWithValues writes them back
 * for a given eAccionSR action. RecordWasModifiedByCurrentUser compares the two sides column by
 * column. Every method names its columns only through the GetFN_ getters, and flags travel as S/N
 * text while the two enumerations travel as their stored forms. A column added to the record needs
 * a matching entry in each method, with the same conversion in both directions, for a write
 * followed by a read to give back the same value.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
   public partial class clsEpn29Nav : LibBaseNavigator {
      /// <summary>True at the first column of the loaded row that is null or differs from the record.</summary>
      public override bool RecordWasModifiedByCurrentUser() {
         // The || chain short-circuits, so once one column is found null or different, the columns
         // after it are not examined. Both enumerations are compared through TipoDeTarifaAsDB and
         // TipoDeTrasladoAsDB, the stored forms that SetDataSetWithValues writes, and the two key
         // columns are compared as well. NombreOperador, FechaUltimaModificacion and the TimeStamp
         // column are not in the chain, so a row that differs only in those gives false. A column
         // added to SetDataSetWithValues must also be added here, or edits to it will not be
         // reported.
         return FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania)
            || FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)
            || FieldIsNullOrDifferentTo(GetFN_EjercicioDesde(), EjercicioDesde)
            || FieldIsNullOrDifferentTo(GetFN_EjercicioHasta(), EjercicioHasta)
            || FieldIsNullOrDifferentTo(GetFN_MontoUnidadTributaria(), MontoUnidadTributaria)
            || FieldIsNullOrDifferentTo(GetFN_TipoDeTarifa(), TipoDeTarifaAsDB)
            || FieldIsNullOrDifferentTo(GetFN_PorcentajeTarifa3(), PorcentajeTarifa3)
            || FieldIsNullOrDifferentTo(GetFN_CodigoMoneda(), CodigoMoneda)
            || FieldIsNullOrDifferentTo(GetFN_EsDeclModificativa(), EsDeclModificativa)
            || FieldIsNullOrDifferentTo(GetFN_AnteriorH(), AnteriorH)
            || FieldIsNullOrDifferentTo(GetFN_NoPlanilla(), NoPlanilla)
            || FieldIsNullOrDifferentTo(GetFN_FechaDeclModificativa(), FechaDeclModificativa)
            || FieldIsNullOrDifferentTo(GetFN_ProrrogaParaDeclarar(), ProrrogaParaDeclarar)
            || FieldIsNullOrDifferentTo(GetFN_NoResolucion(), NoResolucion)
            || FieldIsNullOrDifferentTo(GetFN_FechaResolucion(), FechaResolucion)
            || FieldIsNullOrDifferentTo(GetFN_CalculoManualEnriqEstim(), CalculoManualEnriqEstim)
            || FieldIsNullOrDifferentTo(GetFN_TipoDeTraslado(), TipoDeTrasladoAsDB)
            || FieldIsNullOrDifferentTo(GetFN_FechaAntDesde(), FechaAntDesde)
            || FieldIsNullOrDifferentTo(GetFN_FechaAntHasta(), FechaAntHasta)
            || FieldIsNullOrDifferentTo(GetFN_HDeclAnterior(), HDeclAnterior)
            || FieldIsNullOrDifferentTo(GetFN_NoDeclAnterior(), NoDeclAnterior)
            || FieldIsNullOrDifferentTo(GetFN_EnriquecGlobalNeto(), EnriquecGlobalNeto)
            || FieldIsNullOrDifferentTo(GetFN_EnriquecGlobalNetoAjustado(), EnriquecGlobalNetoAjustado)
            || FieldIsNullOrDifferentTo(GetFN_EnriquecNetoEstimado(), EnriquecNetoEstimado)
            || FieldIsNullOrDifferentTo(GetFN_EnriquecimientoNetoEstimado(), EnriquecimientoNetoEstimado)
            || FieldIsNullOrDifferentTo(GetFN_TotalSeccionDesgravamens(), TotalSeccionDesgravamens)
            || FieldIsNullOrDifferentTo(GetFN_EnriqNetoOPerdidaFiscal(), EnriqNetoOPerdidaFiscal)
            || FieldIsNullOrDifferentTo(GetFN_TotalPerdidasAnosAnteriores(), TotalPerdidasAnosAnteriores)
            || FieldIsNullOrDifferentTo(GetFN_EnriquecNetoGravable12(), EnriquecNetoGravable12)
            || FieldIsNullOrDifferentTo(GetFN_ImpuestoSegunTarifas(), ImpuestoSegunTarifas)
            || FieldIsNullOrDifferentTo(GetFN_MontoRebajaPersonal(), MontoRebajaPersonal)
            || FieldIsNullOrDifferentTo(GetFN_CargasDeFamilia(), CargasDeFamilia)
            || FieldIsNullOrDifferentTo(GetFN_TotalCargasDeFamilia(), TotalCargasDeFamilia)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteInvAnosAnteriores(), ExcedenteInvAnosAnteriores)
            || FieldIsNullOrDifferentTo(GetFN_TotalRebajasInvEstimada(), TotalRebajasInvEstimada)
            || FieldIsNullOrDifferentTo(GetFN_PorcentajesNuevasInversiones(), PorcentajesNuevasInversiones)
            || FieldIsNullOrDifferentTo(GetFN_TotalNuevasInversiones(), TotalNuevasInversiones)
            || FieldIsNullOrDifferentTo(GetFN_MontoRebajaActividadAgricola(), MontoRebajaActividadAgricola)
            || FieldIsNullOrDifferentTo(GetFN_TotalRebajas(), TotalRebajas)
            || FieldIsNullOrDifferentTo(GetFN_TotalImpuestoEjercicio(), TotalImpuestoEjercicio)
            || FieldIsNullOrDifferentTo(GetFN_ImpuestoDelEjercicioT1(), ImpuestoDelEjercicioT1)
            || FieldIsNullOrDifferentTo(GetFN_ImpuestoDelEjercicioT3(), ImpuestoDelEjercicioT3)
            || FieldIsNullOrDifferentTo(GetFN_TotalImpuestoLiquidable(), TotalImpuestoLiquidable)
            || FieldIsNullOrDifferentTo(GetFN_AnticipoImpRetenidos(), AnticipoImpRetenidos)
            || FieldIsNullOrDifferentTo(GetFN_AnticipoEnajInmueble(), AnticipoEnajInmueble)
            || FieldIsNullOrDifferentTo(GetFN_NoPlanillaDeclSustit(), NoPlanillaDeclSustit)
            || FieldIsNullOrDifferentTo(GetFN_ImpPagadoDeclSustitu(), ImpPagadoDeclSustitu)
            || FieldIsNullOrDifferentTo(GetFN_TotalImpPagadoEnExceso(), TotalImpPagadoEnExceso)
            || FieldIsNullOrDifferentTo(GetFN_TotalExcedente(), TotalExcedente)
            || FieldIsNullOrDifferentTo(GetFN_TotalRebajas1721(), TotalRebajas1721)
            || FieldIsNullOrDifferentTo(GetFN_ImpuestoPorPagar(), ImpuestoPorPagar)
            || FieldIsNullOrDifferentTo(GetFN_ImpuestoPorReintegrar(), ImpuestoPorReintegrar)
            || FieldIsNullOrDifferentTo(GetFN_InstitutosDocentes(), InstitutosDocentes)
            || FieldIsNullOrDifferentTo(GetFN_PrimasDeSeguro(), PrimasDeSeguro)
            || FieldIsNullOrDifferentTo(GetFN_InteresePorPrestamo(), InteresePorPrestamo)
            || FieldIsNullOrDifferentTo(GetFN_GastosMedicos(), GastosMedicos)
            || FieldIsNullOrDifferentTo(GetFN_TotalDesgravamenesEnBs(), TotalDesgravamenesEnBs)
            || FieldIsNullOrDifferentTo(GetFN_TotalDesgravamenUnicoEnBs(), TotalDesgravamenUnicoEnBs)
            || FieldIsNullOrDifferentTo(GetFN_OptaDesgravamenUnico(), OptaDesgravamenUnico)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasDesde1(), PerdidasDesde1)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasHasta1(), PerdidasHasta1)
            || FieldIsNullOrDifferentTo(GetFN_MontoPerdidas1(), MontoPerdidas1)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasDesde2(), PerdidasDesde2)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasHasta2(), PerdidasHasta2)
            || FieldIsNullOrDifferentTo(GetFN_MontoPerdidas2(), MontoPerdidas2)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasDesde3(), PerdidasDesde3)
            || FieldIsNullOrDifferentTo(GetFN_PerdidasHasta3(), PerdidasHasta3)
            || FieldIsNullOrDifferentTo(GetFN_MontoPerdidas3(), MontoPerdidas3)
            || FieldIsNullOrDifferentTo(GetFN_CalculoForzadoPerInv(), CalculoForzadoPerInv)
            || FieldIsNullOrDifferentTo(GetFN_InvAntActividadIndus(), InvAntActividadIndus)
            || FieldIsNullOrDifferentTo(GetFN_InvEstActividadIndus(), InvEstActividadIndus)
            || FieldIsNullOrDifferentTo(GetFN_RebajaActividadIndustriales(), RebajaActividadIndustriales)
            || FieldIsNullOrDifferentTo(GetFN_InvAntActividadAgric(), InvAntActividadAgric)
            || FieldIsNullOrDifferentTo(GetFN_InvEstActividadAgric(), InvEstActividadAgric)
            || FieldIsNullOrDifferentTo(GetFN_RebajaActividadAgricolas(), RebajaActividadAgricolas)
            || FieldIsNullOrDifferentTo(GetFN_TotalRebajasTarifa2(), TotalRebajasTarifa2)
            || FieldIsNullOrDifferentTo(GetFN_ImpExcesEjercicio1(), ImpExcesEjercicio1)
            || FieldIsNullOrDifferentTo(GetFN_DeclaracionH1(), DeclaracionH1)
            || FieldIsNullOrDifferentTo(GetFN_DeclaracionNo1(), DeclaracionNo1)
            || FieldIsNullOrDifferentTo(GetFN_ImpExcesHidrocarburos1(), ImpExcesHidrocarburos1)
            || FieldIsNullOrDifferentTo(GetFN_ImpExcesEjercicio2(), ImpExcesEjercicio2)
            || FieldIsNullOrDifferentTo(GetFN_DeclaracionH2(), DeclaracionH2)
            || FieldIsNullOrDifferentTo(GetFN_DeclaracionNo2(), DeclaracionNo2)
            || FieldIsNullOrDifferentTo(GetFN_ImpExcesHidrocarburos2(), ImpExcesHidrocarburos2)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde1(), ExcedenteDesde1)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta1(), ExcedenteHasta1)
            || FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo1(), ExcedentePlanillaNo1)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto1(), ExcedenteMonto1)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde2(), ExcedenteDesde2)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta2(), ExcedenteHasta2)
            || FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo2(), ExcedentePlanillaNo2)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto2(), ExcedenteMonto2)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde3(), ExcedenteDesde3)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta3(), ExcedenteHasta3)
            || FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo3(), ExcedentePlanillaNo3)
            || FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto3(), ExcedenteMonto3)
            || FieldIsNullOrDifferentTo(GetFN_CalculoManualPorciones(), CalculoManualPorciones)
            || FieldIsNullOrDifferentTo(GetFN_Porciones(), Porciones)
            || FieldIsNullOrDifferentTo(GetFN_NombreContador(), NombreContador)
            || FieldIsNullOrDifferentTo(GetFN_CiudadDePago(), CiudadDePago)
            || FieldIsNullOrDifferentTo(GetFN_DiasDeDistanciaAl2025(), DiasDeDistanciaAl2025)
            || FieldIsNullOrDifferentTo(GetFN_ListoReconversion(), ListoReconversion);
      }

      /// <summary>
      /// Copies the record into mDataRow. The keys are written only on insert; flags go as S/N and enumerations as
      /// their stored form, as in the EPJ-28.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         // The two key columns are written only on an insert. For any other eAccionSR value the
         // keys already in the row stay as they were loaded, so changing ConsecutivoCompania or
         // ConsecutivoPlanilla on an existing record does not rekey the row through this method.
         if (valAction == eAccionSR.Insertar) {
            // This key assignment and the next have no ColumnInTable guard, unlike every column
            // after them, so on insert the row is expected to contain both key columns.
            mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            // ConsecutivoPlanilla is the second half of the key. It is paired with
            // ConsecutivoCompania, and both are declared NOT NULL in SQLCreateTable.
            mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         }
         // From here on each assignment is wrapped in ColumnInTable. A table that lacks a column
         // skips it, and the row keeps whatever it held in that column. Dates such as
         // EjercicioDesde go in as the property value with no conversion.
         if (ColumnInTable(GetFN_EjercicioDesde())) { mDataRow[GetFN_EjercicioDesde()] = EjercicioDesde; }
         if (ColumnInTable(GetFN_EjercicioHasta())) { mDataRow[GetFN_EjercicioHasta()] = EjercicioHasta; }
         // Amounts are copied as they stand in the record. The matching columns are created with
         // DecimalTypeForDb(25, 4) and read back with LibConvert.ToDec, so any rounding happens in
         // the database column, not here.
         if (ColumnInTable(GetFN_MontoUnidadTributaria())) { mDataRow[GetFN_MontoUnidadTributaria()] = MontoUnidadTributaria; }
         // The enumeration is stored through TipoDeTarifaAsDB, not as the enum value, into a
         // column created with CharTypeForDb(1). SetValuesWithDataSet turns that text back into
         // eTipoDeTarifa with clsETipoDeTarifa, so the two conversions have to stay inverse to
         // each other.
         if (ColumnInTable(GetFN_TipoDeTarifa())) { mDataRow[GetFN_TipoDeTarifa()] = TipoDeTarifaAsDB; }
         if (ColumnInTable(GetFN_PorcentajeTarifa3())) { mDataRow[GetFN_PorcentajeTarifa3()] = PorcentajeTarifa3; }
         // String fields such as CodigoMoneda are written unchanged. Their column widths come from
         // the VarCharTypeForDb sizes in SQLCreateTable; for CodigoMoneda that size is 4.
         if (ColumnInTable(GetFN_CodigoMoneda())) { mDataRow[GetFN_CodigoMoneda()] = CodigoMoneda; }
         // Booleans pass through LibConvert.BoolToSN, so the column holds S/N text in a
         // CharTypeForDb(1) column. The read side uses LibConvert.SNToBool on that text, so both
         // sides must keep the same form.
         if (ColumnInTable(GetFN_EsDeclModificativa())) { mDataRow[GetFN_EsDeclModificativa()] = LibConvert.BoolToSN(EsDeclModificativa); }
         // AnteriorH is text, stored as is. SQLCreateTable gives it the same VarChar size of 6
         // used by HDeclAnterior, DeclaracionH1 and DeclaracionH2.
         if (ColumnInTable(GetFN_AnteriorH())) { mDataRow[GetFN_AnteriorH()] = AnteriorH; }
         if (ColumnInTable(GetFN_NoPlanilla())) { mDataRow[GetFN_NoPlanilla()] = NoPlanilla; }
         // FechaDeclModificativa is written whatever EsDeclModificativa holds. This method applies
         // no rule between related fields and copies every value independently.
         if (ColumnInTable(GetFN_FechaDeclModificativa())) { mDataRow[GetFN_FechaDeclModificativa()] = FechaDeclModificativa; }
         // ProrrogaParaDeclarar is another flag. It goes through BoolToSN like the others, so its
         // column holds S/N text.
         if (ColumnInTable(GetFN_ProrrogaParaDeclarar())) { mDataRow[GetFN_ProrrogaParaDeclarar()] = LibConvert.BoolToSN(ProrrogaParaDeclarar); }
         if (ColumnInTable(GetFN_NoResolucion())) { mDataRow[GetFN_NoResolucion()] = NoResolucion; }
         if (ColumnInTable(GetFN_FechaResolucion())) { mDataRow[GetFN_FechaResolucion()] = FechaResolucion; }
         // CalculoManualEnriqEstim is converted with BoolToSN. Storing the bool directly would not
         // match the SNToBool read of the same column.
         if (ColumnInTable(GetFN_CalculoManualEnriqEstim())) { mDataRow[GetFN_CalculoManualEnriqEstim()] = LibConvert.BoolToSN(CalculoManualEnriqEstim); }
         // This is the second enumeration. TipoDeTrasladoAsDB supplies the stored text for a
         // CharTypeForDb(1) column, and clsETipoDeTrasladoEstimada reverses it on read into
         // eTipoDeTrasladoEstimada.
         if (ColumnInTable(GetFN_TipoDeTraslado())) { mDataRow[GetFN_TipoDeTraslado()] = TipoDeTrasladoAsDB; }
         if (ColumnInTable(GetFN_FechaAntDesde())) { mDataRow[GetFN_FechaAntDesde()] = FechaAntDesde; }
         if (ColumnInTable(GetFN_FechaAntHasta())) { mDataRow[GetFN_FechaAntHasta()] = FechaAntHasta; }
         // HDeclAnterior and NoDeclAnterior are plain strings. Their columns are created with
         // VarChar sizes 6 and 12.
         if (ColumnInTable(GetFN_HDeclAnterior())) { mDataRow[GetFN_HDeclAnterior()] = HDeclAnterior; }
         if (ColumnInTable(GetFN_NoDeclAnterior())) { mDataRow[GetFN_NoDeclAnterior()] = NoDeclAnterior; }
         // The amount block that follows copies the record's totals as they are; nothing here
         // recomputes them. Whatever values the properties hold at call time are the values that
         // reach the row.
         if (ColumnInTable(GetFN_EnriquecGlobalNeto())) { mDataRow[GetFN_EnriquecGlobalNeto()] = EnriquecGlobalNeto; }
         if (ColumnInTable(GetFN_EnriquecGlobalNetoAjustado())) { mDataRow[GetFN_EnriquecGlobalNetoAjustado()] = EnriquecGlobalNetoAjustado; }
         if (ColumnInTable(GetFN_EnriquecNetoEstimado())) { mDataRow[GetFN_EnriquecNetoEstimado()] = EnriquecNetoEstimado; }
         if (ColumnInTable(GetFN_EnriquecimientoNetoEstimado())) { mDataRow[GetFN_EnriquecimientoNetoEstimado()] = EnriquecimientoNetoEstimado; }
         if (ColumnInTable(GetFN_TotalSeccionDesgravamens())) { mDataRow[GetFN_TotalSeccionDesgravamens()] = TotalSeccionDesgravamens; }
         if (ColumnInTable(GetFN_EnriqNetoOPerdidaFiscal())) { mDataRow[GetFN_EnriqNetoOPerdidaFiscal()] = EnriqNetoOPerdidaFiscal; }
         // TotalPerdidasAnosAnteriores is written as its own column, separate from MontoPerdidas1,
         // MontoPerdidas2 and MontoPerdidas3 further down. This method does not check one against
         // the others.
         if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores())) { mDataRow[GetFN_TotalPerdidasAnosAnteriores()] = TotalPerdidasAnosAnteriores; }
         if (ColumnInTable(GetFN_EnriquecNetoGravable12())) { mDataRow[GetFN_EnriquecNetoGravable12()] = EnriquecNetoGravable12; }
         if (ColumnInTable(GetFN_ImpuestoSegunTarifas())) { mDataRow[GetFN_ImpuestoSegunTarifas()] = ImpuestoSegunTarifas; }
         if (ColumnInTable(GetFN_MontoRebajaPersonal())) { mDataRow[GetFN_MontoRebajaPersonal()] = MontoRebajaPersonal; }
         // CargasDeFamilia is written as a decimal amount. Its column is DecimalTypeForDb(25, 4)
         // and it is read back with ToDec, not ToInt.
         if (ColumnInTable(GetFN_CargasDeFamilia())) { mDataRow[GetFN_CargasDeFamilia()] = CargasDeFamilia; }
         if (ColumnInTable(GetFN_TotalCargasDeFamilia())) { mDataRow[GetFN_TotalCargasDeFamilia()] = TotalCargasDeFamilia; }
         if (ColumnInTable(GetFN_ExcedenteInvAnosAnteriores())) { mDataRow[GetFN_ExcedenteInvAnosAnteriores()] = ExcedenteInvAnosAnteriores; }
         if (ColumnInTable(GetFN_TotalRebajasInvEstimada())) { mDataRow[GetFN_TotalRebajasInvEstimada()] = TotalRebajasInvEstimada; }
         // PorcentajesNuevasInversiones shares the DecimalTypeForDb(25, 4) column type of the
         // amounts. A percentage is therefore kept to four decimal places, like every other
         // decimal here.
         if (ColumnInTable(GetFN_PorcentajesNuevasInversiones())) { mDataRow[GetFN_PorcentajesNuevasInversiones()] = PorcentajesNuevasInversiones; }
         if (ColumnInTable(GetFN_TotalNuevasInversiones())) { mDataRow[GetFN_TotalNuevasInversiones()] = TotalNuevasInversiones; }
         if (ColumnInTable(GetFN_MontoRebajaActividadAgricola())) { mDataRow[GetFN_MontoRebajaActividadAgricola()] = MontoRebajaActividadAgricola; }
         if (ColumnInTable(GetFN_TotalRebajas())) { mDataRow[GetFN_TotalRebajas()] = TotalRebajas; }
         if (ColumnInTable(GetFN_TotalImpuestoEjercicio())) { mDataRow[GetFN_TotalImpuestoEjercicio()] = TotalImpuestoEjercicio; }
         if (ColumnInTable(GetFN_ImpuestoDelEjercicioT1())) { mDataRow[GetFN_ImpuestoDelEjercicioT1()] = ImpuestoDelEjercicioT1; }
         if (ColumnInTable(GetFN_ImpuestoDelEjercicioT3())) { mDataRow[GetFN_ImpuestoDelEjercicioT3()] = ImpuestoDelEjercicioT3; }
         if (ColumnInTable(GetFN_TotalImpuestoLiquidable())) { mDataRow[GetFN_TotalImpuestoLiquidable()] = TotalImpuestoLiquidable; }
         if (ColumnInTable(GetFN_AnticipoImpRetenidos())) { mDataRow[GetFN_AnticipoImpRetenidos()] = AnticipoImpRetenidos; }
         if (ColumnInTable(GetFN_AnticipoEnajInmueble())) { mDataRow[GetFN_AnticipoEnajInmueble()] = AnticipoEnajInmueble; }
         // NoPlanillaDeclSustit is text among amounts. Its column is VarCharTypeForDb(16), and it
         // is read back with ToString.
         if (ColumnInTable(GetFN_NoPlanillaDeclSustit())) { mDataRow[GetFN_NoPlanillaDeclSustit()] = NoPlanillaDeclSustit; }
         if (ColumnInTable(GetFN_ImpPagadoDeclSustitu())) { mDataRow[GetFN_ImpPagadoDeclSustitu()] = ImpPagadoDeclSustitu; }
         if (ColumnInTable(GetFN_TotalImpPagadoEnExceso())) { mDataRow[GetFN_TotalImpPagadoEnExceso()] = TotalImpPagadoEnExceso; }
         if (ColumnInTable(GetFN_TotalExcedente())) { mDataRow[GetFN_TotalExcedente()] = TotalExcedente; }
         // TotalRebajas1721 is one more decimal total, copied without any check against
         // TotalRebajas or TotalRebajasTarifa2.
         if (ColumnInTable(GetFN_TotalRebajas1721())) { mDataRow[GetFN_TotalRebajas1721()] = TotalRebajas1721; }
         if (ColumnInTable(GetFN_ImpuestoPorPagar())) { mDataRow[GetFN_ImpuestoPorPagar()] = ImpuestoPorPagar; }
         if (ColumnInTable(GetFN_ImpuestoPorReintegrar())) { mDataRow[GetFN_ImpuestoPorReintegrar()] = ImpuestoPorReintegrar; }
         if (ColumnInTable(GetFN_InstitutosDocentes())) { mDataRow[GetFN_InstitutosDocentes()] = InstitutosDocentes; }
         if (ColumnInTable(GetFN_PrimasDeSeguro())) { mDataRow[GetFN_PrimasDeSeguro()] = PrimasDeSeguro; }
         if (ColumnInTable(GetFN_InteresePorPrestamo())) { mDataRow[GetFN_InteresePorPrestamo()] = InteresePorPrestamo; }
         if (ColumnInTable(GetFN_GastosMedicos())) { mDataRow[GetFN_GastosMedicos()] = GastosMedicos; }
         if (ColumnInTable(GetFN_TotalDesgravamenesEnBs())) { mDataRow[GetFN_TotalDesgravamenesEnBs()] = TotalDesgravamenesEnBs; }
         if (ColumnInTable(GetFN_TotalDesgravamenUnicoEnBs())) { mDataRow[GetFN_TotalDesgravamenUnicoEnBs()] = TotalDesgravamenUnicoEnBs; }
         // OptaDesgravamenUnico goes through BoolToSN. Both TotalDesgravamenesEnBs and
         // TotalDesgravamenUnicoEnBs are stored whatever this flag says.
         if (ColumnInTable(GetFN_OptaDesgravamenUnico())) { mDataRow[GetFN_OptaDesgravamenUnico()] = LibConvert.BoolToSN(OptaDesgravamenUnico); }
         // The three loss entries, numbered 1 to 3, each have a from-date, a to-date and an
         // amount. Every entry is written even when it is unused, carrying whatever the record
         // holds.
         if (ColumnInTable(GetFN_PerdidasDesde1())) { mDataRow[GetFN_PerdidasDesde1()] = PerdidasDesde1; }
         if (ColumnInTable(GetFN_PerdidasHasta1())) { mDataRow[GetFN_PerdidasHasta1()] = PerdidasHasta1; }
         if (ColumnInTable(GetFN_MontoPerdidas1())) { mDataRow[GetFN_MontoPerdidas1()] = MontoPerdidas1; }
         if (ColumnInTable(GetFN_PerdidasDesde2())) { mDataRow[GetFN_PerdidasDesde2()] = PerdidasDesde2; }
         if (ColumnInTable(GetFN_PerdidasHasta2())) { mDataRow[GetFN_PerdidasHasta2()] = PerdidasHasta2; }
         if (ColumnInTable(GetFN_MontoPerdidas2())) { mDataRow[GetFN_MontoPerdidas2()] = MontoPerdidas2; }
         if (ColumnInTable(GetFN_PerdidasDesde3())) { mDataRow[GetFN_PerdidasDesde3()] = PerdidasDesde3; }
         if (ColumnInTable(GetFN_PerdidasHasta3())) { mDataRow[GetFN_PerdidasHasta3()] = PerdidasHasta3; }
         if (ColumnInTable(GetFN_MontoPerdidas3())) { mDataRow[GetFN_MontoPerdidas3()] = MontoPerdidas3; }
         // CalculoForzadoPerInv is another S/N flag.
         if (ColumnInTable(GetFN_CalculoForzadoPerInv())) { mDataRow[GetFN_CalculoForzadoPerInv()] = LibConvert.BoolToSN(CalculoForzadoPerInv); }
         // The industrial and agricultural investment groups each store a previous amount, an
         // estimated amount and a reduction. They are copied without recomputation.
         if (ColumnInTable(GetFN_InvAntActividadIndus())) { mDataRow[GetFN_InvAntActividadIndus()] = InvAntActividadIndus; }
         if (ColumnInTable(GetFN_InvEstActividadIndus())) { mDataRow[GetFN_InvEstActividadIndus()] = InvEstActividadIndus; }
         if (ColumnInTable(GetFN_RebajaActividadIndustriales())) { mDataRow[GetFN_RebajaActividadIndustriales()] = RebajaActividadIndustriales; }
         if (ColumnInTable(GetFN_InvAntActividadAgric())) { mDataRow[GetFN_InvAntActividadAgric()] = InvAntActividadAgric; }
         if (ColumnInTable(GetFN_InvEstActividadAgric())) { mDataRow[GetFN_InvEstActividadAgric()] = InvEstActividadAgric; }
         if (ColumnInTable(GetFN_RebajaActividadAgricolas())) { mDataRow[GetFN_RebajaActividadAgricolas()] = RebajaActividadAgricolas; }
         if (ColumnInTable(GetFN_TotalRebajasTarifa2())) { mDataRow[GetFN_TotalRebajasTarifa2()] = TotalRebajasTarifa2; }
         // ImpExcesEjercicio1 and ImpExcesEjercicio2 are strings in VarChar(9) columns, while
         // ImpExcesHidrocarburos1 and ImpExcesHidrocarburos2 are decimals. The two numbered groups
         // share this layout.
         if (ColumnInTable(GetFN_ImpExcesEjercicio1())) { mDataRow[GetFN_ImpExcesEjercicio1()] = ImpExcesEjercicio1; }
         if (ColumnInTable(GetFN_DeclaracionH1())) { mDataRow[GetFN_DeclaracionH1()] = DeclaracionH1; }
         if (ColumnInTable(GetFN_DeclaracionNo1())) { mDataRow[GetFN_DeclaracionNo1()] = DeclaracionNo1; }
         if (ColumnInTable(GetFN_ImpExcesHidrocarburos1())) { mDataRow[GetFN_ImpExcesHidrocarburos1()] = ImpExcesHidrocarburos1; }
         if (ColumnInTable(GetFN_ImpExcesEjercicio2())) { mDataRow[GetFN_ImpExcesEjercicio2()] = ImpExcesEjercicio2; }
         if (ColumnInTable(GetFN_DeclaracionH2())) { mDataRow[GetFN_DeclaracionH2()] = DeclaracionH2; }
         if (ColumnInTable(GetFN_DeclaracionNo2())) { mDataRow[GetFN_DeclaracionNo2()] = DeclaracionNo2; }
         if (ColumnInTable(GetFN_ImpExcesHidrocarburos2())) { mDataRow[GetFN_ImpExcesHidrocarburos2()] = ImpExcesHidrocarburos2; }
         // The three surplus entries mirror the loss entries. Each has two dates, a VarChar(15)
         // form number and a decimal amount, written independently.
         if (ColumnInTable(GetFN_ExcedenteDesde1())) { mDataRow[GetFN_ExcedenteDesde1()] = ExcedenteDesde1; }
         if (ColumnInTable(GetFN_ExcedenteHasta1())) { mDataRow[GetFN_ExcedenteHasta1()] = ExcedenteHasta1; }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo1())) { mDataRow[GetFN_ExcedentePlanillaNo1()] = ExcedentePlanillaNo1; }
         if (ColumnInTable(GetFN_ExcedenteMonto1())) { mDataRow[GetFN_ExcedenteMonto1()] = ExcedenteMonto1; }
         if (ColumnInTable(GetFN_ExcedenteDesde2())) { mDataRow[GetFN_ExcedenteDesde2()] = ExcedenteDesde2; }
         if (ColumnInTable(GetFN_ExcedenteHasta2())) { mDataRow[GetFN_ExcedenteHasta2()] = ExcedenteHasta2; }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo2())) { mDataRow[GetFN_ExcedentePlanillaNo2()] = ExcedentePlanillaNo2; }
         if (ColumnInTable(GetFN_ExcedenteMonto2())) { mDataRow[GetFN_ExcedenteMonto2()] = ExcedenteMonto2; }
         if (ColumnInTable(GetFN_ExcedenteDesde3())) { mDataRow[GetFN_ExcedenteDesde3()] = ExcedenteDesde3; }
         if (ColumnInTable(GetFN_ExcedenteHasta3())) { mDataRow[GetFN_ExcedenteHasta3()] = ExcedenteHasta3; }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo3())) { mDataRow[GetFN_ExcedentePlanillaNo3()] = ExcedentePlanillaNo3; }
         if (ColumnInTable(GetFN_ExcedenteMonto3())) { mDataRow[GetFN_ExcedenteMonto3()] = ExcedenteMonto3; }
         // CalculoManualPorciones is stored as S/N, separately from Porciones itself.
         if (ColumnInTable(GetFN_CalculoManualPorciones())) { mDataRow[GetFN_CalculoManualPorciones()] = LibConvert.BoolToSN(CalculoManualPorciones); }
         // Porciones is an integer property in a NumericTypeForDb(10, 0) column, read back with
         // ToInt.
         if (ColumnInTable(GetFN_Porciones())) { mDataRow[GetFN_Porciones()] = Porciones; }
         if (ColumnInTable(GetFN_NombreContador())) { mDataRow[GetFN_NombreContador()] = NombreContador; }
         if (ColumnInTable(GetFN_CiudadDePago())) { mDataRow[GetFN_CiudadDePago()] = CiudadDePago; }
         // DiasDeDistanciaAl2025 is stored as the integer the record holds. Nothing here computes
         // it from the dates.
         if (ColumnInTable(GetFN_DiasDeDistanciaAl2025())) { mDataRow[GetFN_DiasDeDistanciaAl2025()] = DiasDeDistanciaAl2025; }
         // ListoReconversion is the last flag and the last column that
         // RecordWasModifiedByCurrentUser compares.
         if (ColumnInTable(GetFN_ListoReconversion())) { mDataRow[GetFN_ListoReconversion()] = LibConvert.BoolToSN(ListoReconversion); }
         // NombreOperador and the next column are written on every action but are not in
         // RecordWasModifiedByCurrentUser's comparison. A difference in them alone is not reported
         // as a change.
         if (ColumnInTable(GetFN_NombreOperador())) { mDataRow[GetFN_NombreOperador()] = NombreOperador; }
         // The TimeStamp column that SQLCreateTable creates last is not assigned anywhere in this
         // method, so its value is left to the row and the database.
         if (ColumnInTable(GetFN_FechaUltimaModificacion())) { mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion; }
      }

      /// <summary>Copies mDataRow into the record; missing columns and nulls leave the field as it is.</summary>
      public override void SetValuesWithDataSet() {
         // With no row loaded, the method returns before touching any property, so the record
         // keeps all of its current values, keys included.
         if (mDataRow == null) {
            return;
         }
         // Each read tests ColumnInTable before LibConvert.IsNull, and && stops at the first
         // false, so a missing column is never indexed. A null leaves the property unchanged
         // instead of resetting it, so a record reused for another row can keep a value from the
         // earlier one. Unlike the write side, the keys are read on every call.
         if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()])) { ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()]); }
         if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()])) { ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()]); }
         // Dates come back through LibConvert.ToDate. Their columns use DateTypeForDb, and only
         // the keys are NOT NULL, so any of these can be null and then be skipped.
         if (ColumnInTable(GetFN_EjercicioDesde()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioDesde()])) { EjercicioDesde = LibConvert.ToDate(mDataRow[GetFN_EjercicioDesde()]); }
         if (ColumnInTable(GetFN_EjercicioHasta()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioHasta()])) { EjercicioHasta = LibConvert.ToDate(mDataRow[GetFN_EjercicioHasta()]); }
         // Decimal columns are read with LibConvert.ToDec into decimal properties, the reverse of
         // the plain copy in SetDataSetWithValues.
         if (ColumnInTable(GetFN_MontoUnidadTributaria()) && !LibConvert.IsNull(mDataRow[GetFN_MontoUnidadTributaria()])) { MontoUnidadTributaria = LibConvert.ToDec(mDataRow[GetFN_MontoUnidadTributaria()]); }
         // The stored text is turned back into the enumeration by a new clsETipoDeTarifa on each
         // call, then cast to eTipoDeTarifa. This sets TipoDeTarifa itself, reversing what
         // TipoDeTarifaAsDB wrote.
         if (ColumnInTable(GetFN_TipoDeTarifa()) && !LibConvert.IsNull(mDataRow[GetFN_TipoDeTarifa()])) { TipoDeTarifa = (eTipoDeTarifa)new clsETipoDeTarifa().ToInt(mDataRow[GetFN_TipoDeTarifa()].ToString(), true); }
         if (ColumnInTable(GetFN_PorcentajeTarifa3()) && !LibConvert.IsNull(mDataRow[GetFN_PorcentajeTarifa3()])) { PorcentajeTarifa3 = LibConvert.ToDec(mDataRow[GetFN_PorcentajeTarifa3()]); }
         // Strings are taken with ToString and no other conversion. Any trimming or length limit
         // belongs to the property setter that receives the value.
         if (ColumnInTable(GetFN_CodigoMoneda()) && !LibConvert.IsNull(mDataRow[GetFN_CodigoMoneda()])) { CodigoMoneda = mDataRow[GetFN_CodigoMoneda()].ToString(); }
         // SNToBool reads the S/N text that BoolToSN wrote. The value passes through ToString
         // first, since the column is character data.
         if (ColumnInTable(GetFN_EsDeclModificativa()) && !LibConvert.IsNull(mDataRow[GetFN_EsDeclModificativa()])) { EsDeclModificativa = LibConvert.SNToBool(mDataRow[GetFN_EsDeclModificativa()].ToString()); }
         if (ColumnInTable(GetFN_AnteriorH()) && !LibConvert.IsNull(mDataRow[GetFN_AnteriorH()])) { AnteriorH = mDataRow[GetFN_AnteriorH()].ToString(); }
         if (ColumnInTable(GetFN_NoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanilla()])) { NoPlanilla = mDataRow[GetFN_NoPlanilla()].ToString(); }
         // FechaDeclModificativa is read even when the flag just above it is false. Each column is
         // handled on its own.
         if (ColumnInTable(GetFN_FechaDeclModificativa()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeclModificativa()])) { FechaDeclModificativa = LibConvert.ToDate(mDataRow[GetFN_FechaDeclModificativa()]); }
         if (ColumnInTable(GetFN_ProrrogaParaDeclarar()) && !LibConvert.IsNull(mDataRow[GetFN_ProrrogaParaDeclarar()])) { ProrrogaParaDeclarar = LibConvert.SNToBool(mDataRow[GetFN_ProrrogaParaDeclarar()].ToString()); }
         if (ColumnInTable(GetFN_NoResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_NoResolucion()])) { NoResolucion = mDataRow[GetFN_NoResolucion()].ToString(); }
         if (ColumnInTable(GetFN_FechaResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaResolucion()])) { FechaResolucion = LibConvert.ToDate(mDataRow[GetFN_FechaResolucion()]); }
         if (ColumnInTable(GetFN_CalculoManualEnriqEstim()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoManualEnriqEstim()])) { CalculoManualEnriqEstim = LibConvert.SNToBool(mDataRow[GetFN_CalculoManualEnriqEstim()].ToString()); }
         // TipoDeTraslado is rebuilt through clsETipoDeTrasladoEstimada and cast to
         // eTipoDeTrasladoEstimada, mirroring the TipoDeTarifa read above.
         if (ColumnInTable(GetFN_TipoDeTraslado()) && !LibConvert.IsNull(mDataRow[GetFN_TipoDeTraslado()])) { TipoDeTraslado = (eTipoDeTrasladoEstimada)new clsETipoDeTrasladoEstimada().ToInt(mDataRow[GetFN_TipoDeTraslado()].ToString(), true); }
         if (ColumnInTable(GetFN_FechaAntDesde()) && !LibConvert.IsNull(mDataRow[GetFN_FechaAntDesde()])) { FechaAntDesde = LibConvert.ToDate(mDataRow[GetFN_FechaAntDesde()]); }
         if (ColumnInTable(GetFN_FechaAntHasta()) && !LibConvert.IsNull(mDataRow[GetFN_FechaAntHasta()])) { FechaAntHasta = LibConvert.ToDate(mDataRow[GetFN_FechaAntHasta()]); }
         if (ColumnInTable(GetFN_HDeclAnterior()) && !LibConvert.IsNull(mDataRow[GetFN_HDeclAnterior()])) { HDeclAnterior = mDataRow[GetFN_HDeclAnterior()].ToString(); }
         if (ColumnInTable(GetFN_NoDeclAnterior()) && !LibConvert.IsNull(mDataRow[GetFN_NoDeclAnterior()])) { NoDeclAnterior = mDataRow[GetFN_NoDeclAnterior()].ToString(); }
         if (ColumnInTable(GetFN_EnriquecGlobalNeto()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecGlobalNeto()])) { EnriquecGlobalNeto = LibConvert.ToDec(mDataRow[GetFN_EnriquecGlobalNeto()]); }
         if (ColumnInTable(GetFN_EnriquecGlobalNetoAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecGlobalNetoAjustado()])) { EnriquecGlobalNetoAjustado = LibConvert.ToDec(mDataRow[GetFN_EnriquecGlobalNetoAjustado()]); }
         if (ColumnInTable(GetFN_EnriquecNetoEstimado()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecNetoEstimado()])) { EnriquecNetoEstimado = LibConvert.ToDec(mDataRow[GetFN_EnriquecNetoEstimado()]); }
         if (ColumnInTable(GetFN_EnriquecimientoNetoEstimado()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecimientoNetoEstimado()])) { EnriquecimientoNetoEstimado = LibConvert.ToDec(mDataRow[GetFN_EnriquecimientoNetoEstimado()]); }
         if (ColumnInTable(GetFN_TotalSeccionDesgravamens()) && !LibConvert.IsNull(mDataRow[GetFN_TotalSeccionDesgravamens()])) { TotalSeccionDesgravamens = LibConvert.ToDec(mDataRow[GetFN_TotalSeccionDesgravamens()]); }
         if (ColumnInTable(GetFN_EnriqNetoOPerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqNetoOPerdidaFiscal()])) { EnriqNetoOPerdidaFiscal = LibConvert.ToDec(mDataRow[GetFN_EnriqNetoOPerdidaFiscal()]); }
         if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_TotalPerdidasAnosAnteriores()])) { TotalPerdidasAnosAnteriores = LibConvert.ToDec(mDataRow[GetFN_TotalPerdidasAnosAnteriores()]); }
         if (ColumnInTable(GetFN_EnriquecNetoGravable12()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecNetoGravable12()])) { EnriquecNetoGravable12 = LibConvert.ToDec(mDataRow[GetFN_EnriquecNetoGravable12()]); }
         if (ColumnInTable(GetFN_ImpuestoSegunTarifas()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoSegunTarifas()])) { ImpuestoSegunTarifas = LibConvert.ToDec(mDataRow[GetFN_ImpuestoSegunTarifas()]); }
         if (ColumnInTable(GetFN_MontoRebajaPersonal()) && !LibConvert.IsNull(mDataRow[GetFN_MontoRebajaPersonal()])) { MontoRebajaPersonal = LibConvert.ToDec(mDataRow[GetFN_MontoRebajaPersonal()]); }
         // CargasDeFamilia is read as a decimal with ToDec, matching its decimal column.
         if (ColumnInTable(GetFN_CargasDeFamilia()) && !LibConvert.IsNull(mDataRow[GetFN_CargasDeFamilia()])) { CargasDeFamilia = LibConvert.ToDec(mDataRow[GetFN_CargasDeFamilia()]); }
         if (ColumnInTable(GetFN_TotalCargasDeFamilia()) && !LibConvert.IsNull(mDataRow[GetFN_TotalCargasDeFamilia()])) { TotalCargasDeFamilia = LibConvert.ToDec(mDataRow[GetFN_TotalCargasDeFamilia()]); }
         if (ColumnInTable(GetFN_ExcedenteInvAnosAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteInvAnosAnteriores()])) { ExcedenteInvAnosAnteriores = LibConvert.ToDec(mDataRow[GetFN_ExcedenteInvAnosAnteriores()]); }
         if (ColumnInTable(GetFN_TotalRebajasInvEstimada()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasInvEstimada()])) { TotalRebajasInvEstimada = LibConvert.ToDec(mDataRow[GetFN_TotalRebajasInvEstimada()]); }
         if (ColumnInTable(GetFN_PorcentajesNuevasInversiones()) && !LibConvert.IsNull(mDataRow[GetFN_PorcentajesNuevasInversiones()])) { PorcentajesNuevasInversiones = LibConvert.ToDec(mDataRow[GetFN_PorcentajesNuevasInversiones()]); }
         if (ColumnInTable(GetFN_TotalNuevasInversiones()) && !LibConvert.IsNull(mDataRow[GetFN_TotalNuevasInversiones()])) { TotalNuevasInversiones = LibConvert.ToDec(mDataRow[GetFN_TotalNuevasInversiones()]); }
         if (ColumnInTable(GetFN_MontoRebajaActividadAgricola()) && !LibConvert.IsNull(mDataRow[GetFN_MontoRebajaActividadAgricola()])) { MontoRebajaActividadAgricola = LibConvert.ToDec(mDataRow[GetFN_MontoRebajaActividadAgricola()]); }
         if (ColumnInTable(GetFN_TotalRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajas()])) { TotalRebajas = LibConvert.ToDec(mDataRow[GetFN_TotalRebajas()]); }
         if (ColumnInTable(GetFN_TotalImpuestoEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoEjercicio()])) { TotalImpuestoEjercicio = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoEjercicio()]); }
         if (ColumnInTable(GetFN_ImpuestoDelEjercicioT1()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoDelEjercicioT1()])) { ImpuestoDelEjercicioT1 = LibConvert.ToDec(mDataRow[GetFN_ImpuestoDelEjercicioT1()]); }
         if (ColumnInTable(GetFN_ImpuestoDelEjercicioT3()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoDelEjercicioT3()])) { ImpuestoDelEjercicioT3 = LibConvert.ToDec(mDataRow[GetFN_ImpuestoDelEjercicioT3()]); }
         if (ColumnInTable(GetFN_TotalImpuestoLiquidable()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoLiquidable()])) { TotalImpuestoLiquidable = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoLiquidable()]); }
         if (ColumnInTable(GetFN_AnticipoImpRetenidos()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoImpRetenidos()])) { AnticipoImpRetenidos = LibConvert.ToDec(mDataRow[GetFN_AnticipoImpRetenidos()]); }
         if (ColumnInTable(GetFN_AnticipoEnajInmueble()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoEnajInmueble()])) { AnticipoEnajInmueble = LibConvert.ToDec(mDataRow[GetFN_AnticipoEnajInmueble()]); }
         // NoPlanillaDeclSustit is read with ToString. It is text among decimal neighbours.
         if (ColumnInTable(GetFN_NoPlanillaDeclSustit()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanillaDeclSustit()])) { NoPlanillaDeclSustit = mDataRow[GetFN_NoPlanillaDeclSustit()].ToString(); }
         if (ColumnInTable(GetFN_ImpPagadoDeclSustitu()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoDeclSustitu()])) { ImpPagadoDeclSustitu = LibConvert.ToDec(mDataRow[GetFN_ImpPagadoDeclSustitu()]); }
         if (ColumnInTable(GetFN_TotalImpPagadoEnExceso()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpPagadoEnExceso()])) { TotalImpPagadoEnExceso = LibConvert.ToDec(mDataRow[GetFN_TotalImpPagadoEnExceso()]); }
         if (ColumnInTable(GetFN_TotalExcedente()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedente()])) { TotalExcedente = LibConvert.ToDec(mDataRow[GetFN_TotalExcedente()]); }
         if (ColumnInTable(GetFN_TotalRebajas1721()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajas1721()])) { TotalRebajas1721 = LibConvert.ToDec(mDataRow[GetFN_TotalRebajas1721()]); }
         if (ColumnInTable(GetFN_ImpuestoPorPagar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPorPagar()])) { ImpuestoPorPagar = LibConvert.ToDec(mDataRow[GetFN_ImpuestoPorPagar()]); }
         if (ColumnInTable(GetFN_ImpuestoPorReintegrar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPorReintegrar()])) { ImpuestoPorReintegrar = LibConvert.ToDec(mDataRow[GetFN_ImpuestoPorReintegrar()]); }
         if (ColumnInTable(GetFN_InstitutosDocentes()) && !LibConvert.IsNull(mDataRow[GetFN_InstitutosDocentes()])) { InstitutosDocentes = LibConvert.ToDec(mDataRow[GetFN_InstitutosDocentes()]); }
         if (ColumnInTable(GetFN_PrimasDeSeguro()) && !LibConvert.IsNull(mDataRow[GetFN_PrimasDeSeguro()])) { PrimasDeSeguro = LibConvert.ToDec(mDataRow[GetFN_PrimasDeSeguro()]); }
         if (ColumnInTable(GetFN_InteresePorPrestamo()) && !LibConvert.IsNull(mDataRow[GetFN_InteresePorPrestamo()])) { InteresePorPrestamo = LibConvert.ToDec(mDataRow[GetFN_InteresePorPrestamo()]); }
         if (ColumnInTable(GetFN_GastosMedicos()) && !LibConvert.IsNull(mDataRow[GetFN_GastosMedicos()])) { GastosMedicos = LibConvert.ToDec(mDataRow[GetFN_GastosMedicos()]); }
         if (ColumnInTable(GetFN_TotalDesgravamenesEnBs()) && !LibConvert.IsNull(mDataRow[GetFN_TotalDesgravamenesEnBs()])) { TotalDesgravamenesEnBs = LibConvert.ToDec(mDataRow[GetFN_TotalDesgravamenesEnBs()]); }
         if (ColumnInTable(GetFN_TotalDesgravamenUnicoEnBs()) && !LibConvert.IsNull(mDataRow[GetFN_TotalDesgravamenUnicoEnBs()])) { TotalDesgravamenUnicoEnBs = LibConvert.ToDec(mDataRow[GetFN_TotalDesgravamenUnicoEnBs()]); }
         if (ColumnInTable(GetFN_OptaDesgravamenUnico()) && !LibConvert.IsNull(mDataRow[GetFN_OptaDesgravamenUnico()])) { OptaDesgravamenUnico = LibConvert.SNToBool(mDataRow[GetFN_OptaDesgravamenUnico()].ToString()); }
         // The loss entry dates use ToDate and the amounts use ToDec. Each of the nine values is
         // skipped on its own if null.
         if (ColumnInTable(GetFN_PerdidasDesde1()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde1()])) { PerdidasDesde1 = LibConvert.ToDate(mDataRow[GetFN_PerdidasDesde1()]); }
         if (ColumnInTable(GetFN_PerdidasHasta1()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta1()])) { PerdidasHasta1 = LibConvert.ToDate(mDataRow[GetFN_PerdidasHasta1()]); }
         if (ColumnInTable(GetFN_MontoPerdidas1()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas1()])) { MontoPerdidas1 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas1()]); }
         if (ColumnInTable(GetFN_PerdidasDesde2()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde2()])) { PerdidasDesde2 = LibConvert.ToDate(mDataRow[GetFN_PerdidasDesde2()]); }
         if (ColumnInTable(GetFN_PerdidasHasta2()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta2()])) { PerdidasHasta2 = LibConvert.ToDate(mDataRow[GetFN_PerdidasHasta2()]); }
         if (ColumnInTable(GetFN_MontoPerdidas2()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas2()])) { MontoPerdidas2 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas2()]); }
         if (ColumnInTable(GetFN_PerdidasDesde3()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde3()])) { PerdidasDesde3 = LibConvert.ToDate(mDataRow[GetFN_PerdidasDesde3()]); }
         if (ColumnInTable(GetFN_PerdidasHasta3()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta3()])) { PerdidasHasta3 = LibConvert.ToDate(mDataRow[GetFN_PerdidasHasta3()]); }
         if (ColumnInTable(GetFN_MontoPerdidas3()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas3()])) { MontoPerdidas3 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas3()]); }
         if (ColumnInTable(GetFN_CalculoForzadoPerInv()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoForzadoPerInv()])) { CalculoForzadoPerInv = LibConvert.SNToBool(mDataRow[GetFN_CalculoForzadoPerInv()].ToString()); }
         if (ColumnInTable(GetFN_InvAntActividadIndus()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntActividadIndus()])) { InvAntActividadIndus = LibConvert.ToDec(mDataRow[GetFN_InvAntActividadIndus()]); }
         if (ColumnInTable(GetFN_InvEstActividadIndus()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstActividadIndus()])) { InvEstActividadIndus = LibConvert.ToDec(mDataRow[GetFN_InvEstActividadIndus()]); }
         if (ColumnInTable(GetFN_RebajaActividadIndustriales()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaActividadIndustriales()])) { RebajaActividadIndustriales = LibConvert.ToDec(mDataRow[GetFN_RebajaActividadIndustriales()]); }
         if (ColumnInTable(GetFN_InvAntActividadAgric()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntActividadAgric()])) { InvAntActividadAgric = LibConvert.ToDec(mDataRow[GetFN_InvAntActividadAgric()]); }
         if (ColumnInTable(GetFN_InvEstActividadAgric()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstActividadAgric()])) { InvEstActividadAgric = LibConvert.ToDec(mDataRow[GetFN_InvEstActividadAgric()]); }
         if (ColumnInTable(GetFN_RebajaActividadAgricolas()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaActividadAgricolas()])) { RebajaActividadAgricolas = LibConvert.ToDec(mDataRow[GetFN_RebajaActividadAgricolas()]); }
         if (ColumnInTable(GetFN_TotalRebajasTarifa2()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasTarifa2()])) { TotalRebajasTarifa2 = LibConvert.ToDec(mDataRow[GetFN_TotalRebajasTarifa2()]); }
         // ImpExcesEjercicio1 is text in the record, so it is taken with ToString although the
         // columns around it are amounts. Changing its type needs matching edits on the write side
         // and in SQLCreateTable.
         if (ColumnInTable(GetFN_ImpExcesEjercicio1()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesEjercicio1()])) { ImpExcesEjercicio1 = mDataRow[GetFN_ImpExcesEjercicio1()].ToString(); }
         if (ColumnInTable(GetFN_DeclaracionH1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionH1()])) { DeclaracionH1 = mDataRow[GetFN_DeclaracionH1()].ToString(); }
         if (ColumnInTable(GetFN_DeclaracionNo1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionNo1()])) { DeclaracionNo1 = mDataRow[GetFN_DeclaracionNo1()].ToString(); }
         // ImpExcesHidrocarburos1 is the decimal member of the first group and goes through ToDec.
         if (ColumnInTable(GetFN_ImpExcesHidrocarburos1()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesHidrocarburos1()])) { ImpExcesHidrocarburos1 = LibConvert.ToDec(mDataRow[GetFN_ImpExcesHidrocarburos1()]); }
         if (ColumnInTable(GetFN_ImpExcesEjercicio2()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesEjercicio2()])) { ImpExcesEjercicio2 = mDataRow[GetFN_ImpExcesEjercicio2()].ToString(); }
         if (ColumnInTable(GetFN_DeclaracionH2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionH2()])) { DeclaracionH2 = mDataRow[GetFN_DeclaracionH2()].ToString(); }
         if (ColumnInTable(GetFN_DeclaracionNo2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionNo2()])) { DeclaracionNo2 = mDataRow[GetFN_DeclaracionNo2()].ToString(); }
         if (ColumnInTable(GetFN_ImpExcesHidrocarburos2()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesHidrocarburos2()])) { ImpExcesHidrocarburos2 = LibConvert.ToDec(mDataRow[GetFN_ImpExcesHidrocarburos2()]); }
         // The surplus entries are read the same way as the losses, with ToDate for dates,
         // ToString for the form number and ToDec for the amount.
         if (ColumnInTable(GetFN_ExcedenteDesde1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde1()])) { ExcedenteDesde1 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteDesde1()]); }
         if (ColumnInTable(GetFN_ExcedenteHasta1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta1()])) { ExcedenteHasta1 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteHasta1()]); }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo1()])) { ExcedentePlanillaNo1 = mDataRow[GetFN_ExcedentePlanillaNo1()].ToString(); }
         if (ColumnInTable(GetFN_ExcedenteMonto1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto1()])) { ExcedenteMonto1 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto1()]); }
         if (ColumnInTable(GetFN_ExcedenteDesde2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde2()])) { ExcedenteDesde2 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteDesde2()]); }
         if (ColumnInTable(GetFN_ExcedenteHasta2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta2()])) { ExcedenteHasta2 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteHasta2()]); }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo2()])) { ExcedentePlanillaNo2 = mDataRow[GetFN_ExcedentePlanillaNo2()].ToString(); }
         if (ColumnInTable(GetFN_ExcedenteMonto2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto2()])) { ExcedenteMonto2 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto2()]); }
         if (ColumnInTable(GetFN_ExcedenteDesde3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde3()])) { ExcedenteDesde3 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteDesde3()]); }
         if (ColumnInTable(GetFN_ExcedenteHasta3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta3()])) { ExcedenteHasta3 = LibConvert.ToDate(mDataRow[GetFN_ExcedenteHasta3()]); }
         if (ColumnInTable(GetFN_ExcedentePlanillaNo3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo3()])) { ExcedentePlanillaNo3 = mDataRow[GetFN_ExcedentePlanillaNo3()].ToString(); }
         if (ColumnInTable(GetFN_ExcedenteMonto3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto3()])) { ExcedenteMonto3 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto3()]); }
         if (ColumnInTable(GetFN_CalculoManualPorciones()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoManualPorciones()])) { CalculoManualPorciones = LibConvert.SNToBool(mDataRow[GetFN_CalculoManualPorciones()].ToString()); }
         // Porciones and DiasDeDistanciaAl2025 are the only values read with ToInt apart from the
         // two keys. Their columns are NumericTypeForDb(10, 0).
         if (ColumnInTable(GetFN_Porciones()) && !LibConvert.IsNull(mDataRow[GetFN_Porciones()])) { Porciones = LibConvert.ToInt(mDataRow[GetFN_Porciones()]); }
         if (ColumnInTable(GetFN_NombreContador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreContador()])) { NombreContador = mDataRow[GetFN_NombreContador()].ToString(); }
         if (ColumnInTable(GetFN_CiudadDePago()) && !LibConvert.IsNull(mDataRow[GetFN_CiudadDePago()])) { CiudadDePago = mDataRow[GetFN_CiudadDePago()].ToString(); }
         if (ColumnInTable(GetFN_DiasDeDistanciaAl2025()) && !LibConvert.IsNull(mDataRow[GetFN_DiasDeDistanciaAl2025()])) { DiasDeDistanciaAl2025 = LibConvert.ToInt(mDataRow[GetFN_DiasDeDistanciaAl2025()]); }
         // ListoReconversion is read with SNToBool, like every flag above it.
         if (ColumnInTable(GetFN_ListoReconversion()) && !LibConvert.IsNull(mDataRow[GetFN_ListoReconversion()])) { ListoReconversion = LibConvert.SNToBool(mDataRow[GetFN_ListoReconversion()].ToString()); }
         // NombreOperador is read back like any other string, although it is not part of the
         // modification check.
         if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()])) { NombreOperador = mDataRow[GetFN_NombreOperador()].ToString(); }
         // FechaUltimaModificacion is the last value read. The TimeStamp column is not read into
         // the record here.
         if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()])) { FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]); }
      }

      /// <summary>The VarChar sizes match the LibString.Mid lengths of the property setters.</summary>
      public override string SQLCreateTable() {
         // The statement is built by appending one column definition per line to S. The order here
         // is the column order of the created table, and LibDb.Sql supplies the type text.
         string S = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         // Only the two key columns carry a NOT NULL constraint, named nn plus the table name plus
         // the column name; for a table named T the first becomes nnTConsecutivoCompania. Every
         // other column accepts null, which SetValuesWithDataSet handles by leaving the property
         // unchanged.
         S += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "ConsecutivoCompania NOT NULL, ";
         // ConsecutivoPlanilla has the same NumericTypeForDb(10, 0) type and constraint pattern as
         // ConsecutivoCompania. It is read with ToInt.
         S += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "ConsecutivoPlanilla NOT NULL, ";
         // DateTypeForDb takes no size. The date columns here are read with LibConvert.ToDate.
         S += GetFN_EjercicioDesde() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_EjercicioHasta() + LibDb.Sql.DateTypeForDb() + ", ";
         // DecimalTypeForDb(25, 4) is the single decimal type used for every amount and percentage
         // column in this table.
         S += GetFN_MontoUnidadTributaria() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // The enumeration's stored form gets CharTypeForDb(1). If TipoDeTarifaAsDB ever yields
         // longer text, this width must grow with it.
         S += GetFN_TipoDeTarifa() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_PorcentajeTarifa3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // CodigoMoneda gets VarCharTypeForDb(4), the smallest text width in the table apart from
         // the CHAR(1) columns.
         S += GetFN_CodigoMoneda() + LibDb.Sql.VarCharTypeForDb(4) + ", ";
         // Each S/N flag column is CharTypeForDb(1), one character for BoolToSN's output.
         S += GetFN_EsDeclModificativa() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // Width 6 is shared by AnteriorH, HDeclAnterior, DeclaracionH1 and DeclaracionH2.
         S += GetFN_AnteriorH() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
         // NoPlanilla has width 10, the same as NombreOperador.
         S += GetFN_NoPlanilla() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         S += GetFN_FechaDeclModificativa() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ProrrogaParaDeclarar() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // Width 15 is used by NoResolucion, DeclaracionNo1, DeclaracionNo2 and the three
         // ExcedentePlanillaNo columns.
         S += GetFN_NoResolucion() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_FechaResolucion() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_CalculoManualEnriqEstim() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // TipoDeTraslado is also CHAR(1), matching TipoDeTrasladoAsDB on write.
         S += GetFN_TipoDeTraslado() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_FechaAntDesde() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_FechaAntHasta() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_HDeclAnterior() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
         // NoDeclAnterior has width 12.
         S += GetFN_NoDeclAnterior() + LibDb.Sql.VarCharTypeForDb(12) + ", ";
         S += GetFN_EnriquecGlobalNeto() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_EnriquecGlobalNetoAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_EnriquecNetoEstimado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_EnriquecimientoNetoEstimado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalSeccionDesgravamens() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_EnriqNetoOPerdidaFiscal() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalPerdidasAnosAnteriores() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_EnriquecNetoGravable12() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpuestoSegunTarifas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_MontoRebajaPersonal() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_CargasDeFamilia() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalCargasDeFamilia() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ExcedenteInvAnosAnteriores() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalRebajasInvEstimada() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // PorcentajesNuevasInversiones uses the same decimal type as the amounts rather than a
         // type of its own.
         S += GetFN_PorcentajesNuevasInversiones() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalNuevasInversiones() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_MontoRebajaActividadAgricola() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalRebajas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalImpuestoEjercicio() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpuestoDelEjercicioT1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpuestoDelEjercicioT3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalImpuestoLiquidable() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_AnticipoImpRetenidos() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_AnticipoEnajInmueble() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // NoPlanillaDeclSustit has width 16.
         S += GetFN_NoPlanillaDeclSustit() + LibDb.Sql.VarCharTypeForDb(16) + ", ";
         S += GetFN_ImpPagadoDeclSustitu() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalImpPagadoEnExceso() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalExcedente() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalRebajas1721() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpuestoPorPagar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpuestoPorReintegrar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_InstitutosDocentes() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_PrimasDeSeguro() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_InteresePorPrestamo() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_GastosMedicos() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalDesgravamenesEnBs() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalDesgravamenUnicoEnBs() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // OptaDesgravamenUnico is a CHAR(1) flag column.
         S += GetFN_OptaDesgravamenUnico() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // The loss entries are laid out in the same date, date, amount order used in both data
         // methods.
         S += GetFN_PerdidasDesde1() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_PerdidasHasta1() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_MontoPerdidas1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_PerdidasDesde2() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_PerdidasHasta2() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_MontoPerdidas2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_PerdidasDesde3() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_PerdidasHasta3() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_MontoPerdidas3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // CalculoForzadoPerInv is another CHAR(1) flag.
         S += GetFN_CalculoForzadoPerInv() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_InvAntActividadIndus() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_InvEstActividadIndus() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_RebajaActividadIndustriales() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_InvAntActividadAgric() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_InvEstActividadAgric() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_RebajaActividadAgricolas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_TotalRebajasTarifa2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // ImpExcesEjercicio1 and ImpExcesEjercicio2 are VarChar(9), matching their string
         // properties.
         S += GetFN_ImpExcesEjercicio1() + LibDb.Sql.VarCharTypeForDb(9) + ", ";
         S += GetFN_DeclaracionH1() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
         S += GetFN_DeclaracionNo1() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_ImpExcesHidrocarburos1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ImpExcesEjercicio2() + LibDb.Sql.VarCharTypeForDb(9) + ", ";
         S += GetFN_DeclaracionH2() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
         S += GetFN_DeclaracionNo2() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_ImpExcesHidrocarburos2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         // The surplus entries follow in date, date, text, amount order, repeated three times.
         S += GetFN_ExcedenteDesde1() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedenteHasta1() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedentePlanillaNo1() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_ExcedenteMonto1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ExcedenteDesde2() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedenteHasta2() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedentePlanillaNo2() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_ExcedenteMonto2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_ExcedenteDesde3() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedenteHasta3() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_ExcedentePlanillaNo3() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
         S += GetFN_ExcedenteMonto3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         S += GetFN_CalculoManualPorciones() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // Porciones is NumericTypeForDb(10, 0), the integer type shared with the keys and
         // DiasDeDistanciaAl2025.
         S += GetFN_Porciones() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         // NombreContador has width 20.
         S += GetFN_NombreContador() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
         // CiudadDePago has width 30, the widest text column here.
         S += GetFN_CiudadDePago() + LibDb.Sql.VarCharTypeForDb(30) + ", ";
         S += GetFN_DiasDeDistanciaAl2025() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         S += GetFN_ListoReconversion() + LibDb.Sql.CharTypeForDb(1) + ", ";
         // NombreOperador has width 10.
         S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         // Every column line up to this one ends with a comma and space, so the list stays open
         // for the next definition.
         S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         // TimeStamp is the only column using TimeStampTypeForDb, and its line closes the list
         // with ) instead of a comma. A new column therefore has to go before it.
         S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         // Only the text is returned; the shown code does not execute it.
         return S;
      }
   }
}
