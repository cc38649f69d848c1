/*
 * Copies the values held in the fields of clsDPN25Nav into the current data row, one column at a
 * time. SetDataSetWithValues overrides the base navigator's method and receives the pending
 * action. Only on eAccionSR.Insertar does it also write the two consecutive columns, so on any
 * other action those columns keep whatever the row already holds. Every other assignment is
 * guarded by ColumnInTable, so a column the table lacks is skipped and the same code serves tables
 * that carry only part of the field set. The method neither creates nor looks up the row, so
 * mDataRow must already refer to the row to fill when it runs.
 */
#region Using

using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

#endregion    // Using

namespace Der {
   public partial class clsDPN25Nav : LibBaseNavigator {
      #region Funciones Públicas

      /// <summary>
      /// Nearly every block below follows one pattern: get the column name from a GetFN_ accessor,
      /// test it with ColumnInTable, then write the matching property into mDataRow under that same
      /// name. valAction is read only by the first two blocks. To persist a new field, add one more
      /// guarded block. A column with no block here keeps whatever value the row held before the
      /// call, even if the matching property changed in memory.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         // The company consecutive is written only on insert. For any other valAction the && stops
         // at its first test, so ColumnInTable is not even called and the row keeps its existing
         // company value. For example, with Insertar and the column present, ConsecutivoCompania
         // goes into the row; with any other action nothing is written here, even if the property
         // was changed in memory.
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania())) {
            this.mDataRow[GetFN_ConsecutivoCompania()] = this.ConsecutivoCompania;
         }
         // Follows the same insert-only rule as the company consecutive. On any other action, a
         // changed ConsecutivoPlanilla is not carried into the row by this method. These two
         // blocks are the only places where valAction changes the outcome.
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla())) {
            this.mDataRow[GetFN_ConsecutivoPlanilla()] = this.ConsecutivoPlanilla;
         }         
         // From here on valAction plays no part: each column is written on insert and on every
         // other action alike, as long as ColumnInTable finds it. EjercicioHasta is written before
         // EjercicioDesde. Neither block reads the other's value, so the pair is stored exactly as
         // the two properties stand.
         if (ColumnInTable(GetFN_EjercicioHasta())) { 
            this.mDataRow[GetFN_EjercicioHasta()] = this.EjercicioHasta;
         }
         if (ColumnInTable(GetFN_EjercicioDesde())) { 
            this.mDataRow[GetFN_EjercicioDesde()] = this.EjercicioDesde;
         }
         if (ColumnInTable(GetFN_MontoUnidadTributaria())) { 
            this.mDataRow[GetFN_MontoUnidadTributaria()] = this.MontoUnidadTributaria;
         }
         if (ColumnInTable(GetFN_TienePapelesDeTrabajo())) { 
            // The boolean is not stored as is; LibConvert.BoolToSN converts it to the form the
            // column expects. Any new boolean column needs the same call, because assigning the
            // raw bool would skip that conversion. CompensarPerdidasTerr2002,
            // OptaDesgravamenUnico, EsDeclSustitutiva and ProrrogaParaDeclarar below go through
            // the same conversion.
            this.mDataRow[GetFN_TienePapelesDeTrabajo()] = LibConvert.BoolToSN(this.TienePapelesDeTrabajo);
         }
         if (ColumnInTable(GetFN_CompensarPerdidasTerr2002())) { 
            this.mDataRow[GetFN_CompensarPerdidasTerr2002()] = LibConvert.BoolToSN(this.CompensarPerdidasTerr2002);
         }
         if (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo())) { 
            // ConsecutivoPapelesDeTrabajo is written whatever the value of TienePapelesDeTrabajo.
            // No block here makes one field's write depend on another field, so the property value
            // reaches the row as it stands.
            this.mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()] = this.ConsecutivoPapelesDeTrabajo;
         }
         if (ColumnInTable(GetFN_OptaDesgravamenUnico())) { 
            this.mDataRow[GetFN_OptaDesgravamenUnico()] = LibConvert.BoolToSN(this.OptaDesgravamenUnico);
         }
         if (ColumnInTable(GetFN_EsDeclSustitutiva())) { 
            this.mDataRow[GetFN_EsDeclSustitutiva()] = LibConvert.BoolToSN(this.EsDeclSustitutiva);
         }
         if (ColumnInTable(GetFN_AnteriorH())) { 
            // AnteriorH, like every value not listed with BoolToSN, is assigned with no
            // conversion. Its property must therefore already hold a value of a type the column
            // accepts.
            this.mDataRow[GetFN_AnteriorH()] = this.AnteriorH;
         }
         if (ColumnInTable(GetFN_NoPlanilla())) { 
            this.mDataRow[GetFN_NoPlanilla()] = this.NoPlanilla;
         }
         if (ColumnInTable(GetFN_FechaDeclSustitutiva())) { 
            // FechaDeclSustitutiva is written even when EsDeclSustitutiva is false, because the
            // method never ties one field to another. In the same way, NoResolucion and
            // FechaResolucion below are written whatever the value of ProrrogaParaDeclarar.
            this.mDataRow[GetFN_FechaDeclSustitutiva()] = this.FechaDeclSustitutiva;
         }
         if (ColumnInTable(GetFN_ProrrogaParaDeclarar())) { 
            this.mDataRow[GetFN_ProrrogaParaDeclarar()] = LibConvert.BoolToSN(this.ProrrogaParaDeclarar);
         }
         if (ColumnInTable(GetFN_NoResolucion())) { 
            this.mDataRow[GetFN_NoResolucion()] = this.NoResolucion;
         }
         if (ColumnInTable(GetFN_FechaResolucion())) { 
            this.mDataRow[GetFN_FechaResolucion()] = this.FechaResolucion;
         }
         if (ColumnInTable(GetFN_EnriqoPerdidaFiscalTerritorial())) { 
            this.mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()] = this.EnriqoPerdidaFiscalTerritorial;
         }
         // SueldosSalarios and the totals that follow are copied, not recomputed.
         // TotalSeccionDesgravamenes, for example, is stored as the property holds it. A total is
         // only as current as the code that set its property before this call, and nothing here
         // checks it against its parts.
         if (ColumnInTable(GetFN_SueldosSalarios())) { 
            this.mDataRow[GetFN_SueldosSalarios()] = this.SueldosSalarios;
         }
         if (ColumnInTable(GetFN_TotalSeccionDesgravamenes())) { 
            this.mDataRow[GetFN_TotalSeccionDesgravamenes()] = this.TotalSeccionDesgravamenes;
         }
         if (ColumnInTable(GetFN_TotalEnriquecimientoNetoOPerdidaFiscal())) { 
            this.mDataRow[GetFN_TotalEnriquecimientoNetoOPerdidaFiscal()] = this.TotalEnriquecimientoNetoOPerdidaFiscal;
         }
         if (ColumnInTable(GetFN_TotalPerdidas())) { 
            this.mDataRow[GetFN_TotalPerdidas()] = this.TotalPerdidas;
         }
         if (ColumnInTable(GetFN_EnriqGravablePerdidaFiscal())) { 
            this.mDataRow[GetFN_EnriqGravablePerdidaFiscal()] = this.EnriqGravablePerdidaFiscal;
         }
         if (ColumnInTable(GetFN_EnriqoPerdidaFiscalExtraTerrit())) { 
            this.mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()] = this.EnriqoPerdidaFiscalExtraTerrit;
         }
         if (ColumnInTable(GetFN_RentaMundialGravableoPerdidaFiscal())) { 
            this.mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()] = this.RentaMundialGravableoPerdidaFiscal;
         }
         // The tax amounts from ImpuestoSegunTarifas to TotalImpuestoDeterminado are also written
         // separately. If ImpuestoSegunTarifas changed but TotalImpuestoDeterminado was not
         // updated beforehand, the row will hold the two values out of step.
         if (ColumnInTable(GetFN_ImpuestoSegunTarifas())) { 
            this.mDataRow[GetFN_ImpuestoSegunTarifas()] = this.ImpuestoSegunTarifas;
         }
         if (ColumnInTable(GetFN_ImpuestoAcredPagadoEnElExterior())) { 
            this.mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()] = this.ImpuestoAcredPagadoEnElExterior;
         }
         if (ColumnInTable(GetFN_TotalImpuestoDeterminado())) { 
            this.mDataRow[GetFN_TotalImpuestoDeterminado()] = this.TotalImpuestoDeterminado;
         }
         if (ColumnInTable(GetFN_TBImp_EnriquecimientoGravable())) { 
            // TBImp_ and TImpB_ are two separate prefixes that differ only in letter order, each
            // with its own accessor and property. When adding or renaming one of these columns,
            // check that the accessor and the property in the block belong to the same prefix.
            this.mDataRow[GetFN_TBImp_EnriquecimientoGravable()] = this.TBImp_EnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_TImpB_EnriquecimientoGravable())) { 
            this.mDataRow[GetFN_TImpB_EnriquecimientoGravable()] = this.TImpB_EnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_TotalEnriquecimientoGravable())) { 
            this.mDataRow[GetFN_TotalEnriquecimientoGravable()] = this.TotalEnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_TBImp_GananciasFortuitas())) { 
            this.mDataRow[GetFN_TBImp_GananciasFortuitas()] = this.TBImp_GananciasFortuitas;
         }
         if (ColumnInTable(GetFN_TImpB_GananciasFortuitas())) { 
            this.mDataRow[GetFN_TImpB_GananciasFortuitas()] = this.TImpB_GananciasFortuitas;
         }
         if (ColumnInTable(GetFN_TotalGananciasFortuitas())) { 
            this.mDataRow[GetFN_TotalGananciasFortuitas()] = this.TotalGananciasFortuitas;
         }
         // The Ex-prefixed columns and Acr_EnriquecimientoGravable are separate from the earlier
         // EnriquecimientoGravable columns. Each is found by its own accessor, so the table can
         // hold any mix of them.
         if (ColumnInTable(GetFN_ExBImp_EnriquecimientoGravable())) { 
            this.mDataRow[GetFN_ExBImp_EnriquecimientoGravable()] = this.ExBImp_EnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_ExImpB_EnriquecimientoGravable())) { 
            this.mDataRow[GetFN_ExImpB_EnriquecimientoGravable()] = this.ExImpB_EnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_Acr_EnriquecimientoGravable())) { 
            this.mDataRow[GetFN_Acr_EnriquecimientoGravable()] = this.Acr_EnriquecimientoGravable;
         }
         if (ColumnInTable(GetFN_TotalEnriqGravableExtra())) { 
            this.mDataRow[GetFN_TotalEnriqGravableExtra()] = this.TotalEnriqGravableExtra;
         }
         // Three parallel groups follow, DividendosMineros, DividendosPetroleros and
         // OtrosDividendos, each with the prefixes BImp_, ImpB_, Acr_ and ImpProp_. The table may
         // hold any subset of these twelve columns, and only the ones it finds are written.
         if (ColumnInTable(GetFN_BImp_DividendosMineros())) { 
            this.mDataRow[GetFN_BImp_DividendosMineros()] = this.BImp_DividendosMineros;
         }
         if (ColumnInTable(GetFN_ImpB_DividendosMineros())) { 
            this.mDataRow[GetFN_ImpB_DividendosMineros()] = this.ImpB_DividendosMineros;
         }
         if (ColumnInTable(GetFN_Acr_DividendosMineros())) { 
            this.mDataRow[GetFN_Acr_DividendosMineros()] = this.Acr_DividendosMineros;
         }
         if (ColumnInTable(GetFN_ImpProp_DividendosMineros())) { 
            this.mDataRow[GetFN_ImpProp_DividendosMineros()] = this.ImpProp_DividendosMineros;
         }
         if (ColumnInTable(GetFN_BImp_DividendosPetroleros())) { 
            this.mDataRow[GetFN_BImp_DividendosPetroleros()] = this.BImp_DividendosPetroleros;
         }
         if (ColumnInTable(GetFN_ImpB_DividendosPetroleros())) { 
            this.mDataRow[GetFN_ImpB_DividendosPetroleros()] = this.ImpB_DividendosPetroleros;
         }
         if (ColumnInTable(GetFN_Acr_DividendosPetroleros())) { 
            this.mDataRow[GetFN_Acr_DividendosPetroleros()] = this.Acr_DividendosPetroleros;
         }
         if (ColumnInTable(GetFN_ImpProp_DividendosPetroleros())) { 
            this.mDataRow[GetFN_ImpProp_DividendosPetroleros()] = this.ImpProp_DividendosPetroleros;
         }
         if (ColumnInTable(GetFN_BImp_OtrosDividendos())) { 
            this.mDataRow[GetFN_BImp_OtrosDividendos()] = this.BImp_OtrosDividendos;
         }
         if (ColumnInTable(GetFN_ImpB_OtrosDividendos())) { 
            this.mDataRow[GetFN_ImpB_OtrosDividendos()] = this.ImpB_OtrosDividendos;
         }
         if (ColumnInTable(GetFN_Acr_OtrosDividendos())) { 
            this.mDataRow[GetFN_Acr_OtrosDividendos()] = this.Acr_OtrosDividendos;
         }
         if (ColumnInTable(GetFN_ImpProp_OtrosDividendos())) { 
            this.mDataRow[GetFN_ImpProp_OtrosDividendos()] = this.ImpProp_OtrosDividendos;
         }
         // A fourth group of the same shape covers GananciasFortuitas, using the Ex prefix on all
         // four columns: ExBImp_, ExImpB_, ExAcr_ and ExImpProp_.
         if (ColumnInTable(GetFN_ExBImp_GananciasFortuitas())) { 
            this.mDataRow[GetFN_ExBImp_GananciasFortuitas()] = this.ExBImp_GananciasFortuitas;
         }
         if (ColumnInTable(GetFN_ExImpB_GananciasFortuitas())) { 
            this.mDataRow[GetFN_ExImpB_GananciasFortuitas()] = this.ExImpB_GananciasFortuitas;
         }
         if (ColumnInTable(GetFN_ExAcr_GananciasFortuitas())) { 
            this.mDataRow[GetFN_ExAcr_GananciasFortuitas()] = this.ExAcr_GananciasFortuitas;
         }
         if (ColumnInTable(GetFN_ExImpProp_GananciasFortuitas())) { 
            this.mDataRow[GetFN_ExImpProp_GananciasFortuitas()] = this.ExImpProp_GananciasFortuitas;
         }
         // TotalImpuestoProporcional is stored as given, not summed from the ImpProp_ columns
         // above. If those amounts change, the total stays stale unless its property was updated
         // before this call.
         if (ColumnInTable(GetFN_TotalImpuestoProporcional())) { 
            this.mDataRow[GetFN_TotalImpuestoProporcional()] = this.TotalImpuestoProporcional;
         }
         if (ColumnInTable(GetFN_TotalImpuestoAutoliqAntesRebajas())) { 
            this.mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()] = this.TotalImpuestoAutoliqAntesRebajas;
         }
         if (ColumnInTable(GetFN_MontoRebajaPersonal())) { 
            this.mDataRow[GetFN_MontoRebajaPersonal()] = this.MontoRebajaPersonal;
         }
         if (ColumnInTable(GetFN_CargasDeFamilia())) { 
            this.mDataRow[GetFN_CargasDeFamilia()] = this.CargasDeFamilia;
         }
         // The accessor and property for this column are both spelled TotalCargasDeFAmilia, with a
         // capital A in the middle. The spelling must match exactly when this block is referenced
         // or changed.
         if (ColumnInTable(GetFN_TotalCargasDeFAmilia())) { 
            this.mDataRow[GetFN_TotalCargasDeFAmilia()] = this.TotalCargasDeFAmilia;
         }
         if (ColumnInTable(GetFN_TotalFuturoMonto1())) { 
            this.mDataRow[GetFN_TotalFuturoMonto1()] = this.TotalFuturoMonto1;
         }
         if (ColumnInTable(GetFN_NuevasInverActividadesIndusOAgro())) { 
            this.mDataRow[GetFN_NuevasInverActividadesIndusOAgro()] = this.NuevasInverActividadesIndusOAgro;
         }
         if (ColumnInTable(GetFN_TotalRebajasAlImptoAutoliquidado())) { 
            this.mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()] = this.TotalRebajasAlImptoAutoliquidado;
         }
         if (ColumnInTable(GetFN_TotalImpuestoDelEjercicio())) { 
            this.mDataRow[GetFN_TotalImpuestoDelEjercicio()] = this.TotalImpuestoDelEjercicio;
         }
         // The retention and advance amounts through TotalAnticipos are separate columns.
         // TotalAnticipos is not derived here from AnticipoPorEnajDeInmuebles,
         // AnticipoPagadoEnEstimada or the others.
         if (ColumnInTable(GetFN_ImpuestosRetenidosEnElEjercicio())) { 
            this.mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()] = this.ImpuestosRetenidosEnElEjercicio;
         }
         if (ColumnInTable(GetFN_AnticipoPorEnajDeInmuebles())) { 
            this.mDataRow[GetFN_AnticipoPorEnajDeInmuebles()] = this.AnticipoPorEnajDeInmuebles;
         }
         if (ColumnInTable(GetFN_AnticipoImpPlanillaNro())) { 
            this.mDataRow[GetFN_AnticipoImpPlanillaNro()] = this.AnticipoImpPlanillaNro;
         }
         if (ColumnInTable(GetFN_AnticipoPagadoEnEstimada())) { 
            this.mDataRow[GetFN_AnticipoPagadoEnEstimada()] = this.AnticipoPagadoEnEstimada;
         }
         if (ColumnInTable(GetFN_ImpuestoPagadoEnDecSustituida())) { 
            this.mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()] = this.ImpuestoPagadoEnDecSustituida;
         }
         if (ColumnInTable(GetFN_TotalAnticipos())) { 
            this.mDataRow[GetFN_TotalAnticipos()] = this.TotalAnticipos;
         }
         if (ColumnInTable(GetFN_TotalImpuesto())) { 
            this.mDataRow[GetFN_TotalImpuesto()] = this.TotalImpuesto;
         }
         if (ColumnInTable(GetFN_CreditoDelEjercicio())) { 
            this.mDataRow[GetFN_CreditoDelEjercicio()] = this.CreditoDelEjercicio;
         }
         // The two CrImpuestoIAE columns, TotalImpuestoLuegoIAE and CreditoIAETrasladable are
         // written independently of each other. The method does no arithmetic between them.
         if (ColumnInTable(GetFN_CrImpuestoIAEAcumulado())) { 
            this.mDataRow[GetFN_CrImpuestoIAEAcumulado()] = this.CrImpuestoIAEAcumulado;
         }
         if (ColumnInTable(GetFN_CrImpuestoIAEDelEjercicio())) { 
            this.mDataRow[GetFN_CrImpuestoIAEDelEjercicio()] = this.CrImpuestoIAEDelEjercicio;
         }
         if (ColumnInTable(GetFN_TotalImpuestoLuegoIAE())) { 
            this.mDataRow[GetFN_TotalImpuestoLuegoIAE()] = this.TotalImpuestoLuegoIAE;
         }
         if (ColumnInTable(GetFN_CreditoIAETrasladable())) { 
            this.mDataRow[GetFN_CreditoIAETrasladable()] = this.CreditoIAETrasladable;
         }
         if (ColumnInTable(GetFN_ImpPagadoExcesoEjercAnteriores())) { 
            this.mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()] = this.ImpPagadoExcesoEjercAnteriores;
         }
         if (ColumnInTable(GetFN_ImpPagadoExcesoACompensar())) { 
            this.mDataRow[GetFN_ImpPagadoExcesoACompensar()] = this.ImpPagadoExcesoACompensar;
         }
         // This column is separate from ImpuestoAPagarLuegoCompensacionC47 further down. Each has
         // its own accessor, and both are written whenever the table has them.
         if (ColumnInTable(GetFN_ImpuestoAPagarLuegoCompensacion())) { 
            this.mDataRow[GetFN_ImpuestoAPagarLuegoCompensacion()] = this.ImpuestoAPagarLuegoCompensacion;
         }
         // The CCP_ group has a single set of four columns: NroDeclaracion, Tributo, Ejercicio and
         // Monto. Each is checked on its own, so a table with only some of them gets only those.
         if (ColumnInTable(GetFN_CCP_NroDeclaracion())) { 
            this.mDataRow[GetFN_CCP_NroDeclaracion()] = this.CCP_NroDeclaracion;
         }
         if (ColumnInTable(GetFN_CCP_Tributo())) { 
            this.mDataRow[GetFN_CCP_Tributo()] = this.CCP_Tributo;
         }
         if (ColumnInTable(GetFN_CCP_Ejercicio())) { 
            this.mDataRow[GetFN_CCP_Ejercicio()] = this.CCP_Ejercicio;
         }
         if (ColumnInTable(GetFN_CCP_Monto())) { 
            this.mDataRow[GetFN_CCP_Monto()] = this.CCP_Monto;
         }
         // The CCA_ group has two numbered slots, each with five columns: RifCedente,
         // NroDeclaracion, Tributo, Ejercicio and Monto. For example, a table with only the slot-1
         // columns gets those five written, and all of slot 2 is skipped. A third slot would need
         // five new blocks.
         if (ColumnInTable(GetFN_CCA_RifCedente1())) { 
            this.mDataRow[GetFN_CCA_RifCedente1()] = this.CCA_RifCedente1;
         }
         if (ColumnInTable(GetFN_CCA_NroDeclaracion1())) { 
            this.mDataRow[GetFN_CCA_NroDeclaracion1()] = this.CCA_NroDeclaracion1;
         }
         if (ColumnInTable(GetFN_CCA_Tributo1())) { 
            this.mDataRow[GetFN_CCA_Tributo1()] = this.CCA_Tributo1;
         }
         if (ColumnInTable(GetFN_CCA_Ejercicio1())) { 
            this.mDataRow[GetFN_CCA_Ejercicio1()] = this.CCA_Ejercicio1;
         }
         if (ColumnInTable(GetFN_CCA_Monto1())) { 
            this.mDataRow[GetFN_CCA_Monto1()] = this.CCA_Monto1;
         }
         if (ColumnInTable(GetFN_CCA_RifCedente2())) { 
            this.mDataRow[GetFN_CCA_RifCedente2()] = this.CCA_RifCedente2;
         }
         if (ColumnInTable(GetFN_CCA_NroDeclaracion2())) { 
            this.mDataRow[GetFN_CCA_NroDeclaracion2()] = this.CCA_NroDeclaracion2;
         }
         if (ColumnInTable(GetFN_CCA_Tributo2())) { 
            this.mDataRow[GetFN_CCA_Tributo2()] = this.CCA_Tributo2;
         }
         if (ColumnInTable(GetFN_CCA_Ejercicio2())) { 
            this.mDataRow[GetFN_CCA_Ejercicio2()] = this.CCA_Ejercicio2;
         }
         if (ColumnInTable(GetFN_CCA_Monto2())) { 
            this.mDataRow[GetFN_CCA_Monto2()] = this.CCA_Monto2;
         }
         // The Res_ group has four numbered slots, each with five columns: TipoResolucion,
         // RifCedente, NroResolucion, Fecha and Monto, for twenty columns in all. Every slot is
         // written whether or not it holds data, so an empty slot stores whatever its properties
         // currently hold.
         if (ColumnInTable(GetFN_Res_TipoResolucion1())) { 
            this.mDataRow[GetFN_Res_TipoResolucion1()] = this.Res_TipoResolucion1;
         }
         if (ColumnInTable(GetFN_Res_RifCedente1())) { 
            this.mDataRow[GetFN_Res_RifCedente1()] = this.Res_RifCedente1;
         }
         if (ColumnInTable(GetFN_Res_NroResolucion1())) { 
            this.mDataRow[GetFN_Res_NroResolucion1()] = this.Res_NroResolucion1;
         }
         if (ColumnInTable(GetFN_Res_Fecha1())) { 
            this.mDataRow[GetFN_Res_Fecha1()] = this.Res_Fecha1;
         }
         if (ColumnInTable(GetFN_Res_Monto1())) { 
            this.mDataRow[GetFN_Res_Monto1()] = this.Res_Monto1;
         }
         if (ColumnInTable(GetFN_Res_TipoResolucion2())) { 
            this.mDataRow[GetFN_Res_TipoResolucion2()] = this.Res_TipoResolucion2;
         }
         if (ColumnInTable(GetFN_Res_RifCedente2())) { 
            this.mDataRow[GetFN_Res_RifCedente2()] = this.Res_RifCedente2;
         }
         if (ColumnInTable(GetFN_Res_NroResolucion2())) { 
            this.mDataRow[GetFN_Res_NroResolucion2()] = this.Res_NroResolucion2;
         }
         if (ColumnInTable(GetFN_Res_Fecha2())) { 
            this.mDataRow[GetFN_Res_Fecha2()] = this.Res_Fecha2;
         }
         if (ColumnInTable(GetFN_Res_Monto2())) { 
            this.mDataRow[GetFN_Res_Monto2()] = this.Res_Monto2;
         }
         if (ColumnInTable(GetFN_Res_TipoResolucion3())) { 
            this.mDataRow[GetFN_Res_TipoResolucion3()] = this.Res_TipoResolucion3;
         }
         if (ColumnInTable(GetFN_Res_RifCedente3())) { 
            this.mDataRow[GetFN_Res_RifCedente3()] = this.Res_RifCedente3;
         }
         if (ColumnInTable(GetFN_Res_NroResolucion3())) { 
            this.mDataRow[GetFN_Res_NroResolucion3()] = this.Res_NroResolucion3;
         }
         if (ColumnInTable(GetFN_Res_Fecha3())) { 
            this.mDataRow[GetFN_Res_Fecha3()] = this.Res_Fecha3;
         }
         if (ColumnInTable(GetFN_Res_Monto3())) { 
            this.mDataRow[GetFN_Res_Monto3()] = this.Res_Monto3;
         }
         if (ColumnInTable(GetFN_Res_TipoResolucion4())) { 
            this.mDataRow[GetFN_Res_TipoResolucion4()] = this.Res_TipoResolucion4;
         }
         if (ColumnInTable(GetFN_Res_RifCedente4())) { 
            this.mDataRow[GetFN_Res_RifCedente4()] = this.Res_RifCedente4;
         }
         if (ColumnInTable(GetFN_Res_NroResolucion4())) { 
            this.mDataRow[GetFN_Res_NroResolucion4()] = this.Res_NroResolucion4;
         }
         if (ColumnInTable(GetFN_Res_Fecha4())) { 
            this.mDataRow[GetFN_Res_Fecha4()] = this.Res_Fecha4;
         }
         if (ColumnInTable(GetFN_Res_Monto4())) { 
            this.mDataRow[GetFN_Res_Monto4()] = this.Res_Monto4;
         }
         // TotalCompensacion is copied from its property, not summed from Res_Monto1 through
         // Res_Monto4 or the CCA_ and CCP_ amounts. Its property must be brought up to date before
         // this call.
         if (ColumnInTable(GetFN_TotalCompensacion())) { 
            this.mDataRow[GetFN_TotalCompensacion()] = this.TotalCompensacion;
         }
         // The C47 variant is its own column with its own accessor, separate from
         // ImpuestoAPagarLuegoCompensacion. Both are written when present and can hold different
         // values.
         if (ColumnInTable(GetFN_ImpuestoAPagarLuegoCompensacionC47())) { 
            this.mDataRow[GetFN_ImpuestoAPagarLuegoCompensacionC47()] = this.ImpuestoAPagarLuegoCompensacionC47;
         }
         if (ColumnInTable(GetFN_ImpPagadoExcesoNoCompensado())) { 
            this.mDataRow[GetFN_ImpPagadoExcesoNoCompensado()] = this.ImpPagadoExcesoNoCompensado;
         }
         // InstitutosDocentes, PrimasDeSeguro, InteresePorPrestamo and GastosMedicos are written
         // as separate amounts. TotalDesgravamenesEnBs and TotalDesgravamenUnicoEnBs after them
         // are stored as given, not computed from these four.
         if (ColumnInTable(GetFN_InstitutosDocentes())) { 
            this.mDataRow[GetFN_InstitutosDocentes()] = this.InstitutosDocentes;
         }
         if (ColumnInTable(GetFN_PrimasDeSeguro())) { 
            this.mDataRow[GetFN_PrimasDeSeguro()] = this.PrimasDeSeguro;
         }
         if (ColumnInTable(GetFN_InteresePorPrestamo())) { 
            this.mDataRow[GetFN_InteresePorPrestamo()] = this.InteresePorPrestamo;
         }
         if (ColumnInTable(GetFN_GastosMedicos())) { 
            this.mDataRow[GetFN_GastosMedicos()] = this.GastosMedicos;
         }
         if (ColumnInTable(GetFN_TotalDesgravamenesEnBs())) { 
            this.mDataRow[GetFN_TotalDesgravamenesEnBs()] = this.TotalDesgravamenesEnBs;
         }
         if (ColumnInTable(GetFN_TotalDesgravamenUnicoEnBs())) { 
            this.mDataRow[GetFN_TotalDesgravamenUnicoEnBs()] = this.TotalDesgravamenUnicoEnBs;
         }
         // Three loss slots follow, each with a from-date, a to-date and an amount. The first
         // slot's name is Periodo1desde with a lowercase d, while the other slots use Desde. The
         // names must be used exactly as written, since each is fetched through its own accessor.
         if (ColumnInTable(GetFN_Periodo1desde())) { 
            this.mDataRow[GetFN_Periodo1desde()] = this.Periodo1desde;
         }
         if (ColumnInTable(GetFN_Periodo1Hasta())) { 
            this.mDataRow[GetFN_Periodo1Hasta()] = this.Periodo1Hasta;
         }
         if (ColumnInTable(GetFN_Perdida1())) { 
            this.mDataRow[GetFN_Perdida1()] = this.Perdida1;
         }
         if (ColumnInTable(GetFN_Periodo2Desde())) { 
            this.mDataRow[GetFN_Periodo2Desde()] = this.Periodo2Desde;
         }
         if (ColumnInTable(GetFN_Periodo2Hasta())) { 
            this.mDataRow[GetFN_Periodo2Hasta()] = this.Periodo2Hasta;
         }
         if (ColumnInTable(GetFN_Perdida2())) { 
            this.mDataRow[GetFN_Perdida2()] = this.Perdida2;
         }
         if (ColumnInTable(GetFN_Periodo3Desde())) { 
            this.mDataRow[GetFN_Periodo3Desde()] = this.Periodo3Desde;
         }
         if (ColumnInTable(GetFN_Periodo3Hasta())) { 
            this.mDataRow[GetFN_Periodo3Hasta()] = this.Periodo3Hasta;
         }
         if (ColumnInTable(GetFN_Perdida3())) { 
            this.mDataRow[GetFN_Perdida3()] = this.Perdida3;
         }
         // ValorUT1 to ValorUT3 are three separate columns, and TotalPerdidasAnosAnteriores after
         // them is copied rather than computed from Perdida1 to Perdida3.
         if (ColumnInTable(GetFN_ValorUT1())) { 
            this.mDataRow[GetFN_ValorUT1()] = this.ValorUT1;
         }
         if (ColumnInTable(GetFN_ValorUT2())) { 
            this.mDataRow[GetFN_ValorUT2()] = this.ValorUT2;
         }
         if (ColumnInTable(GetFN_ValorUT3())) { 
            this.mDataRow[GetFN_ValorUT3()] = this.ValorUT3;
         }
         if (ColumnInTable(GetFN_TotalPerdidasAnosAnteriores())) { 
            this.mDataRow[GetFN_TotalPerdidasAnosAnteriores()] = this.TotalPerdidasAnosAnteriores;
         }
         // The future-year group has three slots, each with EjFuturoDesdeN, EJFuturoHastaN and
         // MontoEjFuturoN. The Hasta names use a capital J while the Desde names do not.
         // TotalEjFuturo follows and is copied like every other total.
         if (ColumnInTable(GetFN_EjFuturoDesde1())) { 
            this.mDataRow[GetFN_EjFuturoDesde1()] = this.EjFuturoDesde1;
         }
         if (ColumnInTable(GetFN_EJFuturoHasta1())) { 
            this.mDataRow[GetFN_EJFuturoHasta1()] = this.EJFuturoHasta1;
         }
         if (ColumnInTable(GetFN_MontoEjFuturo1())) { 
            this.mDataRow[GetFN_MontoEjFuturo1()] = this.MontoEjFuturo1;
         }
         if (ColumnInTable(GetFN_EjFuturoDesde2())) { 
            this.mDataRow[GetFN_EjFuturoDesde2()] = this.EjFuturoDesde2;
         }
         if (ColumnInTable(GetFN_EJFuturoHasta2())) { 
            this.mDataRow[GetFN_EJFuturoHasta2()] = this.EJFuturoHasta2;
         }
         if (ColumnInTable(GetFN_MontoEjFuturo2())) { 
            this.mDataRow[GetFN_MontoEjFuturo2()] = this.MontoEjFuturo2;
         }
         if (ColumnInTable(GetFN_EjFuturoDesde3())) { 
            this.mDataRow[GetFN_EjFuturoDesde3()] = this.EjFuturoDesde3;
         }
         if (ColumnInTable(GetFN_EJFuturoHasta3())) { 
            this.mDataRow[GetFN_EJFuturoHasta3()] = this.EJFuturoHasta3;
         }
         if (ColumnInTable(GetFN_MontoEjFuturo3())) { 
            this.mDataRow[GetFN_MontoEjFuturo3()] = this.MontoEjFuturo3;
         }
         if (ColumnInTable(GetFN_TotalEjFuturo())) { 
            this.mDataRow[GetFN_TotalEjFuturo()] = this.TotalEjFuturo;
         }
         // Three slots of four columns each: AE_DesdeN, AE_HastaN, NroPlanillaN and AE_MontoN. The
         // planilla column has no AE_ prefix. Here NroPlanilla1 is a different column from
         // NoPlanilla and PlanillaNo1 elsewhere in the method.
         if (ColumnInTable(GetFN_AE_Desde1())) { 
            this.mDataRow[GetFN_AE_Desde1()] = this.AE_Desde1;
         }
         if (ColumnInTable(GetFN_AE_Hasta1())) { 
            this.mDataRow[GetFN_AE_Hasta1()] = this.AE_Hasta1;
         }
         if (ColumnInTable(GetFN_NroPlanilla1())) { 
            this.mDataRow[GetFN_NroPlanilla1()] = this.NroPlanilla1;
         }
         if (ColumnInTable(GetFN_AE_Monto1())) { 
            this.mDataRow[GetFN_AE_Monto1()] = this.AE_Monto1;
         }
         if (ColumnInTable(GetFN_AE_Desde2())) { 
            this.mDataRow[GetFN_AE_Desde2()] = this.AE_Desde2;
         }
         if (ColumnInTable(GetFN_AE_Hasta2())) { 
            this.mDataRow[GetFN_AE_Hasta2()] = this.AE_Hasta2;
         }
         if (ColumnInTable(GetFN_NroPlanilla2())) { 
            this.mDataRow[GetFN_NroPlanilla2()] = this.NroPlanilla2;
         }
         if (ColumnInTable(GetFN_AE_Monto2())) { 
            this.mDataRow[GetFN_AE_Monto2()] = this.AE_Monto2;
         }
         if (ColumnInTable(GetFN_AE_Desde3())) { 
            this.mDataRow[GetFN_AE_Desde3()] = this.AE_Desde3;
         }
         if (ColumnInTable(GetFN_AE_Hasta3())) { 
            this.mDataRow[GetFN_AE_Hasta3()] = this.AE_Hasta3;
         }
         if (ColumnInTable(GetFN_NroPlanilla3())) { 
            this.mDataRow[GetFN_NroPlanilla3()] = this.NroPlanilla3;
         }
         if (ColumnInTable(GetFN_AE_Monto3())) { 
            this.mDataRow[GetFN_AE_Monto3()] = this.AE_Monto3;
         }
         // UTexcedente1 to UTexcedente3 are written separately. TotalExcedenteActEmp is stored as
         // its property holds it, not as their sum.
         if (ColumnInTable(GetFN_UTexcedente1())) { 
            this.mDataRow[GetFN_UTexcedente1()] = this.UTexcedente1;
         }
         if (ColumnInTable(GetFN_UTexcedente2())) { 
            this.mDataRow[GetFN_UTexcedente2()] = this.UTexcedente2;
         }
         if (ColumnInTable(GetFN_UTexcedente3())) { 
            this.mDataRow[GetFN_UTexcedente3()] = this.UTexcedente3;
         }
         if (ColumnInTable(GetFN_TotalExcedenteActEmp())) { 
            this.mDataRow[GetFN_TotalExcedenteActEmp()] = this.TotalExcedenteActEmp;
         }
         // Two slots of four columns each: EjercicioN, DeclHN, PlanillaNoN and ExcesoMontoN. The
         // Ejercicio1 written here is its own column, separate from CCA_Ejercicio1 and
         // CCP_Ejercicio. TotalExcedente follows and is copied as given.
         if (ColumnInTable(GetFN_Ejercicio1())) { 
            this.mDataRow[GetFN_Ejercicio1()] = this.Ejercicio1;
         }
         if (ColumnInTable(GetFN_DeclH1())) { 
            this.mDataRow[GetFN_DeclH1()] = this.DeclH1;
         }
         if (ColumnInTable(GetFN_PlanillaNo1())) { 
            this.mDataRow[GetFN_PlanillaNo1()] = this.PlanillaNo1;
         }
         if (ColumnInTable(GetFN_ExcesoMonto1())) { 
            this.mDataRow[GetFN_ExcesoMonto1()] = this.ExcesoMonto1;
         }
         if (ColumnInTable(GetFN_Ejercicio2())) { 
            this.mDataRow[GetFN_Ejercicio2()] = this.Ejercicio2;
         }
         if (ColumnInTable(GetFN_DeclH2())) { 
            this.mDataRow[GetFN_DeclH2()] = this.DeclH2;
         }
         if (ColumnInTable(GetFN_PlanillaNo2())) { 
            this.mDataRow[GetFN_PlanillaNo2()] = this.PlanillaNo2;
         }
         if (ColumnInTable(GetFN_ExcesoMonto2())) { 
            this.mDataRow[GetFN_ExcesoMonto2()] = this.ExcesoMonto2;
         }
         if (ColumnInTable(GetFN_TotalExcedente())) { 
            this.mDataRow[GetFN_TotalExcedente()] = this.TotalExcedente;
         }
         // The K_ group has six columns: Regalias, DividendosMineros, DividendosPetroleros,
         // OtrosDividendos, GanaciasFortuitas and EnriquecimientoNeto. K_GanaciasFortuitas is
         // spelled that way in both its accessor and its property, so it must be referenced
         // exactly as written.
         if (ColumnInTable(GetFN_K_Regalias())) { 
            this.mDataRow[GetFN_K_Regalias()] = this.K_Regalias;
         }
         if (ColumnInTable(GetFN_K_DividendosMineros())) { 
            this.mDataRow[GetFN_K_DividendosMineros()] = this.K_DividendosMineros;
         }
         if (ColumnInTable(GetFN_K_DividendosPetroleros())) { 
            this.mDataRow[GetFN_K_DividendosPetroleros()] = this.K_DividendosPetroleros;
         }
         if (ColumnInTable(GetFN_K_OtrosDividendos())) { 
            this.mDataRow[GetFN_K_OtrosDividendos()] = this.K_OtrosDividendos;
         }
         if (ColumnInTable(GetFN_K_GanaciasFortuitas())) { 
            this.mDataRow[GetFN_K_GanaciasFortuitas()] = this.K_GanaciasFortuitas;
         }
         if (ColumnInTable(GetFN_K_EnriquecimientoNeto())) { 
            this.mDataRow[GetFN_K_EnriquecimientoNeto()] = this.K_EnriquecimientoNeto;
         }
         if (ColumnInTable(GetFN_Porciones())) { 
            this.mDataRow[GetFN_Porciones()] = this.Porciones;
         }
         // The four payment amounts and MontoBonosDPN are written independently. Nothing here
         // checks that they add up to any total written earlier in the method.
         if (ColumnInTable(GetFN_MontoEnEfectivo())) { 
            this.mDataRow[GetFN_MontoEnEfectivo()] = this.MontoEnEfectivo;
         }
         if (ColumnInTable(GetFN_MontoEnBonos())) { 
            this.mDataRow[GetFN_MontoEnBonos()] = this.MontoEnBonos;
         }
         if (ColumnInTable(GetFN_MontoEnCertificados())) { 
            this.mDataRow[GetFN_MontoEnCertificados()] = this.MontoEnCertificados;
         }
         if (ColumnInTable(GetFN_MontoChequeGerencia())) { 
            this.mDataRow[GetFN_MontoChequeGerencia()] = this.MontoChequeGerencia;
         }
         if (ColumnInTable(GetFN_MontoBonosDPN())) { 
            this.mDataRow[GetFN_MontoBonosDPN()] = this.MontoBonosDPN;
         }
         // CiudadDePago, FechaDePago, NumeroLiquidacion and NombreContador are copied as they
         // stand, with no conversion. A value left unset in its property reaches the row just as
         // it is.
         if (ColumnInTable(GetFN_CiudadDePago())) { 
            this.mDataRow[GetFN_CiudadDePago()] = this.CiudadDePago;
         }
         if (ColumnInTable(GetFN_FechaDePago())) { 
            this.mDataRow[GetFN_FechaDePago()] = this.FechaDePago;
         }
         if (ColumnInTable(GetFN_NumeroLiquidacion())) { 
            this.mDataRow[GetFN_NumeroLiquidacion()] = this.NumeroLiquidacion;
         }
         if (ColumnInTable(GetFN_NombreContador())) { 
            this.mDataRow[GetFN_NombreContador()] = this.NombreContador;
         }
         if (ColumnInTable(GetFN_TotalRentasExentasParaProduc())) { 
            this.mDataRow[GetFN_TotalRentasExentasParaProduc()] = this.TotalRentasExentasParaProduc;
         }
         if (ColumnInTable(GetFN_VarExtra())) { 
            this.mDataRow[GetFN_VarExtra()] = this.VarExtra;
         }
         // Unlike the company and planilla consecutives at the top, ConsecutivoSustitutiva is
         // written on every action, so an update can change it.
         if (ColumnInTable(GetFN_ConsecutivoSustitutiva())) { 
            this.mDataRow[GetFN_ConsecutivoSustitutiva()] = this.ConsecutivoSustitutiva;
         }
         if (ColumnInTable(GetFN_TipoDeTarifa())) { 
            // The column is filled from TipoDeTarifaAsDB, not from TipoDeTarifa. The value goes
            // through that property's stored form, so any new column of the same kind needs its
            // own AsDB-style property.
            this.mDataRow[GetFN_TipoDeTarifa()] = this.TipoDeTarifaAsDB;
         }
         if (ColumnInTable(GetFN_PorcentajeTarifa3())) { 
            this.mDataRow[GetFN_PorcentajeTarifa3()] = this.PorcentajeTarifa3;
         }
         // This block and the next use literal column names instead of GetFN_ accessors. The name
         // appears twice, once in the test and once in the index. Renaming the column means
         // changing both strings, because a mismatch would test one column and write another.
         if (ColumnInTable("CodigoMoneda")) { 
               this.mDataRow["CodigoMoneda"] = this.CodigoMoneda;
               }
               // Follows the same literal-name rule as CodigoMoneda. If the table has no
               // DiasDeDistanciaAl2025 column, the block is skipped and the value is not written.
               if (ColumnInTable("DiasDeDistanciaAl2025")) { 
               this.mDataRow["DiasDeDistanciaAl2025"] = this.DiasDeDistanciaAl2025;
               }
               // NombreOperador is written without the this. prefix, but it is the same instance
               // member. Unlike the top two blocks, it is written on every action.
               if (ColumnInTable(GetFN_NombreOperador())) {
            this.mDataRow[GetFN_NombreOperador()] = NombreOperador;
         }
         // FechaUltimaModificacion is copied from its property; the method does not stamp the time
         // itself. Whatever value the caller has set is what the row receives.
         if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
            this.mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
         }
      }

      #endregion //Funciones Públicas
   } // public partial class clsDPN25Nav 
} // namespace Der 
