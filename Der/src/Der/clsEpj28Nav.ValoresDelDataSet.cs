/*
 * Copies one data row, held in mDataRow, into the members of clsEpj28Nav, one column at a time. A
 * column is read only when ColumnInTable accepts its name and, for nearly every column, when
 * LibConvert.IsNull rejects the cell; otherwise the member keeps the value it already had. Most
 * column names come from GetFN_ methods, and the rest are string literals. Each cell is converted
 * according to the member's type: LibConvert.ToInt or Convert.ToDateTime on the cell's text,
 * LibConvert.ToDec on the raw cell, LibConvert.SNToBool, an enum helper class, or plain ToString.
 * Nothing is reset first, so any member whose column is absent or empty in this row keeps the
 * value from an earlier load.
 */
using System;
using LibCyretra.Base;
using LibCyretra;
using Cyretra;

namespace Der
{
    public partial class clsEpj28Nav : LibCyretra.Navigator.LibBaseNavigator
    {
        /// <summary>
        /// Overrides the base navigator's hook for loading values. It reads mDataRow, which must
        /// already point at the wanted row when this is called, and writes only to members of this
        /// object. No step catches exceptions, so a conversion that throws stops the load partway:
        /// the columns before it are already copied and the ones after it keep their old values.
        /// </summary>
        public override void SetValuesWithDataSet()
        {
            // With no current row there is nothing to copy. The early return leaves every member
            // as it was rather than clearing it, so a caller that expects blank values must reset
            // them itself.
            if (mDataRow == null)
            {
                return;
            }
            #region SetPropertyValue

            // Integers pass through the cell's text: the cell is turned into a string and then
            // handed to LibConvert.ToInt. A column stored as a number and one stored as text
            // therefore arrive by the same path.
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
                this.ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());

            // Same integer path as ConsecutivoCompania. The two guards are evaluated left to
            // right, so the cell is looked up only after ColumnInTable has accepted the name.
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
                this.ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());

