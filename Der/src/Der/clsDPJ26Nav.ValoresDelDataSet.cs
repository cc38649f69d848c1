/*
 * Copies one database row into the many typed properties of clsDPJ26Nav, one optional column at a
 * time. A single method does all the work: for each column it asks ColumnInTable about the name,
 * then checks that the cell holds a value, and only then converts and assigns it. Most column
 * names come from GetFN_ accessors, and a few are written as literal strings. The conversion
 * depends on the target type: LibConvert.ToInt, LibConvert.ToDec, LibConvert.SNToBool,
 * Convert.ToDateTime or plain ToString. A property whose column is skipped is not touched, so it
 * keeps whatever it held before the call.
 */
using System;
using LibCyretra.Base;

namespace Der
{
	public partial class clsDPJ26Nav
	{
		/// <summary>
		/// Loads the object's state from mDataRow. No property is reset before the copy, so calling
		/// this on an object that already holds values merges the row into them. For example, a row
		/// without a TotalPerdidas column leaves the earlier TotalPerdidas in place while the other
		/// columns overwrite their properties. A caller that wants only the row's values has to
		/// clear the properties beforehand. No block reads a value written by another block in this
		/// method, so the blocks do not depend on each other's order.
		/// </summary>
		public override void SetValuesWithDataSet()
		{
			// With no row there is nothing to copy. Returning here leaves every property as it
			// was, and it also keeps the guards below from indexing a null reference.
			if (mDataRow == null)
			{
				return;
			}
			// Every block below uses this same two-step guard. The && short-circuits, so the cell
			// is indexed only after ColumnInTable accepts the name. The value is converted only
			// when LibConvert.IsNull says the cell is not empty. When ColumnInTable rejects a
			// name, the matching property is skipped, so a row from a narrower query can leave out
			// any of these columns.
			if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
			{
				// Integer columns are turned into text first and then parsed by LibConvert.ToInt.
				// For example, a cell holding 12 becomes the text 12 and then the integer 12. The
				// decimal columns further down skip the ToString step and pass the raw cell object
				// to LibConvert.ToDec instead.
				ConsecutivoCompania =  LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
			}
			if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
			{
				// ConsecutivoPlanilla is loaded like ConsecutivoCompania, and nothing here checks
				// either value for zero or a negative number. A stored 0 is copied as 0.
				ConsecutivoPlanilla =  LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
			}
			if (ColumnInTable(GetFN_EjercicioHasta()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioHasta()]))
			{
				// Dates make a round trip through text: ToString renders the cell, and
				// Convert.ToDateTime parses that text using the current culture. Because both
				// steps use the same culture, a date value comes back unchanged except for
				// fractions of a second, which the default text form drops. A text cell in a
				// format the culture cannot read makes Convert.ToDateTime throw FormatException.
				// That ends the method, with the earlier properties already assigned and the later
				// ones untouched.
				EjercicioHasta =  Convert.ToDateTime(mDataRow[GetFN_EjercicioHasta()].ToString());
			}
			if (ColumnInTable(GetFN_EjercicioDesde()) && !LibConvert.IsNull(mDataRow[GetFN_EjercicioDesde()]))
			{
				// EjercicioDesde is read after EjercicioHasta, but nothing here compares the two.
				// A row whose start date falls after its end date is copied exactly as stored.
				EjercicioDesde =  Convert.ToDateTime(mDataRow[GetFN_EjercicioDesde()].ToString());
			}
			if (ColumnInTable(GetFN_MontoUnidadTributaria()) && !LibConvert.IsNull(mDataRow[GetFN_MontoUnidadTributaria()]))
			{
				// Amounts go to LibConvert.ToDec as the raw cell object, not through ToString
				// here. So a numeric cell such as 1500.75 reaches the property without this method
				// formatting it as text first.
				MontoUnidadTributaria =  LibConvert.ToDec(mDataRow[GetFN_MontoUnidadTributaria()]);
			}
			if (ColumnInTable(GetFN_TienePapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_TienePapelesDeTrabajo()]))
			{
				// Flag columns are read as text and turned into a bool by LibConvert.SNToBool. The
				// same pattern is used for CompensarPerdidasTerr2002, EsDeclSustitutiva and
				// ProrrogaParaDeclarar below.
				TienePapelesDeTrabajo =  LibConvert.SNToBool(mDataRow[GetFN_TienePapelesDeTrabajo()].ToString());
			}
			if (ColumnInTable(GetFN_CompensarPerdidasTerr2002()) && !LibConvert.IsNull(mDataRow[GetFN_CompensarPerdidasTerr2002()]))
			{
				CompensarPerdidasTerr2002 =  LibConvert.SNToBool(mDataRow[GetFN_CompensarPerdidasTerr2002()].ToString());
			}
			if (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()]))
			{
				// ConsecutivoPapelesDeTrabajo is loaded whether or not TienePapelesDeTrabajo was
				// set above. The flag does not control whether this number is read.
				ConsecutivoPapelesDeTrabajo =  LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()].ToString());
			}
			if (ColumnInTable(GetFN_EsDeclSustitutiva()) && !LibConvert.IsNull(mDataRow[GetFN_EsDeclSustitutiva()]))
			{
				EsDeclSustitutiva =  LibConvert.SNToBool(mDataRow[GetFN_EsDeclSustitutiva()].ToString());
			}
			if (ColumnInTable(GetFN_AnteriorH()) && !LibConvert.IsNull(mDataRow[GetFN_AnteriorH()]))
			{
				// Text columns such as AnteriorH are copied with ToString, with no trimming and no
				// length check. Any padding or spacing stored in the cell ends up in the property
				// unchanged.
				AnteriorH =  mDataRow[GetFN_AnteriorH()].ToString();
			}
			if (ColumnInTable(GetFN_NoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_NoPlanilla()]))
			{
				NoPlanilla =  mDataRow[GetFN_NoPlanilla()].ToString();
			}
			if (ColumnInTable(GetFN_FechaDeclSustitutiva()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeclSustitutiva()]))
			{
				// FechaDeclSustitutiva is read whenever its cell has a value, whatever
				// EsDeclSustitutiva holds. The flag and the date are loaded independently of each
				// other.
				FechaDeclSustitutiva =  Convert.ToDateTime(mDataRow[GetFN_FechaDeclSustitutiva()].ToString());
			}
			if (ColumnInTable(GetFN_ProrrogaParaDeclarar()) && !LibConvert.IsNull(mDataRow[GetFN_ProrrogaParaDeclarar()]))
			{
				ProrrogaParaDeclarar =  LibConvert.SNToBool(mDataRow[GetFN_ProrrogaParaDeclarar()].ToString());
			}
			if (ColumnInTable(GetFN_NoResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_NoResolucion()]))
			{
				// NoResolucion and the FechaResolucion that follows are likewise read without
				// regard to ProrrogaParaDeclarar. Each one depends only on its own column and
				// cell.
				NoResolucion =  mDataRow[GetFN_NoResolucion()].ToString();
			}
			if (ColumnInTable(GetFN_FechaResolucion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaResolucion()]))
			{
				FechaResolucion =  Convert.ToDateTime(mDataRow[GetFN_FechaResolucion()].ToString());
			}
			if (ColumnInTable(GetFN_EnriqoPerdidaFiscalTerritorial()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()]))
			{
				// A long run of decimal amounts starts here, all with the same guard and
				// LibConvert.ToDec. None is derived from another inside this method, so totals
				// such as TotalPerdidas are taken as stored rather than recomputed from their
				// parts.
				EnriqoPerdidaFiscalTerritorial =  LibConvert.ToDec(mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()]);
			}
			if (ColumnInTable(GetFN_TotalPerdidas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalPerdidas()]))
			{
				TotalPerdidas =  LibConvert.ToDec(mDataRow[GetFN_TotalPerdidas()]);
			}
			if (ColumnInTable(GetFN_EnriqGravablePerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqGravablePerdidaFiscal()]))
			{
				EnriqGravablePerdidaFiscal =  LibConvert.ToDec(mDataRow[GetFN_EnriqGravablePerdidaFiscal()]);
			}
			if (ColumnInTable(GetFN_EnriqoPerdidaFiscalExtraTerrit()) && !LibConvert.IsNull(mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()]))
			{
				EnriqoPerdidaFiscalExtraTerrit =  LibConvert.ToDec(mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()]);
			}
			if (ColumnInTable(GetFN_RentaMundialGravableoPerdidaFiscal()) && !LibConvert.IsNull(mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()]))
			{
				RentaMundialGravableoPerdidaFiscal =  LibConvert.ToDec(mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()]);
			}
			if (ColumnInTable(GetFN_ImpuestoSegunTarifas()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoSegunTarifas()]))
			{
				ImpuestoSegunTarifas =  LibConvert.ToDec(mDataRow[GetFN_ImpuestoSegunTarifas()]);
			}
			if (ColumnInTable(GetFN_ImpuestoAcredPagadoEnElExterior()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()]))
			{
				ImpuestoAcredPagadoEnElExterior =  LibConvert.ToDec(mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()]);
			}
			if (ColumnInTable(GetFN_TotalImpuestoDeterminado()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoDeterminado()]))
			{
				TotalImpuestoDeterminado =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoDeterminado()]);
			}
			if (ColumnInTable(GetFN_TBImp_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TBImp_EnriquecimientoGravable()]))
			{
				// The TBImp_ and TImpB_ columns and the matching Total fields, for
				// EnriquecimientoGravable and GananciasFortuitas, are separate columns. The method
				// never checks that a total equals the pieces it sits beside.
				TBImp_EnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_TBImp_EnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_TImpB_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TImpB_EnriquecimientoGravable()]))
			{
				TImpB_EnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_TImpB_EnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_TotalEnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEnriquecimientoGravable()]))
			{
				TotalEnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_TotalEnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_TBImp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TBImp_GananciasFortuitas()]))
			{
				TBImp_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_TBImp_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_TImpB_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TImpB_GananciasFortuitas()]))
			{
				TImpB_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_TImpB_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_TotalGananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalGananciasFortuitas()]))
			{
				TotalGananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_TotalGananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_ExBImp_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_ExBImp_EnriquecimientoGravable()]))
			{
				// The Ex-prefixed and Acr_ columns for EnriquecimientoGravable are independent
				// decimals. TotalEnriqGravableExtra, read just after them, is copied from its own
				// column rather than summed from them.
				ExBImp_EnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_ExBImp_EnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_ExImpB_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpB_EnriquecimientoGravable()]))
			{
				ExImpB_EnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_ExImpB_EnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_Acr_EnriquecimientoGravable()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_EnriquecimientoGravable()]))
			{
				Acr_EnriquecimientoGravable =  LibConvert.ToDec(mDataRow[GetFN_Acr_EnriquecimientoGravable()]);
			}
			if (ColumnInTable(GetFN_TotalEnriqGravableExtra()) && !LibConvert.IsNull(mDataRow[GetFN_TotalEnriqGravableExtra()]))
			{
				TotalEnriqGravableExtra =  LibConvert.ToDec(mDataRow[GetFN_TotalEnriqGravableExtra()]);
			}
			if (ColumnInTable(GetFN_BImp_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_DividendosMineros()]))
			{
				// Dividend figures come in groups of four per kind: BImp_, ImpB_, Acr_ and
				// ImpProp_. There is one group each for mining, petroleum and other dividends.
				// Each field has its own guard, so a group can load partly when only some of its
				// cells are filled.
				BImp_DividendosMineros =  LibConvert.ToDec(mDataRow[GetFN_BImp_DividendosMineros()]);
			}
			if (ColumnInTable(GetFN_ImpB_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_DividendosMineros()]))
			{
				ImpB_DividendosMineros =  LibConvert.ToDec(mDataRow[GetFN_ImpB_DividendosMineros()]);
			}
			if (ColumnInTable(GetFN_Acr_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_DividendosMineros()]))
			{
				Acr_DividendosMineros =  LibConvert.ToDec(mDataRow[GetFN_Acr_DividendosMineros()]);
			}
			if (ColumnInTable(GetFN_ImpProp_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_DividendosMineros()]))
			{
				ImpProp_DividendosMineros =  LibConvert.ToDec(mDataRow[GetFN_ImpProp_DividendosMineros()]);
			}
			if (ColumnInTable(GetFN_BImp_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_DividendosPetroleros()]))
			{
				BImp_DividendosPetroleros =  LibConvert.ToDec(mDataRow[GetFN_BImp_DividendosPetroleros()]);
			}
			if (ColumnInTable(GetFN_ImpB_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_DividendosPetroleros()]))
			{
				ImpB_DividendosPetroleros =  LibConvert.ToDec(mDataRow[GetFN_ImpB_DividendosPetroleros()]);
			}
			if (ColumnInTable(GetFN_Acr_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_DividendosPetroleros()]))
			{
				Acr_DividendosPetroleros =  LibConvert.ToDec(mDataRow[GetFN_Acr_DividendosPetroleros()]);
			}
			if (ColumnInTable(GetFN_ImpProp_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_DividendosPetroleros()]))
			{
				ImpProp_DividendosPetroleros =  LibConvert.ToDec(mDataRow[GetFN_ImpProp_DividendosPetroleros()]);
			}
			if (ColumnInTable(GetFN_BImp_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_BImp_OtrosDividendos()]))
			{
				BImp_OtrosDividendos =  LibConvert.ToDec(mDataRow[GetFN_BImp_OtrosDividendos()]);
			}
			if (ColumnInTable(GetFN_ImpB_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_ImpB_OtrosDividendos()]))
			{
				ImpB_OtrosDividendos =  LibConvert.ToDec(mDataRow[GetFN_ImpB_OtrosDividendos()]);
			}
			if (ColumnInTable(GetFN_Acr_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_Acr_OtrosDividendos()]))
			{
				Acr_OtrosDividendos =  LibConvert.ToDec(mDataRow[GetFN_Acr_OtrosDividendos()]);
			}
			if (ColumnInTable(GetFN_ImpProp_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_ImpProp_OtrosDividendos()]))
			{
				ImpProp_OtrosDividendos =  LibConvert.ToDec(mDataRow[GetFN_ImpProp_OtrosDividendos()]);
			}
			if (ColumnInTable(GetFN_ExBImp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExBImp_GananciasFortuitas()]))
			{
				// The Ex-prefixed GananciasFortuitas group repeats the four-field layout of the
				// dividend groups above, and each cell is again copied as a plain decimal.
				ExBImp_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_ExBImp_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_ExImpB_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpB_GananciasFortuitas()]))
			{
				ExImpB_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_ExImpB_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_ExAcr_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExAcr_GananciasFortuitas()]))
			{
				ExAcr_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_ExAcr_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_ExImpProp_GananciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_ExImpProp_GananciasFortuitas()]))
			{
				ExImpProp_GananciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_ExImpProp_GananciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_TotalImpuestoProporcional()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoProporcional()]))
			{
				// The tax totals and deductions from TotalImpuestoProporcional to
				// TotalImpuestoDelEjercicio are copied exactly as stored. A stored total of 0 and
				// a missing column behave differently here. The 0 overwrites the property, while
				// the missing column leaves the previous value in place.
				TotalImpuestoProporcional =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoProporcional()]);
			}
			if (ColumnInTable(GetFN_TotalImpuestoAutoliqAntesRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()]))
			{
				TotalImpuestoAutoliqAntesRebajas =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()]);
			}
			if (ColumnInTable(GetFN_RebajasPorInversiones()) && !LibConvert.IsNull(mDataRow[GetFN_RebajasPorInversiones()]))
			{
				RebajasPorInversiones =  LibConvert.ToDec(mDataRow[GetFN_RebajasPorInversiones()]);
			}
			if (ColumnInTable(GetFN_OtrasRebajas()) && !LibConvert.IsNull(mDataRow[GetFN_OtrasRebajas()]))
			{
				OtrasRebajas =  LibConvert.ToDec(mDataRow[GetFN_OtrasRebajas()]);
			}
			if (ColumnInTable(GetFN_TotalRebajasAlImptoAutoliquidado()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()]))
			{
				TotalRebajasAlImptoAutoliquidado =  LibConvert.ToDec(mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()]);
			}
			if (ColumnInTable(GetFN_TotalImpuestoDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoDelEjercicio()]))
			{
				TotalImpuestoDelEjercicio =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoDelEjercicio()]);
			}
			if (ColumnInTable(GetFN_ImpuestosRetenidosEnElEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()]))
			{
				ImpuestosRetenidosEnElEjercicio =  LibConvert.ToDec(mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()]);
			}
			if (ColumnInTable(GetFN_AnticipoPorEnajDeInmuebles()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoPorEnajDeInmuebles()]))
			{
				// AnticipoPorEnajDeInmuebles is a decimal, but AnticipoImpPlanillaNro, read right
				// after it, is kept as text. Keep the two types apart when moving values between
				// these properties.
				AnticipoPorEnajDeInmuebles =  LibConvert.ToDec(mDataRow[GetFN_AnticipoPorEnajDeInmuebles()]);
			}
			if (ColumnInTable(GetFN_AnticipoImpPlanillaNro()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoImpPlanillaNro()]))
			{
				// The form number is copied as the cell's own text. Whatever characters the column
				// stores, leading zeros included, stay in the property.
				AnticipoImpPlanillaNro =  mDataRow[GetFN_AnticipoImpPlanillaNro()].ToString();
			}
			// NroPlanillaSustitutiva, like the other columns named by a literal string in this
			// method, is not looked up through a GetFN_ accessor. If the column is renamed, this
			// string must be edited here, and both occurrences in the guard and the assignment
			// have to change together.
			if (ColumnInTable("NroPlanillaSustitutiva") && !LibConvert.IsNull(mDataRow["NroPlanillaSustitutiva"]))
			{
				NroPlanillaSustitutiva =  mDataRow["NroPlanillaSustitutiva"].ToString();
			}
			if (ColumnInTable(GetFN_AnticipoPagadoEnEstimada()) && !LibConvert.IsNull(mDataRow[GetFN_AnticipoPagadoEnEstimada()]))
			{
				AnticipoPagadoEnEstimada =  LibConvert.ToDec(mDataRow[GetFN_AnticipoPagadoEnEstimada()]);
			}
			if (ColumnInTable(GetFN_ImpuestoPagadoEnDecSustituida()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()]))
			{
				ImpuestoPagadoEnDecSustituida =  LibConvert.ToDec(mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()]);
			}
			if (ColumnInTable(GetFN_TotalAnticipos()) && !LibConvert.IsNull(mDataRow[GetFN_TotalAnticipos()]))
			{
				// TotalAnticipos is read from its own column, not added up from
				// AnticipoPagadoEnEstimada, ImpuestoPagadoEnDecSustituida and the other advance
				// amounts.
				TotalAnticipos =  LibConvert.ToDec(mDataRow[GetFN_TotalAnticipos()]);
			}
			if (ColumnInTable(GetFN_TotalImpuesto()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuesto()]))
			{
				TotalImpuesto =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuesto()]);
			}
			if (ColumnInTable(GetFN_CreditoDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_CreditoDelEjercicio()]))
			{
				CreditoDelEjercicio =  LibConvert.ToDec(mDataRow[GetFN_CreditoDelEjercicio()]);
			}
			if (ColumnInTable(GetFN_CrImpuestoIAEAcumulado()) && !LibConvert.IsNull(mDataRow[GetFN_CrImpuestoIAEAcumulado()]))
			{
				// The IAE credit fields are plain copies. CreditoIAETrasladable is not computed
				// here from CrImpuestoIAEAcumulado and CrImpuestoIAEDelEjercicio.
				CrImpuestoIAEAcumulado =  LibConvert.ToDec(mDataRow[GetFN_CrImpuestoIAEAcumulado()]);
			}
			if (ColumnInTable(GetFN_CrImpuestoIAEDelEjercicio()) && !LibConvert.IsNull(mDataRow[GetFN_CrImpuestoIAEDelEjercicio()]))
			{
				CrImpuestoIAEDelEjercicio =  LibConvert.ToDec(mDataRow[GetFN_CrImpuestoIAEDelEjercicio()]);
			}
			if (ColumnInTable(GetFN_TotalImpuestoLuegoIAE()) && !LibConvert.IsNull(mDataRow[GetFN_TotalImpuestoLuegoIAE()]))
			{
				TotalImpuestoLuegoIAE =  LibConvert.ToDec(mDataRow[GetFN_TotalImpuestoLuegoIAE()]);
			}
			if (ColumnInTable(GetFN_CreditoIAETrasladable()) && !LibConvert.IsNull(mDataRow[GetFN_CreditoIAETrasladable()]))
			{
				CreditoIAETrasladable =  LibConvert.ToDec(mDataRow[GetFN_CreditoIAETrasladable()]);
			}
			if (ColumnInTable(GetFN_ImpPagadoExcesoEjercAnteriores()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()]))
			{
				ImpPagadoExcesoEjercAnteriores =  LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()]);
			}
			if (ColumnInTable(GetFN_ImpPagadoExcesoACompensar()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoACompensar()]))
			{
				ImpPagadoExcesoACompensar =  LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoACompensar()]);
			}
			if (ColumnInTable("ImpuestoAPagarAntesCompensacion") && !LibConvert.IsNull(mDataRow["ImpuestoAPagarAntesCompensacion"]))
			{
				// ImpuestoAPagarAntesCompensacion is addressed by literal name. The offset records
				// that follow also use literal names, so each spelling has to match the column
				// exactly for its property to load.
				ImpuestoAPagarAntesCompensacion =  LibConvert.ToDec(mDataRow["ImpuestoAPagarAntesCompensacion"]);
			}
			if (ColumnInTable("CCP_NroDeclaracion") && !LibConvert.IsNull(mDataRow["CCP_NroDeclaracion"]))
			{
				// The CCP_ fields form one record, and the CCA_ fields form two numbered records,
				// 1 and 2. In each record the declaration number, tax, period and any RIF stay as
				// text, and only the Monto field is a decimal. Each field has its own guard, so a
				// partly filled record leaves its empty fields at their prior values.
				CCP_NroDeclaracion =  mDataRow["CCP_NroDeclaracion"].ToString();
			}
			if (ColumnInTable("CCP_Tributo") && !LibConvert.IsNull(mDataRow["CCP_Tributo"]))
			{
				CCP_Tributo =  mDataRow["CCP_Tributo"].ToString();
			}
			if (ColumnInTable("CCP_Ejercicio") && !LibConvert.IsNull(mDataRow["CCP_Ejercicio"]))
			{
				CCP_Ejercicio =  mDataRow["CCP_Ejercicio"].ToString();
			}
			if (ColumnInTable("CCP_Monto") && !LibConvert.IsNull(mDataRow["CCP_Monto"]))
			{
				CCP_Monto =  LibConvert.ToDec(mDataRow["CCP_Monto"]);
			}
			if (ColumnInTable("CCA_RifCedente1") && !LibConvert.IsNull(mDataRow["CCA_RifCedente1"]))
			{
				CCA_RifCedente1 =  mDataRow["CCA_RifCedente1"].ToString();
			}
			if (ColumnInTable("CCA_NroDeclaracion1") && !LibConvert.IsNull(mDataRow["CCA_NroDeclaracion1"]))
			{
				CCA_NroDeclaracion1 =  mDataRow["CCA_NroDeclaracion1"].ToString();
			}
			if (ColumnInTable("CCA_Tributo1") && !LibConvert.IsNull(mDataRow["CCA_Tributo1"]))
			{
				CCA_Tributo1 =  mDataRow["CCA_Tributo1"].ToString();
			}
			if (ColumnInTable("CCA_Ejercicio1") && !LibConvert.IsNull(mDataRow["CCA_Ejercicio1"]))
			{
				CCA_Ejercicio1 =  mDataRow["CCA_Ejercicio1"].ToString();
			}
			if (ColumnInTable("CCA_Monto1") && !LibConvert.IsNull(mDataRow["CCA_Monto1"]))
			{
				CCA_Monto1 =  LibConvert.ToDec(mDataRow["CCA_Monto1"]);
			}
			if (ColumnInTable("CCA_RifCedente2") && !LibConvert.IsNull(mDataRow["CCA_RifCedente2"]))
			{
				CCA_RifCedente2 =  mDataRow["CCA_RifCedente2"].ToString();
			}
			if (ColumnInTable("CCA_NroDeclaracion2") && !LibConvert.IsNull(mDataRow["CCA_NroDeclaracion2"]))
			{
				CCA_NroDeclaracion2 =  mDataRow["CCA_NroDeclaracion2"].ToString();
			}
			if (ColumnInTable("CCA_Tributo2") && !LibConvert.IsNull(mDataRow["CCA_Tributo2"]))
			{
				CCA_Tributo2 =  mDataRow["CCA_Tributo2"].ToString();
			}
			if (ColumnInTable("CCA_Ejercicio2") && !LibConvert.IsNull(mDataRow["CCA_Ejercicio2"]))
			{
				CCA_Ejercicio2 =  mDataRow["CCA_Ejercicio2"].ToString();
			}
			if (ColumnInTable("CCA_Monto2") && !LibConvert.IsNull(mDataRow["CCA_Monto2"]))
			{
				CCA_Monto2 =  LibConvert.ToDec(mDataRow["CCA_Monto2"]);
			}
			if (ColumnInTable("Res_TipoResolucion1") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion1"]))
			{
				// Four numbered Res_ records follow, each with a type, an RIF, a resolution
				// number, a date and an amount. The amounts use LibConvert.ToDec like the other
				// decimals in this method.
				Res_TipoResolucion1 =  mDataRow["Res_TipoResolucion1"].ToString();
			}
			if (ColumnInTable("Res_RifCedente1") && !LibConvert.IsNull(mDataRow["Res_RifCedente1"]))
			{
				Res_RifCedente1 =  mDataRow["Res_RifCedente1"].ToString();
			}
			if (ColumnInTable("Res_NroResolucion1") && !LibConvert.IsNull(mDataRow["Res_NroResolucion1"]))
			{
				Res_NroResolucion1 =  mDataRow["Res_NroResolucion1"].ToString();
			}
			if (ColumnInTable("Res_Fecha1") && !LibConvert.IsNull(mDataRow["Res_Fecha1"]))
			{
				// Res_Fecha fields are stored as strings with no parsing, unlike the DateTime
				// properties elsewhere. For a date-typed cell, ToString produces the current
				// culture's text, so the same row can give a different string under different
				// culture settings.
				Res_Fecha1 =  mDataRow["Res_Fecha1"].ToString();
			}
			if (ColumnInTable("Res_Monto1") && !LibConvert.IsNull(mDataRow["Res_Monto1"]))
			{
				Res_Monto1 =  LibConvert.ToDec(mDataRow["Res_Monto1"]);
			}
			if (ColumnInTable("Res_TipoResolucion2") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion2"]))
			{
				Res_TipoResolucion2 =  mDataRow["Res_TipoResolucion2"].ToString();
			}
			if (ColumnInTable("Res_RifCedente2") && !LibConvert.IsNull(mDataRow["Res_RifCedente2"]))
			{
				Res_RifCedente2 =  mDataRow["Res_RifCedente2"].ToString();
			}
			if (ColumnInTable("Res_NroResolucion2") && !LibConvert.IsNull(mDataRow["Res_NroResolucion2"]))
			{
				Res_NroResolucion2 =  mDataRow["Res_NroResolucion2"].ToString();
			}
			if (ColumnInTable("Res_Fecha2") && !LibConvert.IsNull(mDataRow["Res_Fecha2"]))
			{
				Res_Fecha2 =  mDataRow["Res_Fecha2"].ToString();
			}
			if (ColumnInTable("Res_Monto2") && !LibConvert.IsNull(mDataRow["Res_Monto2"]))
			{
				Res_Monto2 =  LibConvert.ToDec(mDataRow["Res_Monto2"]);
			}
			if (ColumnInTable("Res_TipoResolucion3") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion3"]))
			{
				Res_TipoResolucion3 =  mDataRow["Res_TipoResolucion3"].ToString();
			}
			if (ColumnInTable("Res_RifCedente3") && !LibConvert.IsNull(mDataRow["Res_RifCedente3"]))
			{
				Res_RifCedente3 =  mDataRow["Res_RifCedente3"].ToString();
			}
			if (ColumnInTable("Res_NroResolucion3") && !LibConvert.IsNull(mDataRow["Res_NroResolucion3"]))
			{
				Res_NroResolucion3 =  mDataRow["Res_NroResolucion3"].ToString();
			}
			if (ColumnInTable("Res_Fecha3") && !LibConvert.IsNull(mDataRow["Res_Fecha3"]))
			{
				Res_Fecha3 =  mDataRow["Res_Fecha3"].ToString();
			}
			if (ColumnInTable("Res_Monto3") && !LibConvert.IsNull(mDataRow["Res_Monto3"]))
			{
				Res_Monto3 =  LibConvert.ToDec(mDataRow["Res_Monto3"]);
			}
			if (ColumnInTable("Res_TipoResolucion4") && !LibConvert.IsNull(mDataRow["Res_TipoResolucion4"]))
			{
				Res_TipoResolucion4 =  mDataRow["Res_TipoResolucion4"].ToString();
			}
			if (ColumnInTable("Res_RifCedente4") && !LibConvert.IsNull(mDataRow["Res_RifCedente4"]))
			{
				Res_RifCedente4 =  mDataRow["Res_RifCedente4"].ToString();
			}
			if (ColumnInTable("Res_NroResolucion4") && !LibConvert.IsNull(mDataRow["Res_NroResolucion4"]))
			{
				Res_NroResolucion4 =  mDataRow["Res_NroResolucion4"].ToString();
			}
			if (ColumnInTable("Res_Fecha4") && !LibConvert.IsNull(mDataRow["Res_Fecha4"]))
			{
				Res_Fecha4 =  mDataRow["Res_Fecha4"].ToString();
			}
			if (ColumnInTable("Res_Monto4") && !LibConvert.IsNull(mDataRow["Res_Monto4"]))
			{
				Res_Monto4 =  LibConvert.ToDec(mDataRow["Res_Monto4"]);
			}
			if (ColumnInTable("TotalCompensacion") && !LibConvert.IsNull(mDataRow["TotalCompensacion"]))
			{
				// TotalCompensacion is read as stored. It is not summed here from CCP_Monto,
				// CCA_Monto1 and CCA_Monto2, or from the Res_Monto fields.
				TotalCompensacion =  LibConvert.ToDec(mDataRow["TotalCompensacion"]);
			}
			if (ColumnInTable(GetFN_ImpuestoAPagarLuegoCompensacion()) && !LibConvert.IsNull(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacion()]))
			{
				// ImpuestoAPagarLuegoCompensacion and ImpPagadoExcesoNoCompensado come back to the
				// GetFN_ accessors and are copied without any link to TotalCompensacion.
				ImpuestoAPagarLuegoCompensacion =  LibConvert.ToDec(mDataRow[GetFN_ImpuestoAPagarLuegoCompensacion()]);
			}
			if (ColumnInTable(GetFN_ImpPagadoExcesoNoCompensado()) && !LibConvert.IsNull(mDataRow[GetFN_ImpPagadoExcesoNoCompensado()]))
			{
				ImpPagadoExcesoNoCompensado =  LibConvert.ToDec(mDataRow[GetFN_ImpPagadoExcesoNoCompensado()]);
			}
			if (ColumnInTable(GetFN_Periodo1desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo1desde()]))
			{
				// Three loss periods follow, each made of a start and end date plus a Perdida
				// amount. A period with only some cells filled loads partly, and its empty parts
				// keep their previous values.
				Periodo1desde =  Convert.ToDateTime(mDataRow[GetFN_Periodo1desde()].ToString());
			}
			if (ColumnInTable(GetFN_Periodo1Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo1Hasta()]))
			{
				Periodo1Hasta =  Convert.ToDateTime(mDataRow[GetFN_Periodo1Hasta()].ToString());
			}
			if (ColumnInTable(GetFN_Perdida1()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida1()]))
			{
				Perdida1 =  LibConvert.ToDec(mDataRow[GetFN_Perdida1()]);
			}
			if (ColumnInTable(GetFN_Periodo2Desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo2Desde()]))
			{
				Periodo2Desde =  Convert.ToDateTime(mDataRow[GetFN_Periodo2Desde()].ToString());
			}
			if (ColumnInTable(GetFN_Periodo2Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo2Hasta()]))
			{
				Periodo2Hasta =  Convert.ToDateTime(mDataRow[GetFN_Periodo2Hasta()].ToString());
			}
			if (ColumnInTable(GetFN_Perdida2()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida2()]))
			{
				Perdida2 =  LibConvert.ToDec(mDataRow[GetFN_Perdida2()]);
			}
			if (ColumnInTable(GetFN_Periodo3Desde()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo3Desde()]))
			{
				Periodo3Desde =  Convert.ToDateTime(mDataRow[GetFN_Periodo3Desde()].ToString());
			}
			if (ColumnInTable(GetFN_Periodo3Hasta()) && !LibConvert.IsNull(mDataRow[GetFN_Periodo3Hasta()]))
			{
				Periodo3Hasta =  Convert.ToDateTime(mDataRow[GetFN_Periodo3Hasta()].ToString());
			}
			if (ColumnInTable(GetFN_Perdida3()) && !LibConvert.IsNull(mDataRow[GetFN_Perdida3()]))
			{
				Perdida3 =  LibConvert.ToDec(mDataRow[GetFN_Perdida3()]);
			}
			if (ColumnInTable(GetFN_ValorUT1()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT1()]))
			{
				// ValorUT1 to ValorUT3 are separate decimal columns. Nothing ties them to
				// MontoUnidadTributaria, which was read near the top.
				ValorUT1 =  LibConvert.ToDec(mDataRow[GetFN_ValorUT1()]);
			}
			if (ColumnInTable(GetFN_ValorUT2()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT2()]))
			{
				ValorUT2 =  LibConvert.ToDec(mDataRow[GetFN_ValorUT2()]);
			}
			if (ColumnInTable(GetFN_ValorUT3()) && !LibConvert.IsNull(mDataRow[GetFN_ValorUT3()]))
			{
				ValorUT3 =  LibConvert.ToDec(mDataRow[GetFN_ValorUT3()]);
			}
			if (ColumnInTable(GetFN_MN_PorInvPetrolera()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorInvPetrolera()]))
			{
				// The investment-rebate columns come in MN_ and TR_ pairs for each category, and
				// each half of a pair is optional on its own. ExcedenteOtraActividad sits between
				// the pairs and is also a plain decimal copy.
				MN_PorInvPetrolera =  LibConvert.ToDec(mDataRow[GetFN_MN_PorInvPetrolera()]);
			}
			if (ColumnInTable(GetFN_TR_PorInvPetrolera()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorInvPetrolera()]))
			{
				TR_PorInvPetrolera =  LibConvert.ToDec(mDataRow[GetFN_TR_PorInvPetrolera()]);
			}
			if (ColumnInTable(GetFN_MN_PorNuevaInversion()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorNuevaInversion()]))
			{
				MN_PorNuevaInversion =  LibConvert.ToDec(mDataRow[GetFN_MN_PorNuevaInversion()]);
			}
			if (ColumnInTable(GetFN_TR_PorNuevaInversion()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorNuevaInversion()]))
			{
				TR_PorNuevaInversion =  LibConvert.ToDec(mDataRow[GetFN_TR_PorNuevaInversion()]);
			}
			if (ColumnInTable(GetFN_ExcedenteOtraActividad()) && !LibConvert.IsNull(mDataRow[GetFN_ExcedenteOtraActividad()]))
			{
				ExcedenteOtraActividad =  LibConvert.ToDec(mDataRow[GetFN_ExcedenteOtraActividad()]);
			}
			if (ColumnInTable(GetFN_MN_PorActIndustrial()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorActIndustrial()]))
			{
				MN_PorActIndustrial =  LibConvert.ToDec(mDataRow[GetFN_MN_PorActIndustrial()]);
			}
			if (ColumnInTable(GetFN_TR_PorActIndustrial()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorActIndustrial()]))
			{
				TR_PorActIndustrial =  LibConvert.ToDec(mDataRow[GetFN_TR_PorActIndustrial()]);
			}
			if (ColumnInTable(GetFN_MN_PorServTuristico()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorServTuristico()]))
			{
				MN_PorServTuristico =  LibConvert.ToDec(mDataRow[GetFN_MN_PorServTuristico()]);
			}
			if (ColumnInTable(GetFN_TR_PorServTuristico()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorServTuristico()]))
			{
				TR_PorServTuristico =  LibConvert.ToDec(mDataRow[GetFN_TR_PorServTuristico()]);
			}
			if (ColumnInTable(GetFN_MN_PorActAgricola()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorActAgricola()]))
			{
				MN_PorActAgricola =  LibConvert.ToDec(mDataRow[GetFN_MN_PorActAgricola()]);
			}
			if (ColumnInTable(GetFN_TR_PorActAgricola()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorActAgricola()]))
			{
				TR_PorActAgricola =  LibConvert.ToDec(mDataRow[GetFN_TR_PorActAgricola()]);
			}
			if (ColumnInTable(GetFN_MN_PorMedioAmbiente()) && !LibConvert.IsNull(mDataRow[GetFN_MN_PorMedioAmbiente()]))
			{
				MN_PorMedioAmbiente =  LibConvert.ToDec(mDataRow[GetFN_MN_PorMedioAmbiente()]);
			}
			if (ColumnInTable(GetFN_TR_PorMedioAmbiente()) && !LibConvert.IsNull(mDataRow[GetFN_TR_PorMedioAmbiente()]))
			{
				TR_PorMedioAmbiente =  LibConvert.ToDec(mDataRow[GetFN_TR_PorMedioAmbiente()]);
			}
			if (ColumnInTable(GetFN_TotalRebajasSeccionH()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRebajasSeccionH()]))
			{
				// TotalRebajasSeccionH is taken from the row rather than added up from the MN_ and
				// TR_ amounts above.
				TotalRebajasSeccionH =  LibConvert.ToDec(mDataRow[GetFN_TotalRebajasSeccionH()]);
			}
			if (ColumnInTable(GetFN_AE_Desde1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde1()]))
			{
				// The AE_ block repeats a start date, end date and amount three times. Its dates
				// go through the same ToString and Convert.ToDateTime round trip as the exercise
				// dates.
				AE_Desde1 =  Convert.ToDateTime(mDataRow[GetFN_AE_Desde1()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Hasta1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta1()]))
			{
				AE_Hasta1 =  Convert.ToDateTime(mDataRow[GetFN_AE_Hasta1()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Monto1()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto1()]))
			{
				AE_Monto1 =  LibConvert.ToDec(mDataRow[GetFN_AE_Monto1()]);
			}
			if (ColumnInTable(GetFN_AE_Desde2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde2()]))
			{
				AE_Desde2 =  Convert.ToDateTime(mDataRow[GetFN_AE_Desde2()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Hasta2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta2()]))
			{
				AE_Hasta2 =  Convert.ToDateTime(mDataRow[GetFN_AE_Hasta2()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Monto2()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto2()]))
			{
				AE_Monto2 =  LibConvert.ToDec(mDataRow[GetFN_AE_Monto2()]);
			}
			if (ColumnInTable(GetFN_AE_Desde3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Desde3()]))
			{
				AE_Desde3 =  Convert.ToDateTime(mDataRow[GetFN_AE_Desde3()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Hasta3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Hasta3()]))
			{
				AE_Hasta3 =  Convert.ToDateTime(mDataRow[GetFN_AE_Hasta3()].ToString());
			}
			if (ColumnInTable(GetFN_AE_Monto3()) && !LibConvert.IsNull(mDataRow[GetFN_AE_Monto3()]))
			{
				AE_Monto3 =  LibConvert.ToDec(mDataRow[GetFN_AE_Monto3()]);
			}
			if (ColumnInTable(GetFN_UTexcedente1()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente1()]))
			{
				// UTexcedente1 to UTexcedente3 and TotalExcedenteActEmp are independent decimals.
				// The total is not checked against the three parts.
				UTexcedente1 =  LibConvert.ToDec(mDataRow[GetFN_UTexcedente1()]);
			}
			if (ColumnInTable(GetFN_UTexcedente2()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente2()]))
			{
				UTexcedente2 =  LibConvert.ToDec(mDataRow[GetFN_UTexcedente2()]);
			}
			if (ColumnInTable(GetFN_UTexcedente3()) && !LibConvert.IsNull(mDataRow[GetFN_UTexcedente3()]))
			{
				UTexcedente3 =  LibConvert.ToDec(mDataRow[GetFN_UTexcedente3()]);
			}
			if (ColumnInTable(GetFN_TotalExcedenteActEmp()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedenteActEmp()]))
			{
				TotalExcedenteActEmp =  LibConvert.ToDec(mDataRow[GetFN_TotalExcedenteActEmp()]);
			}
			if (ColumnInTable(GetFN_Ejercicio1()) && !LibConvert.IsNull(mDataRow[GetFN_Ejercicio1()]))
			{
				// Two excess-payment records start here. Ejercicio, DeclH and PlanillaNo are kept
				// as text, and ExcesoMonto is a decimal.
				Ejercicio1 =  mDataRow[GetFN_Ejercicio1()].ToString();
			}
			if (ColumnInTable(GetFN_DeclH1()) && !LibConvert.IsNull(mDataRow[GetFN_DeclH1()]))
			{
				DeclH1 =  mDataRow[GetFN_DeclH1()].ToString();
			}
			if (ColumnInTable(GetFN_PlanillaNo1()) && !LibConvert.IsNull(mDataRow[GetFN_PlanillaNo1()]))
			{
				PlanillaNo1 =  mDataRow[GetFN_PlanillaNo1()].ToString();
			}
			if (ColumnInTable(GetFN_ExcesoMonto1()) && !LibConvert.IsNull(mDataRow[GetFN_ExcesoMonto1()]))
			{
				ExcesoMonto1 =  LibConvert.ToDec(mDataRow[GetFN_ExcesoMonto1()]);
			}
			if (ColumnInTable("FechaDesdeEjercicio1") && !LibConvert.IsNull(mDataRow["FechaDesdeEjercicio1"]))
			{
				// The period dates for each excess record are addressed by literal name rather
				// than a GetFN_ accessor. Apart from that they follow the usual date round trip.
				FechaDesdeEjercicio1 =  Convert.ToDateTime(mDataRow["FechaDesdeEjercicio1"].ToString());
			}
			if (ColumnInTable("FechaHastaEjercicio1") && !LibConvert.IsNull(mDataRow["FechaHastaEjercicio1"]))
			{
				FechaHastaEjercicio1 =  Convert.ToDateTime(mDataRow["FechaHastaEjercicio1"].ToString());
			}
			if (ColumnInTable(GetFN_Ejercicio2()) && !LibConvert.IsNull(mDataRow[GetFN_Ejercicio2()]))
			{
				Ejercicio2 =  mDataRow[GetFN_Ejercicio2()].ToString();
			}
			if (ColumnInTable(GetFN_DeclH2()) && !LibConvert.IsNull(mDataRow[GetFN_DeclH2()]))
			{
				DeclH2 =  mDataRow[GetFN_DeclH2()].ToString();
			}
			if (ColumnInTable(GetFN_PlanillaNo2()) && !LibConvert.IsNull(mDataRow[GetFN_PlanillaNo2()]))
			{
				PlanillaNo2 =  mDataRow[GetFN_PlanillaNo2()].ToString();
			}
			if (ColumnInTable(GetFN_ExcesoMonto2()) && !LibConvert.IsNull(mDataRow[GetFN_ExcesoMonto2()]))
			{
				ExcesoMonto2 =  LibConvert.ToDec(mDataRow[GetFN_ExcesoMonto2()]);
			}
			if (ColumnInTable("FechaDesdeEjercicio2") && !LibConvert.IsNull(mDataRow["FechaDesdeEjercicio2"]))
			{
				FechaDesdeEjercicio2 =  Convert.ToDateTime(mDataRow["FechaDesdeEjercicio2"].ToString());
			}
			if (ColumnInTable("FechaHastaEjercicio2") && !LibConvert.IsNull(mDataRow["FechaHastaEjercicio2"]))
			{
				FechaHastaEjercicio2 =  Convert.ToDateTime(mDataRow["FechaHastaEjercicio2"].ToString());
			}
			if (ColumnInTable(GetFN_TotalExcedente()) && !LibConvert.IsNull(mDataRow[GetFN_TotalExcedente()]))
			{
				// TotalExcedente is read from its own column, not computed from ExcesoMonto1 and
				// ExcesoMonto2.
				TotalExcedente =  LibConvert.ToDec(mDataRow[GetFN_TotalExcedente()]);
			}
			if (ColumnInTable(GetFN_K_Regalias()) && !LibConvert.IsNull(mDataRow[GetFN_K_Regalias()]))
			{
				// The K_ group is six independent decimal columns, each with its own guard.
				K_Regalias =  LibConvert.ToDec(mDataRow[GetFN_K_Regalias()]);
			}
			if (ColumnInTable(GetFN_K_DividendosMineros()) && !LibConvert.IsNull(mDataRow[GetFN_K_DividendosMineros()]))
			{
				K_DividendosMineros =  LibConvert.ToDec(mDataRow[GetFN_K_DividendosMineros()]);
			}
			if (ColumnInTable(GetFN_K_DividendosPetroleros()) && !LibConvert.IsNull(mDataRow[GetFN_K_DividendosPetroleros()]))
			{
				K_DividendosPetroleros =  LibConvert.ToDec(mDataRow[GetFN_K_DividendosPetroleros()]);
			}
			if (ColumnInTable(GetFN_K_OtrosDividendos()) && !LibConvert.IsNull(mDataRow[GetFN_K_OtrosDividendos()]))
			{
				K_OtrosDividendos =  LibConvert.ToDec(mDataRow[GetFN_K_OtrosDividendos()]);
			}
			if (ColumnInTable(GetFN_K_GanaciasFortuitas()) && !LibConvert.IsNull(mDataRow[GetFN_K_GanaciasFortuitas()]))
			{
				K_GanaciasFortuitas =  LibConvert.ToDec(mDataRow[GetFN_K_GanaciasFortuitas()]);
			}
			if (ColumnInTable(GetFN_K_EnriquecimientoNeto()) && !LibConvert.IsNull(mDataRow[GetFN_K_EnriquecimientoNeto()]))
			{
				K_EnriquecimientoNeto =  LibConvert.ToDec(mDataRow[GetFN_K_EnriquecimientoNeto()]);
			}
			if (ColumnInTable(GetFN_Porciones()) && !LibConvert.IsNull(mDataRow[GetFN_Porciones()]))
			{
				// Porciones is the only integer in this stretch and is parsed through its text
				// like the other integers. For example, a cell holding 3 becomes 3.
				Porciones =  LibConvert.ToInt(mDataRow[GetFN_Porciones()].ToString());
			}
			if (ColumnInTable(GetFN_MontoEnEfectivo()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnEfectivo()]))
			{
				// The payment amounts, meaning cash, bonds, certificates, manager's cheque and
				// MontoBonosDPN under its literal name, are each copied alone. Their sum is not
				// checked against any total here.
				MontoEnEfectivo =  LibConvert.ToDec(mDataRow[GetFN_MontoEnEfectivo()]);
			}
			if (ColumnInTable(GetFN_MontoEnBonos()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnBonos()]))
			{
				MontoEnBonos =  LibConvert.ToDec(mDataRow[GetFN_MontoEnBonos()]);
			}
			if (ColumnInTable(GetFN_MontoEnCertificados()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnCertificados()]))
			{
				MontoEnCertificados =  LibConvert.ToDec(mDataRow[GetFN_MontoEnCertificados()]);
			}
			if (ColumnInTable(GetFN_MontoEnChequeDeGerencia()) && !LibConvert.IsNull(mDataRow[GetFN_MontoEnChequeDeGerencia()]))
			{
				MontoEnChequeDeGerencia =  LibConvert.ToDec(mDataRow[GetFN_MontoEnChequeDeGerencia()]);
			}
			if (ColumnInTable("MontoBonosDPN") && !LibConvert.IsNull(mDataRow["MontoBonosDPN"]))
			{
				MontoBonosDPN =  LibConvert.ToDec(mDataRow["MontoBonosDPN"]);
			}
			if (ColumnInTable(GetFN_CiudadDePago()) && !LibConvert.IsNull(mDataRow[GetFN_CiudadDePago()]))
			{
				// CiudadDePago, NumeroLiquidacion and NombreContador are text copies. FechaDePago,
				// between them, uses the date round trip.
				CiudadDePago =  mDataRow[GetFN_CiudadDePago()].ToString();
			}
			if (ColumnInTable(GetFN_FechaDePago()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDePago()]))
			{
				FechaDePago =  Convert.ToDateTime(mDataRow[GetFN_FechaDePago()].ToString());
			}
			if (ColumnInTable(GetFN_NumeroLiquidacion()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroLiquidacion()]))
			{
				NumeroLiquidacion =  mDataRow[GetFN_NumeroLiquidacion()].ToString();
			}
			if (ColumnInTable(GetFN_NombreContador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreContador()]))
			{
				NombreContador =  mDataRow[GetFN_NombreContador()].ToString();
			}
			if (ColumnInTable(GetFN_TotalRentasExentasParaProduc()) && !LibConvert.IsNull(mDataRow[GetFN_TotalRentasExentasParaProduc()]))
			{
				// TotalRentasExentasParaProduc is the last decimal read through an accessor before
				// the text column VarExtra.
				TotalRentasExentasParaProduc =  LibConvert.ToDec(mDataRow[GetFN_TotalRentasExentasParaProduc()]);
			}
			if (ColumnInTable(GetFN_VarExtra()) && !LibConvert.IsNull(mDataRow[GetFN_VarExtra()]))
			{
				VarExtra =  mDataRow[GetFN_VarExtra()].ToString();
			}
			// This block and the two after it guard with a direct != null comparison instead of
			// LibConvert.IsNull. The cell handed to the conversion only has to be a non-null
			// reference.
			if (ColumnInTable(GetFN_ConsecutivoSustitutiva()) && mDataRow[GetFN_ConsecutivoSustitutiva()] != null)
			{
				ConsecutivoSustitutiva =  LibConvert.ToInt(mDataRow[GetFN_ConsecutivoSustitutiva()].ToString());
			}
			if (ColumnInTable(GetFN_TipoDeTarifa()) && mDataRow[GetFN_TipoDeTarifa()] != null)
			{
				// A new clsETipoDeTarifa turns the cell's text into an integer, with true passed
				// as its second argument. The result is then cast to eTipoDeTarifa. A C# enum cast
				// does not check that the number matches a defined member.
				TipoDeTarifa = (eTipoDeTarifa)new clsETipoDeTarifa().ToInt(mDataRow[GetFN_TipoDeTarifa()].ToString(), true);
			}
			if (ColumnInTable(GetFN_PorcentajeTarifa3()) && mDataRow[GetFN_PorcentajeTarifa3()] != null)
			{
				// PorcentajeTarifa3 is copied as a decimal like the other amounts. It is read
				// whatever TipoDeTarifa was set to just above.
				PorcentajeTarifa3 =  LibConvert.ToDec(mDataRow[GetFN_PorcentajeTarifa3()]);
			}
			if (ColumnInTable("DiasDeDistanciaAl2025") && !LibConvert.IsNull(mDataRow["DiasDeDistanciaAl2025"]))
			{
				// DiasDeDistanciaAl2025 is an integer addressed by literal name and parsed through
				// its text like ConsecutivoCompania.
				DiasDeDistanciaAl2025 =  LibConvert.ToInt(mDataRow["DiasDeDistanciaAl2025"].ToString());
			}
			if (ColumnInTable("CodigoMoneda") && !LibConvert.IsNull(mDataRow["CodigoMoneda"]))
			{
				// CodigoMoneda and NombreOperador are text columns addressed by literal name and
				// copied without trimming.
				CodigoMoneda =  mDataRow["CodigoMoneda"].ToString();
			}
			if (ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"]))
			{
				NombreOperador =  mDataRow["NombreOperador"].ToString();
			}
			
			// FechaUltimaModificacion is assigned last, but no earlier block depends on it. It
			// uses the same date round trip, and like every other property it keeps its old value
			// when its column is skipped or its cell is empty.
			if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
			{
				FechaUltimaModificacion =  Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
			}
		}
	}
}
