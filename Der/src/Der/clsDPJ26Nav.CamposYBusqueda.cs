/*
 * Holds the column names, rules, numbering and search-list plumbing for a return record of the
 * current company. The GetFN_ methods feed column names into the SQL and grid setup below.
 * Searches and the list query are always limited to clsCompaniaActual's company. Before an insert,
 * a return number is drawn until it is unused within that company. A row picked in the search form
 * is loaded into a fresh navigator and sent to the print form, the work-papers report or the input
 * form, depending on the action.
 */
using System.Windows.Forms;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibDb;

namespace Der
{
	public partial class clsDPJ26Nav : LibBaseNavigator
	{
		/// <summary>
		/// Each GetFN_ method returns a column name as a literal. Whatever string it returns ends
		/// up in SQL text or grid formats, so it must match the table column exactly.
		/// </summary>
		public string GetFN_TR_PorActIndustrial()
		{
			return "TR_PorActIndustrial";
		}

		public string GetFN_MN_PorServTuristico()
		{
			return "MN_PorServTuristico";
		}

		public string GetFN_TR_PorServTuristico()
		{
			return "TR_PorServTuristico";
		}

		public string GetFN_MN_PorActAgricola()
		{
			return "MN_PorActAgricola";
		}

		public string GetFN_TR_PorActAgricola()
		{
			return "TR_PorActAgricola";
		}

		public string GetFN_MN_PorMedioAmbiente()
		{
			return "MN_PorMedioAmbiente";
		}

		public string GetFN_TR_PorMedioAmbiente()
		{
			return "TR_PorMedioAmbiente";
		}

		public string GetFN_TotalRebajasSeccionH()
		{
			return "TotalRebajasSeccionH";
		}

		/// <summary>
		/// The AE_ getters come in numbered Desde/Hasta/Monto triplets, 1 to 3, alongside
		/// UTexcedente1 to 3.
		/// </summary>
		public string GetFN_AE_Desde1()
		{
			return "AE_Desde1";
		}

		public string GetFN_AE_Hasta1()
		{
			return "AE_Hasta1";
		}

		public string GetFN_AE_Monto1()
		{
			return "AE_Monto1";
		}

		public string GetFN_AE_Desde2()
		{
			return "AE_Desde2";
		}

		public string GetFN_AE_Hasta2()
		{
			return "AE_Hasta2";
		}

		public string GetFN_AE_Monto2()
		{
			return "AE_Monto2";
		}

		public string GetFN_AE_Desde3()
		{
			return "AE_Desde3";
		}

		public string GetFN_AE_Hasta3()
		{
			return "AE_Hasta3";
		}

		public string GetFN_AE_Monto3()
		{
			return "AE_Monto3";
		}

		public string GetFN_UTexcedente1()
		{
			return "UTexcedente1";
		}

		public string GetFN_UTexcedente2()
		{
			return "UTexcedente2";
		}

		public string GetFN_UTexcedente3()
		{
			return "UTexcedente3";
		}

		public string GetFN_TotalExcedenteActEmp()
		{
			return "TotalExcedenteActEmp";
		}

		public string GetFN_Ejercicio1()
		{
			return "Ejercicio1";
		}

		public string GetFN_DeclH1()
		{
			return "DeclH1";
		}

		public string GetFN_PlanillaNo1()
		{
			return "PlanillaNo1";
		}

		public string GetFN_ExcesoMonto1()
		{
			return "ExcesoMonto1";
		}

		public string GetFN_Ejercicio2()
		{
			return "Ejercicio2";
		}

		public string GetFN_DeclH2()
		{
			return "DeclH2";
		}

		public string GetFN_PlanillaNo2()
		{
			return "PlanillaNo2";
		}

		public string GetFN_ExcesoMonto2()
		{
			return "ExcesoMonto2";
		}

		public string GetFN_TotalExcedente()
		{
			return "TotalExcedente";
		}

		public string GetFN_K_Regalias()
		{
			return "K_Regalias";
		}

		public string GetFN_K_DividendosMineros()
		{
			return "K_DividendosMineros";
		}

		public string GetFN_K_DividendosPetroleros()
		{
			return "K_DividendosPetroleros";
		}

		public string GetFN_K_OtrosDividendos()
		{
			return "K_OtrosDividendos";
		}

		public string GetFN_K_GanaciasFortuitas()
		{
			return "K_GanaciasFortuitas";
		}