            // Dates are round-tripped through text. ToString formats a date cell with the current
            // culture, and Convert.ToDateTime parses it back with that same culture. If the text
            // does not parse as a date, Convert.ToDateTime throws a FormatException that ends the
            // whole method. For example, a cell holding only a plain number stops the load here,
            // and every later column keeps its old value.
            if (ColumnInTable(GetFN_EjercicioDesde()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioDesde()]))
                this.EjercicioDesde = Convert.ToDateTime(mDataRow[GetFN_EjercicioDesde()].ToString());

            // EjercicioHasta is read independently of EjercicioDesde, and no order between the two
            // dates is checked here. A row may fill one and leave the other at its previous value.
            if (ColumnInTable(GetFN_EjercicioHasta()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioHasta()]))
                this.EjercicioHasta = Convert.ToDateTime(mDataRow[GetFN_EjercicioHasta()].ToString());

            // Decimals are passed to LibConvert.ToDec as the raw cell object, not as text. This
            // differs from the integer and date columns, which always go through ToString first.
            if (ColumnInTable(GetFN_MontoUnidadTributaria()) && !LibConvert.IsNull(mDataRow[GetFN_MontoUnidadTributaria()]))
                this.MontoUnidadTributaria = LibConvert.ToDec(mDataRow[GetFN_MontoUnidadTributaria()]);

            // Enum columns use a new helper instance. Its ToInt takes the cell text and a true
            // flag, and the int it returns is cast to eTipoDeTarifa. A C# enum cast accepts any
            // int, so a number outside the enum's named values is still stored in TipoDeTarifa.
            if (ColumnInTable(GetFN_TipoDeTarifa()) && mDataRow[GetFN_TipoDeTarifa()] != null)
                this.TipoDeTarifa = (eTipoDeTarifa)(new clsETipoDeTarifa()).ToInt(mDataRow[GetFN_TipoDeTarifa()].ToString(), true);

            if (ColumnInTable(GetFN_PorcentajeTarifa3()) && mDataRow[GetFN_PorcentajeTarifa3()] != null)
                this.PorcentajeTarifa3 = LibConvert.ToDec(mDataRow[GetFN_PorcentajeTarifa3()]);

            // This column is named by a literal rather than a GetFN_ method. The same literal
            // appears twice, once in the check and once in the read, so a rename must change both.
            if (ColumnInTable("CodigoMoneda") && !LibConvert.IsNull(mDataRow["CodigoMoneda"]))
                this.CodigoMoneda = mDataRow["CodigoMoneda"].ToString();

            // Flags are turned into bool by LibConvert.SNToBool after ToString. The same pattern
            // is used for every bool member further down.
            if (ColumnInTable(GetFN_EsDeclModificativa()) && !LibConvert.IsNull(mDataRow[GetFN_EsDeclModificativa()]))
                this.EsDeclModificativa = LibConvert.SNToBool(mDataRow[GetFN_EsDeclModificativa()].ToString());

            // Text members take the cell's ToString as is. Nothing here trims or limits the
            // length, so any padding stored in the column is kept.
            if (ColumnInTable(GetFN_AnteriorH()) && !LibConvert.IsNull(mDataRow[GetFN_AnteriorH()]))
                this.AnteriorH = mDataRow[GetFN_AnteriorH()].ToString();

            if (ColumnInTable(GetFN_NoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanilla()]))
                this.NoPlanilla = mDataRow[GetFN_NoPlanilla()].ToString();

            // Uses the same culture-dependent parse as the exercise dates. A malformed value here
            // leaves every column after this one unread.
            if (ColumnInTable(GetFN_FechaDeclModificativa()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeclModificativa()]))
                this.FechaDeclModificativa = Convert.ToDateTime(mDataRow[GetFN_FechaDeclModificativa()].ToString());

            // Another text-to-bool flag through LibConvert.SNToBool. When the column is missing or
            // empty, the member keeps whatever flag it had before this call.
            if (ColumnInTable(GetFN_ProrrogaParaDeclarar()) && !LibConvert.IsNull(mDataRow[GetFN_ProrrogaParaDeclarar()]))
                this.ProrrogaParaDeclarar = LibConvert.SNToBool(mDataRow[GetFN_ProrrogaParaDeclarar()].ToString());

            // NoResolucion is read as text and FechaResolucion as a date. Each has its own guard,
            // so a row can carry either one without the other.
            if (ColumnInTable(GetFN_NoResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_NoResolucion()]))
                this.NoResolucion = mDataRow[GetFN_NoResolucion()].ToString();

            if (ColumnInTable(GetFN_FechaResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaResolucion()]))
                this.FechaResolucion = Convert.ToDateTime(mDataRow[GetFN_FechaResolucion()].ToString());

            // Computed figures such as this one are written to m-prefixed members, while entered
            // amounts such as AnticipoImpRetenidos go to capitalized names. The stored result is
            // loaded exactly as saved in the row and is not recalculated here.
            if (ColumnInTable(GetFN_EnriquecNetoGravable12()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecNetoGravable12()]))
                this.mEnriquecNetoGravable12 = LibConvert.ToDec(mDataRow[GetFN_EnriquecNetoGravable12()]);

            if (ColumnInTable(GetFN_ImpuestoSegunTarifas()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoSegunTarifas()]))
                this.mImpuestoSegunTarifas = LibConvert.ToDec(mDataRow[GetFN_ImpuestoSegunTarifas()]);

            if (ColumnInTable(GetFN_TotalRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajas()]))
                this.mTotalRebajas = LibConvert.ToDec(mDataRow[GetFN_TotalRebajas()]);
            if (ColumnInTable(GetFN_TotalRebajas()) && mDataRow[GetFN_TotalRebajas()] != null)
                this.mTotalRebajas = LibConvert.ToDec(mDataRow[GetFN_TotalRebajas()].ToString());

            // Another stored result written straight to its m-prefixed member, using the raw-cell
            // decimal conversion.
            if (ColumnInTable(GetFN_ImpuestoMenosRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoMenosRebajas()]))
                this.mImpuestoMenosRebajas = LibConvert.ToDec(mDataRow[GetFN_ImpuestoMenosRebajas()]);

            if (ColumnInTable(GetFN_TotalImpuestoLiquidable()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoLiquidable()]))
                this.mTotalImpuestoLiquidable = LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoLiquidable()]);

            // Entered amounts like this one use the capitalized name; compare the m-prefixed
            // totals loaded around it.
            if (ColumnInTable(GetFN_AnticipoImpRetenidos()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoImpRetenidos()]))
                this.AnticipoImpRetenidos = LibConvert.ToDec(mDataRow[GetFN_AnticipoImpRetenidos()]);

            if (ColumnInTable(GetFN_AnticipoEnajInmueble()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoEnajInmueble()]))
                this.AnticipoEnajInmueble = LibConvert.ToDec(mDataRow[GetFN_AnticipoEnajInmueble()]);

            // The substitutive-return number is kept as text and its amount as a decimal. The two
            // are guarded separately, so neither depends on the other being present.
            if (ColumnInTable(GetFN_NoPlanillaDeclSustit()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanillaDeclSustit()]))
                this.NoPlanillaDeclSustit = mDataRow[GetFN_NoPlanillaDeclSustit()].ToString();

            if (ColumnInTable(GetFN_ImpPagadoDeclSustitu()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoDeclSustitu()]))
                this.ImpPagadoDeclSustitu = LibConvert.ToDec(mDataRow[GetFN_ImpPagadoDeclSustitu()]);

            if (ColumnInTable(GetFN_OtrasRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_OtrasRebajas()]))
                this.OtrasRebajas = LibConvert.ToDec(mDataRow[GetFN_OtrasRebajas()]);

            // A stored total is loaded into an m-prefixed member, in the same way as mTotalRebajas
            // and mImpuestoMenosRebajas above.
            if (ColumnInTable(GetFN_TotalRebajas1217()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajas1217()]))
                this.mTotalRebajas1217 = LibConvert.ToDec(mDataRow[GetFN_TotalRebajas1217()]);

            // Both mImpuestoPorPagar and mImpuestoPorReintegrar are loaded as saved. This method
            // does nothing to stop both of them holding non-zero values.
            if (ColumnInTable(GetFN_ImpuestoPorPagar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPorPagar()]))
                this.mImpuestoPorPagar = LibConvert.ToDec(mDataRow[GetFN_ImpuestoPorPagar()]);

            if (ColumnInTable(GetFN_ImpuestoPorReintegrar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPorReintegrar()]))
                this.mImpuestoPorReintegrar = LibConvert.ToDec(mDataRow[GetFN_ImpuestoPorReintegrar()]);

            // The manual-calculation flag is loaded by the same SNToBool path as the other flags.
            // Nothing in this method reacts to its value; it is only stored.
            if (ColumnInTable(GetFN_CalculoManualEnriqEstim()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoManualEnriqEstim()]))
                this.CalculoManualEnriqEstim = LibConvert.SNToBool(mDataRow[GetFN_CalculoManualEnriqEstim()].ToString());

            // Follows the same helper pattern as TipoDeTarifa, with clsETipoDeTrasladoEstimada
            // doing the conversion and eTipoDeTrasladoEstimada as the target type of the cast.
            if (ColumnInTable(GetFN_TipoDeTraslado()) && !LibConvert.IsNull(mDataRow[GetFN_TipoDeTraslado()]))
                this.TipoDeTraslado = (eTipoDeTrasladoEstimada)(new clsETipoDeTrasladoEstimada()).ToInt(mDataRow[GetFN_TipoDeTraslado()].ToString(), true);

            // Here FechaAntDesde and FechaAntHasta go through Convert.ToDateTime, while
            // HDeclAnterior and NoDeclAnterior below are plain text.
            if (ColumnInTable(GetFN_FechaAntDesde()) && !LibConvert.IsNull(mDataRow[GetFN_FechaAntDesde()]))
                this.FechaAntDesde = Convert.ToDateTime(mDataRow[GetFN_FechaAntDesde()].ToString());

            if (ColumnInTable(GetFN_FechaAntHasta()) && !LibConvert.IsNull(mDataRow[GetFN_FechaAntHasta()]))
                this.FechaAntHasta = Convert.ToDateTime(mDataRow[GetFN_FechaAntHasta()].ToString());

            if (ColumnInTable(GetFN_HDeclAnterior()) && !LibConvert.IsNull(mDataRow[GetFN_HDeclAnterior()]))
                this.HDeclAnterior = mDataRow[GetFN_HDeclAnterior()].ToString();

            if (ColumnInTable(GetFN_NoDeclAnterior()) && !LibConvert.IsNull(mDataRow[GetFN_NoDeclAnterior()]))
                this.NoDeclAnterior = mDataRow[GetFN_NoDeclAnterior()].ToString();

            // The three enrichment amounts are read independently. None of them is derived from
            // the others here, so a row may supply any subset.
            if (ColumnInTable(GetFN_EnriquecGlobalNeto()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecGlobalNeto()]))
                this.EnriquecGlobalNeto = LibConvert.ToDec(mDataRow[GetFN_EnriquecGlobalNeto()]);

            if (ColumnInTable(GetFN_EnriquecGlobalNetoAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecGlobalNetoAjustado()]))
                this.EnriquecGlobalNetoAjustado = LibConvert.ToDec(mDataRow[GetFN_EnriquecGlobalNetoAjustado()]);

            if (ColumnInTable(GetFN_EnriquecNetoEstimado()) && !LibConvert.IsNull(mDataRow[GetFN_EnriquecNetoEstimado()]))
                this.EnriquecNetoEstimado = LibConvert.ToDec(mDataRow[GetFN_EnriquecNetoEstimado()]);

            // Losses come in three numbered sets, each made of a start date, an end date and an
            // amount. All nine columns are guarded separately, so a row could fill MontoPerdidas1
            // while leaving PerdidasDesde1 at its earlier value.
            if (ColumnInTable(GetFN_PerdidasDesde1()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde1()]))
                this.PerdidasDesde1 = Convert.ToDateTime(mDataRow[GetFN_PerdidasDesde1()].ToString());

            if (ColumnInTable(GetFN_PerdidasHasta1()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta1()]))
                this.PerdidasHasta1 = Convert.ToDateTime(mDataRow[GetFN_PerdidasHasta1()].ToString());

            // The amount of the first loss set uses the raw-cell decimal path, unlike its two
            // dates, which are parsed from text.
            if (ColumnInTable(GetFN_MontoPerdidas1()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas1()]))
                this.MontoPerdidas1 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas1()]);

            // The second loss set is read in the same pattern as the first.
            if (ColumnInTable(GetFN_PerdidasDesde2()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde2()]))
                this.PerdidasDesde2 = Convert.ToDateTime(mDataRow[GetFN_PerdidasDesde2()].ToString());

            if (ColumnInTable(GetFN_PerdidasHasta2()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta2()]))
                this.PerdidasHasta2 = Convert.ToDateTime(mDataRow[GetFN_PerdidasHasta2()].ToString());

            if (ColumnInTable(GetFN_MontoPerdidas2()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas2()]))
                this.MontoPerdidas2 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas2()]);

            // The third loss set is read in the same pattern as the first.
            if (ColumnInTable(GetFN_PerdidasDesde3()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasDesde3()]))
                this.PerdidasDesde3 = Convert.ToDateTime(mDataRow[GetFN_PerdidasDesde3()].ToString());

            if (ColumnInTable(GetFN_PerdidasHasta3()) && !LibConvert.IsNull(mDataRow[GetFN_PerdidasHasta3()]))
                this.PerdidasHasta3 = Convert.ToDateTime(mDataRow[GetFN_PerdidasHasta3()].ToString());

            if (ColumnInTable(GetFN_MontoPerdidas3()) && !LibConvert.IsNull(mDataRow[GetFN_MontoPerdidas3()]))
                this.MontoPerdidas3 = LibConvert.ToDec(mDataRow[GetFN_MontoPerdidas3()]);

            // The sum of the loss sets is loaded as stored into mTotalPerdidasAnosAnteriores. It
            // is not recomputed from MontoPerdidas1 through MontoPerdidas3 here.
            if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_TotalPerdidasAnosAnteriores()]))
                this.mTotalPerdidasAnosAnteriores = LibConvert.ToDec(mDataRow[GetFN_TotalPerdidasAnosAnteriores()]);

            // This is a bool flag. Like the other SNToBool flags, it is stored without affecting
            // any other member in this method.
            if (ColumnInTable(GetFN_CalculoForzadoPerInv()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoForzadoPerInv()]))
                this.CalculoForzadoPerInv = LibConvert.SNToBool(mDataRow[GetFN_CalculoForzadoPerInv()].ToString());

            // ExcedentesDeRebajas is read before the investment groups that follow. Every block
            // writes a different member, so this value is unaffected by them.
            if (ColumnInTable(GetFN_ExcedentesDeRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentesDeRebajas()]))
                this.ExcedentesDeRebajas = LibConvert.ToDec(mDataRow[GetFN_ExcedentesDeRebajas()]);

            // Each investment group reads a previous amount and an estimated amount into
            // capitalized members, then the matching stored rebate into an m-prefixed member. The
            // rebate comes from the row as saved, not from the two amounts.
            if (ColumnInTable(GetFN_InvAntActividadIndus()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntActividadIndus()]))
                this.InvAntActividadIndus = LibConvert.ToDec(mDataRow[GetFN_InvAntActividadIndus()]);

            if (ColumnInTable(GetFN_InvEstActividadIndus()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstActividadIndus()]))
                this.InvEstActividadIndus = LibConvert.ToDec(mDataRow[GetFN_InvEstActividadIndus()]);

            if (ColumnInTable(GetFN_RebajaActividadIndustriales()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaActividadIndustriales()]))
                this.mRebajaActividadIndustriales = LibConvert.ToDec(mDataRow[GetFN_RebajaActividadIndustriales()]);

            // The tourism-service group follows the same three-column pattern as the industrial
            // group.
            if (ColumnInTable(GetFN_InvAntServTuristico()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntServTuristico()]))
                this.InvAntServTuristico = LibConvert.ToDec(mDataRow[GetFN_InvAntServTuristico()]);

            if (ColumnInTable(GetFN_InvEstServTuristico()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstServTuristico()]))
                this.InvEstServTuristico = LibConvert.ToDec(mDataRow[GetFN_InvEstServTuristico()]);

            if (ColumnInTable(GetFN_RebajaServTuristico()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaServTuristico()]))
                this.mRebajaServTuristico = LibConvert.ToDec(mDataRow[GetFN_RebajaServTuristico()]);

            // The agricultural group follows the same three-column pattern as the industrial
            // group.
            if (ColumnInTable(GetFN_InvAntActividadAgric()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntActividadAgric()]))
                this.InvAntActividadAgric = LibConvert.ToDec(mDataRow[GetFN_InvAntActividadAgric()]);

            if (ColumnInTable(GetFN_InvEstActividadAgric()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstActividadAgric()]))
                this.InvEstActividadAgric = LibConvert.ToDec(mDataRow[GetFN_InvEstActividadAgric()]);

            if (ColumnInTable(GetFN_RebajaActividadAgricolas()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaActividadAgricolas()]))
                this.mRebajaActividadAgricolas = LibConvert.ToDec(mDataRow[GetFN_RebajaActividadAgricolas()]);

            // The environment group follows the same three-column pattern as the industrial group.
            if (ColumnInTable(GetFN_InvAntMedioAmbiente()) && !LibConvert.IsNull(mDataRow[GetFN_InvAntMedioAmbiente()]))
                this.InvAntMedioAmbiente = LibConvert.ToDec(mDataRow[GetFN_InvAntMedioAmbiente()]);

            if (ColumnInTable(GetFN_InvEstMedioAmbiente()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstMedioAmbiente()]))
                this.InvEstMedioAmbiente = LibConvert.ToDec(mDataRow[GetFN_InvEstMedioAmbiente()]);

            if (ColumnInTable(GetFN_RebajaMedioAmbiente()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaMedioAmbiente()]))
                this.mRebajaMedioAmbiente = LibConvert.ToDec(mDataRow[GetFN_RebajaMedioAmbiente()]);

            // The group total for Tarifa2 is loaded as stored, not added up from the four rebates
            // just read.
            if (ColumnInTable(GetFN_TotalRebajasTarifa2()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasTarifa2()]))
                this.mTotalRebajasTarifa2 = LibConvert.ToDec(mDataRow[GetFN_TotalRebajasTarifa2()]);

            // The mining figures repeat the excess/previous/estimated/rebate layout in their own
            // members, separate from the groups above.
            if (ColumnInTable(GetFN_ExcedentesDeRebajasMinas()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentesDeRebajasMinas()]))
                this.ExcedentesDeRebajasMinas = LibConvert.ToDec(mDataRow[GetFN_ExcedentesDeRebajasMinas()]);

            if (ColumnInTable(GetFN_InvAnteriorMinas()) && !LibConvert.IsNull(mDataRow[GetFN_InvAnteriorMinas()]))
                this.InvAnteriorMinas = LibConvert.ToDec(mDataRow[GetFN_InvAnteriorMinas()]);

            if (ColumnInTable(GetFN_InvEstimadaMinas()) && !LibConvert.IsNull(mDataRow[GetFN_InvEstimadaMinas()]))
                this.InvEstimadaMinas = LibConvert.ToDec(mDataRow[GetFN_InvEstimadaMinas()]);

            if (ColumnInTable(GetFN_RebajaActividadMinera()) && !LibConvert.IsNull(mDataRow[GetFN_RebajaActividadMinera()]))
                this.mRebajaActividadMinera = LibConvert.ToDec(mDataRow[GetFN_RebajaActividadMinera()]);

            // The group total for Tarifa3 is loaded as stored, in the same way as
            // mTotalRebajasTarifa2.
            if (ColumnInTable(GetFN_TotalRebajasTarifa3()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasTarifa3()]))
                this.mTotalRebajasTarifa3 = LibConvert.ToDec(mDataRow[GetFN_TotalRebajasTarifa3()]);

            // This is the mining counterpart of CalculoForzadoPerInv, kept as a separate flag.
            if (ColumnInTable(GetFN_CalculoForzadoPerInvMinas()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoForzadoPerInvMinas()]))
                this.CalculoForzadoPerInvMinas = LibConvert.SNToBool(mDataRow[GetFN_CalculoForzadoPerInvMinas()].ToString());

            // ImpExcesEjercicio1 and ImpExcesEjercicio2 are read as text, not as dates or numbers,
            // so whatever text form the row holds is kept unchanged.
            if (ColumnInTable(GetFN_ImpExcesEjercicio1()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesEjercicio1()]))
                this.ImpExcesEjercicio1 = mDataRow[GetFN_ImpExcesEjercicio1()].ToString();

            if (ColumnInTable(GetFN_DeclaracionH1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionH1()]))
                this.DeclaracionH1 = mDataRow[GetFN_DeclaracionH1()].ToString();

            if (ColumnInTable(GetFN_DeclaracionNo1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionNo1()]))
                this.DeclaracionNo1 = mDataRow[GetFN_DeclaracionNo1()].ToString();

            // The first excess-tax set ends with a decimal amount. Its three text columns come
            // just before it.
            if (ColumnInTable(GetFN_ImpExcesHidrocarburos1()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesHidrocarburos1()]))
                this.ImpExcesHidrocarburos1 = LibConvert.ToDec(mDataRow[GetFN_ImpExcesHidrocarburos1()]);

            // The second excess-tax set uses the same column types as the first.
            if (ColumnInTable(GetFN_ImpExcesEjercicio2()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesEjercicio2()]))
                this.ImpExcesEjercicio2 = mDataRow[GetFN_ImpExcesEjercicio2()].ToString();

            if (ColumnInTable(GetFN_DeclaracionH2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionH2()]))
                this.DeclaracionH2 = mDataRow[GetFN_DeclaracionH2()].ToString();

            if (ColumnInTable(GetFN_DeclaracionNo2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclaracionNo2()]))
                this.DeclaracionNo2 = mDataRow[GetFN_DeclaracionNo2()].ToString();

            if (ColumnInTable(GetFN_ImpExcesHidrocarburos2()) && !LibConvert.IsNull(mDataRow[GetFN_ImpExcesHidrocarburos2()]))
                this.ImpExcesHidrocarburos2 = LibConvert.ToDec(mDataRow[GetFN_ImpExcesHidrocarburos2()]);

            // The total of the excess-tax sets is loaded as stored into its m-prefixed member.
            if (ColumnInTable(GetFN_TotalImpPagadoEnExceso()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpPagadoEnExceso()]))
                this.mTotalImpPagadoEnExceso = LibConvert.ToDec(mDataRow[GetFN_TotalImpPagadoEnExceso()]);

            // The excedente sets each hold a start date, an end date, a planilla number as text
            // and a decimal amount. The three sets are read one after another, and each column is
            // guarded on its own.
            if (ColumnInTable(GetFN_ExcedenteDesde1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde1()]))
                this.ExcedenteDesde1 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteDesde1()].ToString());

            if (ColumnInTable(GetFN_ExcedenteHasta1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta1()]))
                this.ExcedenteHasta1 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteHasta1()].ToString());

            if (ColumnInTable(GetFN_ExcedentePlanillaNo1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo1()]))
                this.ExcedentePlanillaNo1 = mDataRow[GetFN_ExcedentePlanillaNo1()].ToString();

            if (ColumnInTable(GetFN_ExcedenteMonto1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto1()]))
                this.ExcedenteMonto1 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto1()]);

            // The second excedente set is read in the same pattern as the first.
            if (ColumnInTable(GetFN_ExcedenteDesde2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde2()]))
                this.ExcedenteDesde2 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteDesde2()].ToString());

            if (ColumnInTable(GetFN_ExcedenteHasta2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta2()]))
                this.ExcedenteHasta2 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteHasta2()].ToString());

            if (ColumnInTable(GetFN_ExcedentePlanillaNo2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo2()]))
                this.ExcedentePlanillaNo2 = mDataRow[GetFN_ExcedentePlanillaNo2()].ToString();

            if (ColumnInTable(GetFN_ExcedenteMonto2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto2()]))
                this.ExcedenteMonto2 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto2()]);

            // The third excedente set starts here, but its number and amount come only after the
            // two literal-named columns that follow.
            if (ColumnInTable(GetFN_ExcedenteDesde3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteDesde3()]))
                this.ExcedenteDesde3 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteDesde3()].ToString());

            if (ColumnInTable(GetFN_ExcedenteHasta3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteHasta3()]))
                this.ExcedenteHasta3 = Convert.ToDateTime(mDataRow[GetFN_ExcedenteHasta3()].ToString());

            // ListoReconversion and PlanillaGrabadaEnBaseA use literal column names and sit
            // between the dates and the rest of the third excedente set.
            if (ColumnInTable("ListoReconversion") && !LibConvert.IsNull(mDataRow["ListoReconversion"]))
                this.ListoReconversion = LibConvert.SNToBool(mDataRow["ListoReconversion"].ToString());

            // The same helper pattern as the other enums, here with clsEPlanillaEPJ28 and a cast
            // to ePlanillaEPJ28.
            if (ColumnInTable("PlanillaGrabadaEnBaseA") && !LibConvert.IsNull(mDataRow["PlanillaGrabadaEnBaseA"]))
                this.PlanillaGrabadaEnBaseA = (ePlanillaEPJ28)(new clsEPlanillaEPJ28()).ToInt(mDataRow["PlanillaGrabadaEnBaseA"].ToString(), true);

            // This finishes the third excedente set that began with ExcedenteDesde3 and
            // ExcedenteHasta3.
            if (ColumnInTable(GetFN_ExcedentePlanillaNo3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedentePlanillaNo3()]))
                this.ExcedentePlanillaNo3 = mDataRow[GetFN_ExcedentePlanillaNo3()].ToString();

            if (ColumnInTable(GetFN_ExcedenteMonto3()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteMonto3()]))
                this.ExcedenteMonto3 = LibConvert.ToDec(mDataRow[GetFN_ExcedenteMonto3()]);

            // The excedente total is loaded as stored into mTotalExcedente.
            if (ColumnInTable(GetFN_TotalExcedente()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedente()]))
                this.mTotalExcedente = LibConvert.ToDec(mDataRow[GetFN_TotalExcedente()]);

            // CalculoManualPorciones is a bool flag and Porciones an integer read through text;
            // the two are guarded separately.
            if (ColumnInTable(GetFN_CalculoManualPorciones()) && !LibConvert.IsNull(mDataRow[GetFN_CalculoManualPorciones()]))
                this.CalculoManualPorciones = LibConvert.SNToBool(mDataRow[GetFN_CalculoManualPorciones()].ToString());

            if (ColumnInTable(GetFN_Porciones()) && !LibConvert.IsNull(mDataRow[GetFN_Porciones()]))
                this.Porciones = LibConvert.ToInt(mDataRow[GetFN_Porciones()].ToString());

            // Free-text names are copied with ToString and no further handling.
            if (ColumnInTable(GetFN_NombreContador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreContador()]))
                this.NombreContador = mDataRow[GetFN_NombreContador()].ToString();

            if (ColumnInTable(GetFN_CiudadDePago()) && !LibConvert.IsNull(mDataRow[GetFN_CiudadDePago()]))
                this.CiudadDePago = mDataRow[GetFN_CiudadDePago()].ToString();

            // A literal-named integer column, converted by the same text-then-LibConvert.ToInt
            // path as the GetFN_ integers above.
            if (ColumnInTable("DiasDeDistanciaAl2025") && !LibConvert.IsNull(mDataRow["DiasDeDistanciaAl2025"]))
                this.DiasDeDistanciaAl2025 = LibConvert.ToInt(mDataRow["DiasDeDistanciaAl2025"].ToString());

            if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()]))
                this.NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();

            // The last date parsed from text. A malformed value here skips only the blocks that
            // come after it.
            if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
                this.FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());


            #endregion
            // From here on, every column is named by a string literal only. The check and the
            // indexer must both use the exact column name as it appears in the row.
            if (ColumnInTable("EnriquecNetooPerdidaFiscal") && !LibConvert.IsNull(mDataRow["EnriquecNetooPerdidaFiscal"]))
                this.EnriquecNetooPerdidaFiscal = LibConvert.ToDec(mDataRow["EnriquecNetooPerdidaFiscal"]);

            // This is a decimal read from the raw cell, like the one above and the several that
            // follow.
            if (ColumnInTable("RentaNetaMundial") && !LibConvert.IsNull(mDataRow["RentaNetaMundial"]))
                this.RentaNetaMundial = LibConvert.ToDec(mDataRow["RentaNetaMundial"]);

            if (ColumnInTable("TotalImpuestoCas18") && !LibConvert.IsNull(mDataRow["TotalImpuestoCas18"]))
                this.TotalImpuestoCas18 = LibConvert.ToDec(mDataRow["TotalImpuestoCas18"]);

            if (ColumnInTable("CreditoDelEjercicioCas19") && !LibConvert.IsNull(mDataRow["CreditoDelEjercicioCas19"]))
                this.CreditoDelEjercicioCas19 = LibConvert.ToDec(mDataRow["CreditoDelEjercicioCas19"]);

            if (ColumnInTable("CrImpuestoIAEDelEjercicio") && !LibConvert.IsNull(mDataRow["CrImpuestoIAEDelEjercicio"]))
                this.CrImpuestoIAEDelEjercicio = LibConvert.ToDec(mDataRow["CrImpuestoIAEDelEjercicio"]);

            if (ColumnInTable("TotalImpuestoLuegoIAE") && !LibConvert.IsNull(mDataRow["TotalImpuestoLuegoIAE"]))
                this.TotalImpuestoLuegoIAE = LibConvert.ToDec(mDataRow["TotalImpuestoLuegoIAE"]);

            if (ColumnInTable("CreditoIAETrasladable") && !LibConvert.IsNull(mDataRow["CreditoIAETrasladable"]))
                this.CreditoIAETrasladable = LibConvert.ToDec(mDataRow["CreditoIAETrasladable"]);

            // The CCP members are all text except CCP_Monto, which is a decimal. CCP_Ejercicio is
            // kept as a string and is not parsed as a date.
            if (ColumnInTable("CCP_NroDeclaracion") && !LibConvert.IsNull(mDataRow["CCP_NroDeclaracion"]))
                this.CCP_NroDeclaracion = mDataRow["CCP_NroDeclaracion"].ToString();

            if (ColumnInTable("CCP_Tributo") && !LibConvert.IsNull(mDataRow["CCP_Tributo"]))
                this.CCP_Tributo = mDataRow["CCP_Tributo"].ToString();

            if (ColumnInTable("CCP_Ejercicio") && !LibConvert.IsNull(mDataRow["CCP_Ejercicio"]))
                this.CCP_Ejercicio = mDataRow["CCP_Ejercicio"].ToString();

            if (ColumnInTable("CCP_Monto") && !LibConvert.IsNull(mDataRow["CCP_Monto"]))
                this.CCP_Monto = LibConvert.ToDec(mDataRow["CCP_Monto"]);

            // Two CCA sets of five columns each follow. Within each set, the four text columns
            // come before the decimal amount.
            if (ColumnInTable("CCA_RifCedente1") && !LibConvert.IsNull(mDataRow["CCA_RifCedente1"]))
                this.CCA_RifCedente1 = mDataRow["CCA_RifCedente1"].ToString();

            if (ColumnInTable("CCA_NroDeclaracion1") && !LibConvert.IsNull(mDataRow["CCA_NroDeclaracion1"]))
                this.CCA_NroDeclaracion1 = mDataRow["CCA_NroDeclaracion1"].ToString();

            if (ColumnInTable("CCA_Tributo1") && !LibConvert.IsNull(mDataRow["CCA_Tributo1"]))
                this.CCA_Tributo1 = mDataRow["CCA_Tributo1"].ToString();

            if (ColumnInTable("CCA_Ejercicio1") && !LibConvert.IsNull(mDataRow["CCA_Ejercicio1"]))
                this.CCA_Ejercicio1 = mDataRow["CCA_Ejercicio1"].ToString();

            if (ColumnInTable("CCA_Monto1") && !LibConvert.IsNull(mDataRow["CCA_Monto1"]))
                this.CCA_Monto1 = LibConvert.ToDec(mDataRow["CCA_Monto1"]);

            // The second CCA set uses the same column types as the first.
            if (ColumnInTable("CCA_RifCedente2") && !LibConvert.IsNull(mDataRow["CCA_RifCedente2"]))
                this.CCA_RifCedente2 = mDataRow["CCA_RifCedente2"].ToString();

            if (ColumnInTable("CCA_NroDeclaracion2") && !LibConvert.IsNull(mDataRow["CCA_NroDeclaracion2"]))
                this.CCA_NroDeclaracion2 = mDataRow["CCA_NroDeclaracion2"].ToString();

            if (ColumnInTable("CCA_Tributo2") && !LibConvert.IsNull(mDataRow["CCA_Tributo2"]))
                this.CCA_Tributo2 = mDataRow["CCA_Tributo2"].ToString();

            if (ColumnInTable("CCA_Ejercicio2") && !LibConvert.IsNull(mDataRow["CCA_Ejercicio2"]))
                this.CCA_Ejercicio2 = mDataRow["CCA_Ejercicio2"].ToString();

            if (ColumnInTable("CCA_Monto2") && !LibConvert.IsNull(mDataRow["CCA_Monto2"]))
                this.CCA_Monto2 = LibConvert.ToDec(mDataRow["CCA_Monto2"]);

            // Four Res sets of five columns each follow. Res_Fecha values stay strings, unlike the
            // date columns parsed earlier, so these blocks cannot raise a FormatException.
            if (ColumnInTable("Res_TipoResolucion1") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion1"]))
                this.Res_TipoResolucion1 = mDataRow["Res_TipoResolucion1"].ToString();

            if (ColumnInTable("Res_RifCedente1") && !LibConvert.IsNull(mDataRow["Res_RifCedente1"]))
                this.Res_RifCedente1 = mDataRow["Res_RifCedente1"].ToString();

            if (ColumnInTable("Res_NroResolucion1") && !LibConvert.IsNull(mDataRow["Res_NroResolucion1"]))
                this.Res_NroResolucion1 = mDataRow["Res_NroResolucion1"].ToString();

            if (ColumnInTable("Res_Fecha1") && !LibConvert.IsNull(mDataRow["Res_Fecha1"]))
                this.Res_Fecha1 = mDataRow["Res_Fecha1"].ToString();

            if (ColumnInTable("Res_Monto1") && !LibConvert.IsNull(mDataRow["Res_Monto1"]))
                this.Res_Monto1 = LibConvert.ToDec(mDataRow["Res_Monto1"]);

            // The second Res set uses the same types as the first.
            if (ColumnInTable("Res_TipoResolucion2") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion2"]))
                this.Res_TipoResolucion2 = mDataRow["Res_TipoResolucion2"].ToString();

            if (ColumnInTable("Res_RifCedente2") && !LibConvert.IsNull(mDataRow["Res_RifCedente2"]))
                this.Res_RifCedente2 = mDataRow["Res_RifCedente2"].ToString();

            if (ColumnInTable("Res_NroResolucion2") && !LibConvert.IsNull(mDataRow["Res_NroResolucion2"]))
                this.Res_NroResolucion2 = mDataRow["Res_NroResolucion2"].ToString();

            if (ColumnInTable("Res_Fecha2") && !LibConvert.IsNull(mDataRow["Res_Fecha2"]))
                this.Res_Fecha2 = mDataRow["Res_Fecha2"].ToString();

            if (ColumnInTable("Res_Monto2") && !LibConvert.IsNull(mDataRow["Res_Monto2"]))
                this.Res_Monto2 = LibConvert.ToDec(mDataRow["Res_Monto2"]);

            // The third Res set uses the same types as the first.
            if (ColumnInTable("Res_TipoResolucion3") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion3"]))
                this.Res_TipoResolucion3 = mDataRow["Res_TipoResolucion3"].ToString();

            if (ColumnInTable("Res_RifCedente3") && !LibConvert.IsNull(mDataRow["Res_RifCedente3"]))
                this.Res_RifCedente3 = mDataRow["Res_RifCedente3"].ToString();

            if (ColumnInTable("Res_NroResolucion3") && !LibConvert.IsNull(mDataRow["Res_NroResolucion3"]))
                this.Res_NroResolucion3 = mDataRow["Res_NroResolucion3"].ToString();

            if (ColumnInTable("Res_Fecha3") && !LibConvert.IsNull(mDataRow["Res_Fecha3"]))
                this.Res_Fecha3 = mDataRow["Res_Fecha3"].ToString();

            if (ColumnInTable("Res_Monto3") && !LibConvert.IsNull(mDataRow["Res_Monto3"]))
                this.Res_Monto3 = LibConvert.ToDec(mDataRow["Res_Monto3"]);

            // The fourth Res set uses the same types as the first.
            if (ColumnInTable("Res_TipoResolucion4") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion4"]))
                this.Res_TipoResolucion4 = mDataRow["Res_TipoResolucion4"].ToString();

            if (ColumnInTable("Res_RifCedente4") && !LibConvert.IsNull(mDataRow["Res_RifCedente4"]))
                this.Res_RifCedente4 = mDataRow["Res_RifCedente4"].ToString();

            if (ColumnInTable("Res_NroResolucion4") && !LibConvert.IsNull(mDataRow["Res_NroResolucion4"]))
                this.Res_NroResolucion4 = mDataRow["Res_NroResolucion4"].ToString();

            if (ColumnInTable("Res_Fecha4") && !LibConvert.IsNull(mDataRow["Res_Fecha4"]))
                this.Res_Fecha4 = mDataRow["Res_Fecha4"].ToString();

            if (ColumnInTable("Res_Monto4") && !LibConvert.IsNull(mDataRow["Res_Monto4"]))
                this.Res_Monto4 = LibConvert.ToDec(mDataRow["Res_Monto4"]);

            // The compensation total is loaded as stored. It is not summed here from the CCA or
            // Res amounts.
            if (ColumnInTable("TotalCompensacion") && !LibConvert.IsNull(mDataRow["TotalCompensacion"]))
                this.TotalCompensacion = LibConvert.ToDec(mDataRow["TotalCompensacion"]);

            // ImpuestoAPagarLuegoCompensacionC31 and ImpPagadoExcesoNoCompensadoC32 are each
            // loaded independently as decimals.
            if (ColumnInTable("ImpuestoAPagarLuegoCompensacionC31") && !LibConvert.IsNull(mDataRow["ImpuestoAPagarLuegoCompensacionC31"]))
                this.ImpuestoAPagarLuegoCompensacionC31 = LibConvert.ToDec(mDataRow["ImpuestoAPagarLuegoCompensacionC31"]);

            if (ColumnInTable("ImpPagadoExcesoNoCompensadoC32") && !LibConvert.IsNull(mDataRow["ImpPagadoExcesoNoCompensadoC32"]))
                this.ImpPagadoExcesoNoCompensadoC32 = LibConvert.ToDec(mDataRow["ImpPagadoExcesoNoCompensadoC32"]);

            // The ET_ set matches FechaAntDesde through EnriquecNetoEstimado read earlier, with
            // the same conversion for each column. It writes to separate ET_ members, so loading
            // one set never touches the other.
            if (ColumnInTable("ET_FechaAntDesde") && !LibConvert.IsNull(mDataRow["ET_FechaAntDesde"]))
                this.ET_FechaAntDesde = Convert.ToDateTime(mDataRow["ET_FechaAntDesde"].ToString());

            if (ColumnInTable("ET_FechaAntHasta") && !LibConvert.IsNull(mDataRow["ET_FechaAntHasta"]))
                this.ET_FechaAntHasta = Convert.ToDateTime(mDataRow["ET_FechaAntHasta"].ToString());

            // As with HDeclAnterior and NoDeclAnterior, these two are copied as text.
            if (ColumnInTable("ET_HDeclAnterior") && !LibConvert.IsNull(mDataRow["ET_HDeclAnterior"]))
                this.ET_HDeclAnterior = mDataRow["ET_HDeclAnterior"].ToString();

            if (ColumnInTable("ET_NoDeclAnterior") && !LibConvert.IsNull(mDataRow["ET_NoDeclAnterior"]))
                this.ET_NoDeclAnterior = mDataRow["ET_NoDeclAnterior"].ToString();

            // The three ET_ enrichment amounts use the raw-cell decimal path.
            if (ColumnInTable("ET_EnriquecGlobalNeto") && !LibConvert.IsNull(mDataRow["ET_EnriquecGlobalNeto"]))
                this.ET_EnriquecGlobalNeto = LibConvert.ToDec(mDataRow["ET_EnriquecGlobalNeto"]);

            if (ColumnInTable("ET_EnriquecGlobalNetoAjustado") && !LibConvert.IsNull(mDataRow["ET_EnriquecGlobalNetoAjustado"]))
                this.ET_EnriquecGlobalNetoAjustado = LibConvert.ToDec(mDataRow["ET_EnriquecGlobalNetoAjustado"]);

            // This is the last column read. The method returns nothing and gives no sign of which
            // columns were found and which were skipped.
            if (ColumnInTable("ET_EnriquecNetoEstimado") && !LibConvert.IsNull(mDataRow["ET_EnriquecNetoEstimado"]))
                this.ET_EnriquecNetoEstimado = LibConvert.ToDec(mDataRow["ET_EnriquecNetoEstimado"]);
        }
    }
}
