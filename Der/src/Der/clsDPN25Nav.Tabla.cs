/*
 * Builds the CREATE TABLE statement for the DPN-25 return's table and creates that table along
 * with its three detail tables. SQLCreateTable appends each column name with the SQL type that
 * LibDb.Sql gives for it, grouping the columns by type: the two key numbers, other whole numbers,
 * dates, one-character flags, decimal amounts and text with a length per column. Then come the
 * columns added by upgrades and the audit columns. CreateTable runs the base creation first and
 * stops at the first step that fails.
 */
using LibCyretra.Navigator;

namespace Der {
   public partial class clsDPN25Nav : LibBaseNavigator {
      /// <summary>The return's table: the columns SetDataSetWithValues writes, with the lengths the properties cut to.</summary>
      public override string SQLCreateTable() {
         // Every column below is appended as name, type, comma and space; only the last column
         // closes the list with a parenthesis instead, so it must stay last.
         string vSql = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         // The company and return numbers are the only columns declared NOT NULL, and both are
         // ten-digit whole numbers.
         vSql += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         vSql += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         // Whole-number columns of the same ten-digit type as the keys, but with no NOT NULL
         // constraint.
         foreach (string vCampo in new string[] {
            GetFN_ConsecutivoPapelesDeTrabajo(), GetFN_Porciones(), GetFN_ConsecutivoSustitutiva()
         }) {
            vSql += vCampo + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         }
         // Date columns, each with the date type LibDb.Sql gives for the current database.
         foreach (string vCampo in new string[] {
            GetFN_EjercicioHasta(), GetFN_EjercicioDesde(), GetFN_FechaDeclSustitutiva(), GetFN_FechaResolucion(),
            GetFN_Periodo1desde(), GetFN_Periodo1Hasta(), GetFN_Periodo2Desde(), GetFN_Periodo2Hasta(),
            GetFN_Periodo3Desde(), GetFN_Periodo3Hasta(), GetFN_EjFuturoDesde1(), GetFN_EJFuturoHasta1(),
            GetFN_EjFuturoDesde2(), GetFN_EJFuturoHasta2(), GetFN_EjFuturoDesde3(), GetFN_EJFuturoHasta3(),
            GetFN_AE_Desde1(), GetFN_AE_Hasta1(), GetFN_AE_Desde2(), GetFN_AE_Hasta2(), GetFN_AE_Desde3(),
            GetFN_AE_Hasta3(), GetFN_FechaDePago()
         }) {
            vSql += vCampo + LibDb.Sql.DateTypeForDb() + ", ";
         }
         // Flags, one column each.
         foreach (string vCampo in new string[] {
            GetFN_TienePapelesDeTrabajo(), GetFN_CompensarPerdidasTerr2002(), GetFN_OptaDesgravamenUnico(),
            GetFN_EsDeclSustitutiva(), GetFN_ProrrogaParaDeclarar(), GetFN_TipoDeTarifa()
         }) {
            // CharTypeForDb(1) holds a single character per flag.
            vSql += vCampo + LibDb.Sql.CharTypeForDb(1) + ", ";
         }
         // Amounts, all with 25 digits of which 4 are decimals; adding an amount column means
         // adding its getter to this list.
         foreach (string vCampo in new string[] {
            GetFN_MontoUnidadTributaria(), GetFN_EnriqoPerdidaFiscalTerritorial(), GetFN_SueldosSalarios(),
            GetFN_TotalSeccionDesgravamenes(), GetFN_TotalEnriquecimientoNetoOPerdidaFiscal(), GetFN_TotalPerdidas(),
            GetFN_EnriqGravablePerdidaFiscal(), GetFN_EnriqoPerdidaFiscalExtraTerrit(),
            GetFN_RentaMundialGravableoPerdidaFiscal(), GetFN_ImpuestoSegunTarifas(),
            GetFN_ImpuestoAcredPagadoEnElExterior(), GetFN_TotalImpuestoDeterminado(),
            GetFN_TBImp_EnriquecimientoGravable(), GetFN_TImpB_EnriquecimientoGravable(),
            GetFN_TotalEnriquecimientoGravable(), GetFN_TBImp_GananciasFortuitas(), GetFN_TImpB_GananciasFortuitas(),
            GetFN_TotalGananciasFortuitas(), GetFN_ExBImp_EnriquecimientoGravable(),
            GetFN_ExImpB_EnriquecimientoGravable(), GetFN_Acr_EnriquecimientoGravable(),
            GetFN_TotalEnriqGravableExtra(), GetFN_BImp_DividendosMineros(), GetFN_ImpB_DividendosMineros(),
            GetFN_Acr_DividendosMineros(), GetFN_ImpProp_DividendosMineros(), GetFN_BImp_DividendosPetroleros(),
            GetFN_ImpB_DividendosPetroleros(), GetFN_Acr_DividendosPetroleros(),
            GetFN_ImpProp_DividendosPetroleros(), GetFN_BImp_OtrosDividendos(), GetFN_ImpB_OtrosDividendos(),
            GetFN_Acr_OtrosDividendos(), GetFN_ImpProp_OtrosDividendos(), GetFN_ExBImp_GananciasFortuitas(),
            GetFN_ExImpB_GananciasFortuitas(), GetFN_ExAcr_GananciasFortuitas(),
            GetFN_ExImpProp_GananciasFortuitas(), GetFN_TotalImpuestoProporcional(),
            GetFN_TotalImpuestoAutoliqAntesRebajas(), GetFN_MontoRebajaPersonal(), GetFN_CargasDeFamilia(),
            GetFN_TotalCargasDeFAmilia(), GetFN_TotalFuturoMonto1(), GetFN_NuevasInverActividadesIndusOAgro(),
            GetFN_TotalRebajasAlImptoAutoliquidado(), GetFN_TotalImpuestoDelEjercicio(),
            GetFN_ImpuestosRetenidosEnElEjercicio(), GetFN_AnticipoPorEnajDeInmuebles(),
            GetFN_AnticipoPagadoEnEstimada(), GetFN_ImpuestoPagadoEnDecSustituida(), GetFN_TotalAnticipos(),
            GetFN_TotalImpuesto(), GetFN_CreditoDelEjercicio(), GetFN_CrImpuestoIAEAcumulado(),
            GetFN_CrImpuestoIAEDelEjercicio(), GetFN_TotalImpuestoLuegoIAE(), GetFN_CreditoIAETrasladable(),
            GetFN_ImpPagadoExcesoEjercAnteriores(), GetFN_ImpPagadoExcesoACompensar(),
            GetFN_ImpuestoAPagarLuegoCompensacion(), GetFN_CCP_Monto(), GetFN_CCA_Monto1(), GetFN_CCA_Monto2(),
            GetFN_Res_Monto1(), GetFN_Res_Monto2(), GetFN_Res_Monto3(), GetFN_Res_Monto4(),
            GetFN_TotalCompensacion(), GetFN_ImpuestoAPagarLuegoCompensacionC47(),
            GetFN_ImpPagadoExcesoNoCompensado(), GetFN_InstitutosDocentes(), GetFN_PrimasDeSeguro(),
            GetFN_InteresePorPrestamo(), GetFN_GastosMedicos(), GetFN_TotalDesgravamenesEnBs(),
            GetFN_TotalDesgravamenUnicoEnBs(), GetFN_Perdida1(), GetFN_Perdida2(), GetFN_Perdida3(),
            GetFN_ValorUT1(), GetFN_ValorUT2(), GetFN_ValorUT3(), GetFN_TotalPerdidasAnosAnteriores(),
            GetFN_MontoEjFuturo1(), GetFN_MontoEjFuturo2(), GetFN_MontoEjFuturo3(), GetFN_TotalEjFuturo(),
            GetFN_AE_Monto1(), GetFN_AE_Monto2(), GetFN_AE_Monto3(), GetFN_UTexcedente1(), GetFN_UTexcedente2(),
            GetFN_UTexcedente3(), GetFN_TotalExcedenteActEmp(), GetFN_ExcesoMonto1(), GetFN_ExcesoMonto2(),
            GetFN_TotalExcedente(), GetFN_K_Regalias(), GetFN_K_DividendosMineros(), GetFN_K_DividendosPetroleros(),
            GetFN_K_OtrosDividendos(), GetFN_K_GanaciasFortuitas(), GetFN_K_EnriquecimientoNeto(),
            GetFN_MontoEnEfectivo(), GetFN_MontoEnBonos(), GetFN_MontoEnCertificados(), GetFN_MontoChequeGerencia(),
            GetFN_MontoBonosDPN(), GetFN_TotalRentasExentasParaProduc(), GetFN_PorcentajeTarifa3()
         }) {
            vSql += vCampo + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         }
         // Text columns whose lengths come from vLargos by position.
         string[] vTextos = {
            GetFN_AnteriorH(), GetFN_NoPlanilla(), GetFN_NoResolucion(), GetFN_AnticipoImpPlanillaNro(),
            GetFN_CCP_NroDeclaracion(), GetFN_CCP_Tributo(), GetFN_CCP_Ejercicio(), GetFN_CCA_RifCedente1(),
            GetFN_CCA_NroDeclaracion1(), GetFN_CCA_Tributo1(), GetFN_CCA_Ejercicio1(), GetFN_CCA_RifCedente2(),
            GetFN_CCA_NroDeclaracion2(), GetFN_CCA_Tributo2(), GetFN_CCA_Ejercicio2(), GetFN_Res_TipoResolucion1(),
            GetFN_Res_RifCedente1(), GetFN_Res_NroResolucion1(), GetFN_Res_Fecha1(), GetFN_Res_TipoResolucion2(),
            GetFN_Res_RifCedente2(), GetFN_Res_NroResolucion2(), GetFN_Res_Fecha2(), GetFN_Res_TipoResolucion3(),
            GetFN_Res_RifCedente3(), GetFN_Res_NroResolucion3(), GetFN_Res_Fecha3(), GetFN_Res_TipoResolucion4(),
            GetFN_Res_RifCedente4(), GetFN_Res_NroResolucion4(), GetFN_Res_Fecha4(), GetFN_NroPlanilla1(),
            GetFN_NroPlanilla2(), GetFN_NroPlanilla3(), GetFN_Ejercicio1(), GetFN_DeclH1(), GetFN_PlanillaNo1(),
            GetFN_Ejercicio2(), GetFN_DeclH2(), GetFN_PlanillaNo2(), GetFN_CiudadDePago(), GetFN_NumeroLiquidacion(),
            GetFN_NombreContador(), GetFN_VarExtra() };
         // Parallel to vTextos: entry i is the VarChar length of vTextos[i], so both arrays hold
         // 44 entries. For example vTextos[0], AnteriorH, gets 6 and vTextos[40], CiudadDePago,
         // gets 30. Inserting a column in one array and not in the other shifts every later
         // length. A shorter vLargos throws IndexOutOfRangeException in the loop below, and a
         // longer one leaves its extra entries unused.
         int[] vLargos = { 6, 10, 15, 15, 10, 10, 9, 10, 10, 10, 9, 10, 10, 10, 9, 16, 10, 10, 10, 16, 10, 10, 10, 16, 10, 10, 10, 16, 10, 10, 10, 15, 15, 15, 9, 6, 15, 9, 6, 15, 30, 8, 20, 20 };
         // The loop runs over vTextos.Length, so vTextos decides how many lengths are read.
         for (int i = 0; i < vTextos.Length; i++) {
            vSql += vTextos[i] + LibDb.Sql.VarCharTypeForDb(vLargos[i]) + ", ";
         }
         // Columns the upgrades to 1.43 add (clsControlVersion), so that a new database has them too.
         foreach (string vCampo in new string[] {
            "DiasDeDistanciaAl2025"
         }) {
            // Upgrade columns are written with literal names rather than through GetFN_ getters.
            vSql += vCampo + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         }
         // Same name-and-length pairing as vTextos and vLargos, for the upgrade text columns.
         string[] vTextos2 = {
            "CodigoMoneda" };
         int[] vLargos2 = { 4 };
         for (int i = 0; i < vTextos2.Length; i++) {
            vSql += vTextos2[i] + LibDb.Sql.VarCharTypeForDb(vLargos2[i]) + ", ";
         }
         // Audit columns; the timestamp after them closes the statement.
         vSql += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         vSql += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         vSql += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return vSql;
      }

      /// <summary>The detail tables are created after the return's table, whose keys they reference.</summary>
      public override bool CreateTable(bool valShowMessage) {
         // && short-circuits, so if the base table fails no detail table is attempted, and a
         // failing detail table skips those after it. The result is true only when all four were
         // created.
         return base.CreateTable(valShowMessage)
            && insDPNReajustePorInflacion.CreateTable(valShowMessage)
            && insDPNEstadoDemostrativo.CreateTable(valShowMessage) && insDPNEstadoDemostrativoFET.CreateTable(valShowMessage);
      }
   }
}