		public string GetFN_K_EnriquecimientoNeto()
		{
			return "K_EnriquecimientoNeto";
		}

		public string GetFN_Porciones()
		{
			return "Porciones";
		}

		public string GetFN_MontoEnEfectivo()
		{
			return "MontoEnEfectivo";
		}

		public string GetFN_MontoEnBonos()
		{
			return "MontoEnBonos";
		}

		public string GetFN_MontoEnCertificados()
		{
			return "MontoEnCertificados";
		}

		public string GetFN_MontoEnChequeDeGerencia()
		{
			return "MontoEnChequeDeGerencia";
		}

		public string GetFN_CiudadDePago()
		{
			return "CiudadDePago";
		}

		public string GetFN_FechaDePago()
		{
			return "FechaDePago";
		}

		public string GetFN_NumeroLiquidacion()
		{
			return "NumeroLiquidacion";
		}

		public string GetFN_NombreContador()
		{
			return "NombreContador";
		}

		public string GetFN_TotalRentasExentasParaProduc()
		{
			return "TotalRentasExentasParaProduc";
		}

		public string GetFN_VarExtra()
		{
			return "VarExtra";
		}

		public string GetFN_ConsecutivoSustitutiva()
		{
			return "ConsecutivoSustitutiva";
		}

		public string GetFN_TipoDeTarifa()
		{
			return "TipoDeTarifa";
		}

		public string GetFN_PorcentajeTarifa3()
		{
			return "PorcentajeTarifa3";
		}

		/// <summary>
		/// Every action except GenerarPapelesDeTrabajo is allowed outright. For that one action,
		/// the currency check decides, and it is called with true rather than valShowMessage.
		/// </summary>
		public override bool CanBeChoosen(LibCyretra.DefGen.eAccionSR valAction, bool valShowMessage)
		{
			bool rvCanBeChosen = true;
			if (valAction == LibCyretra.DefGen.eAccionSR.GenerarPapelesDeTrabajo)
			{
				rvCanBeChosen = ElCodigoDeMonedaDeEstaPlanillaEsBs(true);
			}
			return rvCanBeChosen;
		}

		public override bool CanBeInserted()
		{
			bool rvCanBeInserted = false;
			// All four conditions must hold: a nonzero company, neither period date equal to
			// today, and the start strictly before the end. A record whose dates are both still
			// today's value is refused, and so is one with equal start and end dates.
			if (ConsecutivoCompania != 0 && EjercicioHasta != LibDate.Today() && EjercicioDesde != LibDate.Today() && LibDate.F1IsLessThanF2(EjercicioDesde, EjercicioHasta))
			{
				rvCanBeInserted = true;
			}
			return rvCanBeInserted;
		}

		/// <summary>A restored return goes to the current (restored) company, as its statements do.</summary>
		public override bool InsertFromExternalDataRow(System.Data.DataRow valRow, out string outErrorMsg)
		{
			// Clearing first means any field the row does not set starts from a reset value rather
			// than from the previously loaded record.
			ClrRecord();
			SetValuesWithDataRow(valRow);
			// This is assigned after the row's values, so any company carried in the row is
			// replaced by the current one.
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			return InsertRecord(out outErrorMsg);
		}

		/// <summary>Looks up a return of the current company by its number.</summary>
		public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues)
		{
			// Starts from an empty clause, so the result is the return-number condition ANDed with
			// the company condition.
			string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
			vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			return SearchBySqlWhereClause(vWhere, valSetValues);
		}

