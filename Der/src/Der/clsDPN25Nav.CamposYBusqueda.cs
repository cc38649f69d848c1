/*
 * Navigator logic for DPN25 returns, each tied to a company and numbered by ConsecutivoPlanilla.
 * The GetFN_ accessors supply the column names that the SQL builders below put together. Every
 * read is limited to the current company: the grid query, the lookup by number, and the insert
 * path, which assigns the company from the session. Before an insert, a free return number is
 * drawn. A row picked in the search grid is loaded into a new navigator and sent to a print,
 * working-papers or input form, depending on the action.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
	public partial class clsDPN25Nav : LibBaseNavigator {

		#region Funciones FieldName
			/// <summary>
			/// Each GetFN_ method returns its column name as a literal; GL_FieldsForList,
			/// GL_GridFieldsFormat and the search methods take names through these calls, so each
			/// literal must match the table column as written, including casing such as
			/// EjFuturoDesde1 next to EJFuturoHasta1.
			/// </summary>
			public string GetFN_AnticipoPagadoEnEstimada() {
				return "AnticipoPagadoEnEstimada";
			}
			public string GetFN_ImpuestoPagadoEnDecSustituida() {
				return "ImpuestoPagadoEnDecSustituida";
			}
			public string GetFN_TotalAnticipos() {
				return "TotalAnticipos";
			}
			public string GetFN_TotalImpuesto() {
				return "TotalImpuesto";
			}
			public string GetFN_CreditoDelEjercicio() {
				return "CreditoDelEjercicio";
			}
			public string GetFN_CrImpuestoIAEAcumulado() {
				return "CrImpuestoIAEAcumulado";
			}
			public string GetFN_CrImpuestoIAEDelEjercicio() {
				return "CrImpuestoIAEDelEjercicio";
			}
			public string GetFN_TotalImpuestoLuegoIAE() {
				return "TotalImpuestoLuegoIAE";
			}
			public string GetFN_CreditoIAETrasladable() {
				return "CreditoIAETrasladable";
			}
			public string GetFN_ImpPagadoExcesoEjercAnteriores() {
				return "ImpPagadoExcesoEjercAnteriores";
			}
			public string GetFN_ImpPagadoExcesoACompensar() {
				return "ImpPagadoExcesoACompensar";
			}
			public string GetFN_ImpuestoAPagarLuegoCompensacion() {
				return "ImpuestoAPagarLuegoCompensacion";
			}
			public string GetFN_CCP_NroDeclaracion() {
				return "CCP_NroDeclaracion";
			}
			public string GetFN_CCP_Tributo() {
				return "CCP_Tributo";
			}
			public string GetFN_CCP_Ejercicio() {
				return "CCP_Ejercicio";
			}
			public string GetFN_CCP_Monto() {
				return "CCP_Monto";
			}
			/// <summary>
			/// The CCA_ names come in two numbered sets, 1 and 2, of RifCedente, NroDeclaracion,
			/// Tributo, Ejercicio and Monto, so each set is a fixed group of columns on the same
			/// row rather than a detail table.
			/// </summary>
			public string GetFN_CCA_RifCedente1() {
				return "CCA_RifCedente1";
			}
			public string GetFN_CCA_NroDeclaracion1() {
				return "CCA_NroDeclaracion1";
			}
			public string GetFN_CCA_Tributo1() {
				return "CCA_Tributo1";
			}
			public string GetFN_CCA_Ejercicio1() {
				return "CCA_Ejercicio1";
			}
			public string GetFN_CCA_Monto1() {
				return "CCA_Monto1";
			}
			public string GetFN_CCA_RifCedente2() {
				return "CCA_RifCedente2";
			}
			public string GetFN_CCA_NroDeclaracion2() {
				return "CCA_NroDeclaracion2";
			}
			public string GetFN_CCA_Tributo2() {
				return "CCA_Tributo2";
			}
			public string GetFN_CCA_Ejercicio2() {
				return "CCA_Ejercicio2";
			}
			public string GetFN_CCA_Monto2() {
				return "CCA_Monto2";
			}
			/// <summary>
			/// The Res_ names repeat the same five columns for sets 1 to 4; a new set would need
			/// its own five accessors with the next suffix.
			/// </summary>
			public string GetFN_Res_TipoResolucion1() {
				return "Res_TipoResolucion1";
			}
			public string GetFN_Res_RifCedente1() {
				return "Res_RifCedente1";
			}
			public string GetFN_Res_NroResolucion1() {
				return "Res_NroResolucion1";
			}
			public string GetFN_Res_Fecha1() {
				return "Res_Fecha1";
			}
			public string GetFN_Res_Monto1() {
				return "Res_Monto1";
			}
			public string GetFN_Res_TipoResolucion2() {
				return "Res_TipoResolucion2";
			}
			public string GetFN_Res_RifCedente2() {
				return "Res_RifCedente2";
			}
			public string GetFN_Res_NroResolucion2() {
				return "Res_NroResolucion2";
			}
			public string GetFN_Res_Fecha2() {
				return "Res_Fecha2";
			}
			public string GetFN_Res_Monto2() {
				return "Res_Monto2";
			}
			public string GetFN_Res_TipoResolucion3() {
				return "Res_TipoResolucion3";
			}
			public string GetFN_Res_RifCedente3() {
				return "Res_RifCedente3";
			}
			public string GetFN_Res_NroResolucion3() {
				return "Res_NroResolucion3";
			}
			public string GetFN_Res_Fecha3() {
				return "Res_Fecha3";
			}
			public string GetFN_Res_Monto3() {
				return "Res_Monto3";
			}
			public string GetFN_Res_TipoResolucion4() {
				return "Res_TipoResolucion4";
			}
			public string GetFN_Res_RifCedente4() {
				return "Res_RifCedente4";
			}
			public string GetFN_Res_NroResolucion4() {
				return "Res_NroResolucion4";
			}
			public string GetFN_Res_Fecha4() {
				return "Res_Fecha4";
			}
			public string GetFN_Res_Monto4() {
				return "Res_Monto4";
			}
			public string GetFN_TotalCompensacion() {
				return "TotalCompensacion";
			}
			public string GetFN_ImpuestoAPagarLuegoCompensacionC47() {
				return "ImpuestoAPagarLuegoCompensacionC47";
			}
			public string GetFN_ImpPagadoExcesoNoCompensado() {
				return "ImpPagadoExcesoNoCompensado";
			}
			public string GetFN_InstitutosDocentes() {
				return "InstitutosDocentes";
			}
			public string GetFN_PrimasDeSeguro() {
				return "PrimasDeSeguro";
			}
			public string GetFN_InteresePorPrestamo() {
				return "InteresePorPrestamo";
			}
			public string GetFN_GastosMedicos() {
				return "GastosMedicos";
			}
			public string GetFN_TotalDesgravamenesEnBs() {
				return "TotalDesgravamenesEnBs";
			}
			public string GetFN_TotalDesgravamenUnicoEnBs() {
				return "TotalDesgravamenUnicoEnBs";
			}
			/// <summary>
			/// Periods 1 to 3 each pair a Desde and Hasta column with one Perdida amount, and
			/// ValorUT1 to ValorUT3 carry the matching number suffixes.
			/// </summary>
			public string GetFN_Periodo1desde() {
				return "Periodo1desde";
			}
			public string GetFN_Periodo1Hasta() {
				return "Periodo1Hasta";
			}
			public string GetFN_Perdida1() {
				return "Perdida1";
			}
			public string GetFN_Periodo2Desde() {
				return "Periodo2Desde";
			}
			public string GetFN_Periodo2Hasta() {
				return "Periodo2Hasta";
			}
			public string GetFN_Perdida2() {
				return "Perdida2";
			}
			public string GetFN_Periodo3Desde() {
				return "Periodo3Desde";
			}
			public string GetFN_Periodo3Hasta() {
				return "Periodo3Hasta";
			}
			public string GetFN_Perdida3() {
				return "Perdida3";
			}
			public string GetFN_ValorUT1() {
				return "ValorUT1";
			}
			public string GetFN_ValorUT2() {
				return "ValorUT2";
			}
			public string GetFN_ValorUT3() {
				return "ValorUT3";
			}
			public string GetFN_TotalPerdidasAnosAnteriores() {
				return "TotalPerdidasAnosAnteriores";
			}
			public string GetFN_EjFuturoDesde1() {
				return "EjFuturoDesde1";
			}
			public string GetFN_EJFuturoHasta1() {
				return "EJFuturoHasta1";
			}
			public string GetFN_MontoEjFuturo1() {
				return "MontoEjFuturo1";
			}
			public string GetFN_EjFuturoDesde2() {
				return "EjFuturoDesde2";
			}
			public string GetFN_EJFuturoHasta2() {
				return "EJFuturoHasta2";
			}
			public string GetFN_MontoEjFuturo2() {
				return "MontoEjFuturo2";
			}
			public string GetFN_EjFuturoDesde3() {
				return "EjFuturoDesde3";
			}
			public string GetFN_EJFuturoHasta3() {
				return "EJFuturoHasta3";
			}
			public string GetFN_MontoEjFuturo3() {
				return "MontoEjFuturo3";
			}
			public string GetFN_TotalEjFuturo() {
				return "TotalEjFuturo";
			}
			public string GetFN_AE_Desde1() {
				return "AE_Desde1";
			}
			public string GetFN_AE_Hasta1() {
				return "AE_Hasta1";
			}
			public string GetFN_NroPlanilla1() {
				return "NroPlanilla1";
			}
			public string GetFN_AE_Monto1() {
				return "AE_Monto1";
			}
			public string GetFN_AE_Desde2() {
				return "AE_Desde2";
			}
			public string GetFN_AE_Hasta2() {
				return "AE_Hasta2";
			}
			public string GetFN_NroPlanilla2() {
				return "NroPlanilla2";
			}
			public string GetFN_AE_Monto2() {
				return "AE_Monto2";
			}
			public string GetFN_AE_Desde3() {
				return "AE_Desde3";
			}
			public string GetFN_AE_Hasta3() {
				return "AE_Hasta3";
			}
			public string GetFN_NroPlanilla3() {
				return "NroPlanilla3";
			}
			public string GetFN_AE_Monto3() {
				return "AE_Monto3";
			}
			public string GetFN_UTexcedente1() {
				return "UTexcedente1";
			}
			public string GetFN_UTexcedente2() {
				return "UTexcedente2";
			}
			public string GetFN_UTexcedente3() {
				return "UTexcedente3";
			}
			public string GetFN_TotalExcedenteActEmp() {
				return "TotalExcedenteActEmp";
			}
			/// <summary>
			/// Ejercicio, DeclH, PlanillaNo and ExcesoMonto form two numbered sets, followed by a
			/// single TotalExcedente column.
			/// </summary>
			public string GetFN_Ejercicio1() {
				return "Ejercicio1";
			}
			public string GetFN_DeclH1() {
				return "DeclH1";
			}
			public string GetFN_PlanillaNo1() {
				return "PlanillaNo1";
			}
			public string GetFN_ExcesoMonto1() {
				return "ExcesoMonto1";
			}
			public string GetFN_Ejercicio2() {
				return "Ejercicio2";
			}
			public string GetFN_DeclH2() {
				return "DeclH2";
			}
			public string GetFN_PlanillaNo2() {
				return "PlanillaNo2";
			}
			public string GetFN_ExcesoMonto2() {
				return "ExcesoMonto2";
			}
			public string GetFN_TotalExcedente() {
				return "TotalExcedente";
			}
			public string GetFN_K_Regalias() {
				return "K_Regalias";
			}
			public string GetFN_K_DividendosMineros() {
				return "K_DividendosMineros";
			}
			public string GetFN_K_DividendosPetroleros() {
				return "K_DividendosPetroleros";
			}
			public string GetFN_K_OtrosDividendos() {
				return "K_OtrosDividendos";
			}
			public string GetFN_K_GanaciasFortuitas() {
				return "K_GanaciasFortuitas";
			}
			public string GetFN_K_EnriquecimientoNeto() {
				return "K_EnriquecimientoNeto";
			}
			public string GetFN_Porciones() {
				return "Porciones";
			}
			public string GetFN_MontoEnEfectivo() {
				return "MontoEnEfectivo";
			}
			public string GetFN_MontoEnBonos() {
				return "MontoEnBonos";
			}
			public string GetFN_MontoEnCertificados() {
				return "MontoEnCertificados";
			}
			public string GetFN_MontoChequeGerencia() {
				return "MontoChequeGerencia";
			}
			public string GetFN_MontoBonosDPN() {
				return "MontoBonosDPN";
			}
			public string GetFN_CiudadDePago() {
				return "CiudadDePago";
			}
			public string GetFN_FechaDePago() {
				return "FechaDePago";
			}
			public string GetFN_NumeroLiquidacion() {
				return "NumeroLiquidacion";
			}
			public string GetFN_NombreContador() {
				return "NombreContador";
			}
			public string GetFN_TotalRentasExentasParaProduc() {
				return "TotalRentasExentasParaProduc";
			}
			public string GetFN_VarExtra() {
				return "VarExtra";
			}
			public string GetFN_ConsecutivoSustitutiva() {
				return "ConsecutivoSustitutiva";
			}
			public string GetFN_TipoDeTarifa() {
				return "TipoDeTarifa";
			}
			public string GetFN_PorcentajeTarifa3() {
				return "PorcentajeTarifa3";
			}
		#endregion //Funciones

		/// <summary>
		/// Every action except ReporteDePapelesDeTrabajoV3 is allowed outright. For that action the
		/// answer comes from ElCodigoDeMonedaDeEstaPlanillaEsBs, which is called with true whatever
		/// valShowMessage holds.
		/// </summary>
		public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
			bool result = true;
			if (valAction == eAccionSR.ReporteDePapelesDeTrabajoV3) {
				result = ElCodigoDeMonedaDeEstaPlanillaEsBs(true);
			}
			return result;
		}


		public override bool CanBeInserted() {
			bool result = false;
			// All four checks must pass. The company must be nonzero, neither bound of the
			// exercise may equal today's date, and EjercicioDesde must be earlier than
			// EjercicioHasta per F1IsLessThanF2. For example, a record whose EjercicioHasta equals
			// today is refused even when its Desde is earlier.
			if ((this.ConsecutivoCompania != 0) &&
				(this.EjercicioHasta != LibDate.Today()) &&
				(this.EjercicioDesde != LibDate.Today()) &&
				(LibDate.F1IsLessThanF2(this.EjercicioDesde, this.EjercicioHasta))) {
				result = true;
			}
			return result;
		}

		/// <summary>A restored return goes to the current (restored) company, as its statements do.</summary>
		public override bool InsertFromExternalDataRow(System.Data.DataRow valRow, out string outErrorMsg) {
			// The record is cleared first, so any column missing from valRow starts from cleared
			// values instead of the previous record's.
			this.ClrRecord();
			this.SetValuesWithDataRow(valRow);
			// This assignment must come after SetValuesWithDataRow. If it came first, the company
			// number carried in the external row would overwrite it.
			this.ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			return this.InsertRecord(out outErrorMsg);
		}

		/// <summary>Looks up a return of the current company by its number.</summary>
		public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues) {
			// Both conditions are ANDed, so a return number held by another company never counts
			// as a match. This mirrors the composite key in PrimaryKeyFields.
			string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
			vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			// When valSetValues is false, the callers here use only the found or not-found result,
			// as the loop in ExecuteProcessBeforeInsert does.
			return SearchBySqlWhereClause(vWhere, valSetValues);
		}

		/// <summary>
		/// Always returns true, so it never blocks an insert; its only effect is on
		/// ConsecutivoPlanilla. For example, a form holding 5 when the company already has return 5
		/// makes the search succeed, a new number such as 12 is generated, its search fails, and
		/// the loop exits.
		/// </summary>
		public override bool ExecuteProcessBeforeInsert() {
			// The loop runs until the number is nonzero and not already taken by the company, so a
			// zero or duplicate number from a stale form is replaced before insert. Each pass asks
			// for the next consecutive of the table again, so if another session takes the
			// generated number first, the search finds it and the loop draws another.
			while ((this.ConsecutivoPlanilla == 0) || (this.SearchByConsecutivoPlanilla(mConsecutivoPlanilla, false))) {
				this.ConsecutivoPlanilla = LibBaseNavigator.GenerateNextIntConsecutive(this.GetFN_ConsecutivoPlanilla(), GetTableName(), "");
			}
			return true;
		}

		#region Estructura de Impresión y Combo		
		public override void GL_CreateControls(LibCyretra.Navigator.LibFrmSearch refForm) {			
			LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Hasta", true, 10, 10);
			LibCyretra.Navigator.LibSearch.AddControlDate(refForm, GetFN_EjercicioHasta(), 120, 10, 80);
		}

		public override void GL_DoActionOnSelectedRecord(LibCyretra.Navigator.LibFrmSearch refForm, LibCyretra.DefGen.eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
			// The input form is created up front but is shown only on the final branch; the print
			// and working-papers branches build their own forms.
			frmDPN25Input refDPN25 = new frmDPN25Input();
			// A new navigator is used so that loading the selected row does not change the state
			// of the navigator behind the search grid.
			clsDPN25Nav refDPN25Nav = new clsDPN25Nav();
			// InitLookAndFeel takes its navigator by ref, and a C# ref argument must be a variable
			// of exactly the parameter's type, hence this base-typed copy.
			LibBaseNavigator dpn25Navigator = refDPN25Nav;
			bool mostrarSoloResumen = false;

			// If the row at valCurrentRowPosition cannot be loaded, the method does nothing and
			// shows no message.
			if (refDPN25Nav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
				// Detail values are loaded before any form opens, so every branch receives a fully
				// populated navigator.
				refDPN25Nav.SearchAndSetDetailValuesWithDataSet();
				if (valAction == eAccionSR.Imprimir) {
					frmDPN25Imprimir refDPN25Imprimir = new frmDPN25Imprimir();
					refDPN25Imprimir.MdiParent = LibDefGen.MainForm;
					if (refDPN25Imprimir.InitLookAndFeelAndSetValues(valAction, refDPN25Nav, refForm)) {
						refDPN25Imprimir.Show();
					}
				} else if (valAction == eAccionSR.ReporteDePapelesDeTrabajo) {
					// TienePapelesDeTrabajo comes from the loaded record. If it is false, only the
					// warning is shown and no report form is created.
					if (refDPN25Nav.TienePapelesDeTrabajo) {
						frmPapelesDeTrabajoRMInforme refPapelesDeTrabajoInforme = new frmPapelesDeTrabajoRMInforme();
						refPapelesDeTrabajoInforme.MdiParent = LibDefGen.MainForm;
						// mostrarSoloResumen stays false here, so the report form is always asked
						// for the full output, not the summary only.
						refPapelesDeTrabajoInforme.InitLookAndFeel(ref dpn25Navigator, mostrarSoloResumen);
						refPapelesDeTrabajoInforme.Show();
					} else {
						LibMsg.Alert("La planilla seleccionada no tiene Papeles de Trabajo asociados.", "ADVERTENCIA");
					}
				} else {
					refDPN25.MdiParent = LibDefGen.MainForm;
					// Any action other than Imprimir or ReporteDePapelesDeTrabajo ends here, and
					// the form is shown only when its initialization returns true.
					if (refDPN25.InitLookAndFeelAndSetValues(valAction, refDPN25Nav, refForm, false)) {
						refDPN25.Show();
					}
				}
			}
		}

		public override string GL_FieldsForList() { //este mantiene los que llenan a la grilla
			// Every column is qualified with the table name. The list includes ConsecutivoCompania
			// and ConsecutivoPlanilla, the two PrimaryKeyFields columns, while CodigoMoneda and
			// DiasDeDistanciaAl2025 are written as literals rather than taken from GetFN_
			// accessors.
			string fieldsForList = GetTableName() + "." + GetFN_EjercicioDesde() + ", " + GetTableName() + "." + GetFN_EjercicioHasta() + ", " +
			                       GetTableName() + "." + GetFN_ImpuestoAPagarLuegoCompensacion() + ", " + GetTableName() + "." + GetFN_TienePapelesDeTrabajo() + ", " +
			                       GetTableName() + "." + GetFN_EsDeclSustitutiva() + ", " + GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " +
			                       GetTableName() + "." + GetFN_ConsecutivoPlanilla() + ", " + GetTableName() + ".CodigoMoneda," + GetTableName() + ".DiasDeDistanciaAl2025";
			return fieldsForList;
		}

		public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
			// Only five of the listed columns get a grid format, in this order: Hasta before
			// Desde, then the two three-wide flags, then the tax amount as a decimal.
			refFieldFormat.Add(GetFN_EjercicioHasta(), "Hasta", 10);
			refFieldFormat.Add(GetFN_EjercicioDesde(), "Desde", 10);
			refFieldFormat.Add(GetFN_TienePapelesDeTrabajo(), "PT", 3);
			refFieldFormat.Add(GetFN_EsDeclSustitutiva(), "DS", 3);
			refFieldFormat.AddDecimal(GetFN_ImpuestoAPagarLuegoCompensacion(), "Monto Impuesto", 20, 20);			
		}

		public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
			string sqlSearch = "SELECT " + this.GL_FieldsForList() + " FROM " + this.GetTableName();
			// The current company filter is always ANDed onto the caller's condition, so the grid
			// can never show another company's returns, even when valWhereSql is empty.
			valWhereSql = LibDb.Sql.SqlIntValueWithAnd(valWhereSql, this.GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			sqlSearch += LibDb.Sql.WhereSql(valWhereSql);
			// valOrderBySql is appended as given with no separator or keyword added, so the caller
			// must supply the full clause with its leading space. An empty string adds no
			// ordering.
			if (LibString.Len(valOrderBySql) > 0) {
				sqlSearch += valOrderBySql;
			}
			return sqlSearch;
		}

		public override string PrimaryKeyFields() {
			// The key is composite, company first and then return number, which is why number
			// lookups and generated numbers are always checked together with the company.
			return this.GetFN_ConsecutivoCompania() + ", " + this.GetFN_ConsecutivoPlanilla();
		}
		#endregion //Estructura de Impresión y Combo
	} //End of class clsDPN25Nav
} //End of namespace Der