		public override bool ExecuteProcessBeforeInsert()
		{
			// A zero number is never kept, and the loop runs until the generated number is not
			// already used by the company, so a collision with a concurrently saved row just draws
			// again; it always returns true.
			while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(mConsecutivoPlanilla, false))
			{
				ConsecutivoPlanilla = LibBaseNavigator.GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
			}
			return true;
		}

		public override void GL_CreateControls(LibFrmSearch refForm)
		{
			// Only one filter is offered, a date bound to EjercicioHasta. The numeric arguments
			// place and size the label and the date control.
			LibSearch.AddControlLabel(refForm, "Hasta", true, 10, 10);
			LibSearch.AddControlDate(refForm, GetFN_EjercicioHasta(), 120, 10, 80);
		}

		public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, LibCyretra.DefGen.eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
		{
			frmDPJ26Input frmInput = new frmDPJ26Input();
			// The selected row is loaded into a new navigator, not into this instance. If the row
			// is not found, no form opens.
			clsDPJ26Nav clsNav = new clsDPJ26Nav();
			// InitLookAndFeel takes the navigator by ref as the base type, so this base-typed
			// variable is passed instead of clsNav.
			LibBaseNavigator iNav = clsNav;
			if (clsNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
			{
				// Detail values are loaded before the navigator is handed to any of the three
				// forms.
				clsNav.SearchAndSetDetailValuesWithDataSet();
				if (valAction == LibCyretra.DefGen.eAccionSR.Imprimir)
				{
					frmDPJ26Imprimir frmPrint = new frmDPJ26Imprimir();
					frmPrint.MdiParent = LibDefGen.MainForm;
					if (frmPrint.InitLookAndFeelAndSetValues(valAction, clsNav, refForm))
					{
						frmPrint.Show();
					}
				}
				else if (valAction == LibCyretra.DefGen.eAccionSR.SeleccionarYVerPapelesDeTrabajo)
				{
					// Without work papers on the return, only an alert is shown and no report
					// opens.
					if (clsNav.TienePapelesDeTrabajo)
					{
						frmPapelesDeTrabajoRMInforme frmInformePapeleROsDeTrabajoRM = new frmPapelesDeTrabajoRMInforme();
						frmInformePapeleROsDeTrabajoRM.MdiParent = LibDefGen.MainForm;
						bool valShowReport = true;
						frmInformePapeleROsDeTrabajoRM.InitLookAndFeel(ref iNav, valShowReport);
						frmInformePapeleROsDeTrabajoRM.Show();
					}
					else
					{
						LibMsg.Alert("La planilla seleccionada no tiene Papeles de Trabajo asociados.", "ADVERTENCIA");
					}
				}
				else
				{
					// frmInput is created at the top but only used in this last branch, which
					// covers every action other than Imprimir and SeleccionarYVerPapelesDeTrabajo.
					frmInput.MdiParent = LibDefGen.MainForm;
					if (frmInput.InitLookAndFeelAndSetValues(valAction, clsNav, refForm, false))
					{
						frmInput.Show();
					}
				}
			}
		}

		public override string GL_FieldsForList()
		{
			// The query fetches nine columns, and the grid formats below cover only five of them.
			// The company and return numbers, CodigoMoneda and DiasDeDistanciaAl2025 also ride
			// along. The last two are written as literal names rather than through GetFN_ getters.
			return GetTableName() + "." + GetFN_EjercicioDesde() + ", " + GetTableName() + "." + GetFN_EjercicioHasta() + ", " + GetTableName() + "." + GetFN_ImpuestoAPagarLuegoCompensacion() + ", " + GetTableName() + "." + GetFN_TienePapelesDeTrabajo() + ", " + GetTableName() + "." + GetFN_EsDeclSustitutiva() + ", " + GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla() + ", " + GetTableName() + ".CodigoMoneda," + GetTableName() + ".DiasDeDistanciaAl2025";
		}

		public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
		{
			refFieldFormat.Add(GetFN_EjercicioDesde(), "Desde", 10);
			refFieldFormat.Add(GetFN_EjercicioHasta(), "Hasta", 10);
			refFieldFormat.AddDecimal(GetFN_ImpuestoAPagarLuegoCompensacion(), "Monto Impuesto", 20, 20);
			refFieldFormat.Add(GetFN_TienePapelesDeTrabajo(), "PT", 3);
			refFieldFormat.Add(GetFN_EsDeclSustitutiva(), "DS", 3);
		}

		public override string GL_SqlSearchForFillGrid(LibCyretra.DefGen.eAccionSR valAction, string valWhereSql, string valOrderBySql)
		{
			string rvSql = "SELECT " + GL_FieldsForList() + " FROM " + GetTableName();
			// The company condition is always ANDed onto whatever the caller passed. With an empty
			// valWhereSql, the WHERE clause holds only the company condition.
			valWhereSql = LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			rvSql += LibDb.Sql.WhereSql(valWhereSql);
			// The order text is appended exactly as given, with nothing added. It must therefore
			// carry its own leading space and ORDER BY keyword.
			if (LibString.Len(valOrderBySql) > 0)
			{
				rvSql += valOrderBySql;
			}
			return rvSql;
		}

		public override string PrimaryKeyFields()
		{
			// The composite key pairs company and return number, the same two columns
			// SearchByConsecutivoPlanilla filters on.
			return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
		}
	}
}
