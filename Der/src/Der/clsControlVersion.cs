/*
 * Brings this program's database schema and seed data up to the current release, and builds all of
 * its tables on a fresh database, as an implementation of LibCyretra.DB.ILibRestructureDb. The
 * caller passes in a label and a progress bar through InitProgressObjects, then calls
 * UpgradeToCurrentVersion with the version string stored in the database. That string is kept in a
 * field, and each numbered step compares its own number against it through HasToUpgradeToVersion,
 * which also labels the step and advances the bar. Steps run oldest first, and later ones alter or
 * overwrite columns created by earlier ones. CreateTables is a separate path that builds the full
 * table set with no version checks.
 */
using System;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
	{
	/// <summary>
	/// Holds the state for one upgrade run. InitProgressObjects and UpgradeToCurrentVersion set the
	/// fields, and every step reads them; nothing here resets them between runs.
	/// </summary>
	public class clsControlVersion : LibCyretra.DB.ILibRestructureDb
		{
		/// <summary>
		/// The version string read from the database, handed in by UpgradeToCurrentVersion. It
		/// stays null until that call, and no step updates it, so every step in a run compares
		/// against the same starting version.
		/// </summary>
		private string mDBCurrentVersionInDB = null;
		/// <summary>
		/// Label that SetCurrentProcess writes step names into. It is borrowed from the caller
		/// through InitProgressObjects; this class only references it and never creates or disposes
		/// it.
		/// </summary>
		private System.Windows.Forms.Label mReestLblProc = null;
		/// <summary>
		/// Progress bar whose Maximum UpgradeToCurrentVersion raises and which SetCurrentProcess
		/// advances. It is also borrowed, and a NullReferenceException follows if
		/// UpgradeToCurrentVersion runs before InitProgressObjects has set it.
		/// </summary>
		private System.Windows.Forms.ProgressBar mReestPgbProc = null;

		public clsControlVersion()
			{ }
		#region ILibRestructureDb Members

		/// <summary>
		/// Read-only view of the stored version, used by HasToUpgradeToVersion.
		/// </summary>
		private string DBCurrentVersionInDB
			{
			get	{ return mDBCurrentVersionInDB; }
			}
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an ILibRestructureDb
		/// reference. It must be called before UpgradeToCurrentVersion, because the upgrade path
		/// dereferences both controls.
		/// </summary>
		void LibCyretra.DB.ILibRestructureDb.InitProgressObjects(System.Windows.Forms.Label refLblProcess, System.Windows.Forms.ProgressBar refPgbProcess)
			{
			this.mReestLblProc = refLblProcess;
			this.mReestPgbProc = refPgbProcess;
			}
		/// <summary>
		/// Raises the bar maximum by 17, one unit for each numbered step, then runs the steps
		/// oldest first. A step adds its unit only when it applies. For a database at "1.30", the
		/// six steps 1.13 through 1.30 are skipped and the bar moves 11 of the 17 units.
		/// </summary>
		void LibCyretra.DB.ILibRestructureDb.UpgradeToCurrentVersion(string valDatabaseCurrentVersionInDB)
			{
			// Must be stored before any step runs, since HasToUpgradeToVersion reads it through
			// DBCurrentVersionInDB.
			this.mDBCurrentVersionInDB = valDatabaseCurrentVersionInDB;
			// The 17 equals the count of UpgradeToVersion calls below. Adding or removing a
			// numbered step means changing this number as well, or the bar's range no longer
			// matches the steps.
			this.mReestPgbProc.Maximum = mReestPgbProc.Maximum +
				17;
			// The order matters. For example, 1.31 widens Res_Fecha columns that 1.25 and 1.30 add
			// at width 9, and 1.35 and 1.36 overwrite CodigoMoneda values first set in 1.34.
			this.UpgradeToVersion1_13();
			this.UpgradeToVersion1_23();
			this.UpgradeToVersion1_24();
			this.UpgradeToVersion1_25();
			this.UpgradeToVersion1_26();
			this.UpgradeToVersion1_30();
			this.UpgradeToVersion1_31();
			this.UpgradeToVersion1_32();
			this.UpgradeToVersion1_33();
			this.UpgradeToVersion1_34();
			this.UpgradeToVersion1_35();
			this.UpgradeToVersion1_36();
			this.UpgradeToVersion1_37();
			this.UpgradeToVersion1_38();
			this.UpgradeToVersion1_39();
			this.UpgradeToVersion1_40();
			this.UpgradeToVersion1_43();
			
			// Runs last on every call. It has no version guard, so it contributes no progress
			// unit.
			this.UpgradeToTempNonOfficialVersion();
			}
		/// <summary>
		/// Builds the full table set for a new database without consulting any stored version.
		/// Shared library tables go through CreateTableIfNotExist and this program's tables through
		/// CreateTable, all with false.
		/// </summary>
		void LibCyretra.DB.ILibRestructureDb.CreateTables(System.Windows.Forms.Form refOwner)
			{
			new LibCyretra.CommonModules.LibGUserNavigator().CreateTableIfNotExist(false);
			new LibCyretra.Reportes.LibPrinterModelNav().CreateTableIfNotExist(false);
			new LibCyretra.Reportes.LibGraphPrnGeneralMarginNav().CreateTableIfNotExist(false);
			new LibCyretra.Reportes.LibGraphPrnSettingsNav().CreateTableIfNotExist(false);
			new clsCiiuNav().CreateTable(false);
			// Repaints the owner form between groups of table creations, which run synchronously
			// inside this call.
			refOwner.Refresh();
			new clsPaisNav().CreateTable(false);
			new clsCiudadNav().CreateTable(false);
			refOwner.Refresh();
			new clsMonedaNav().CreateTable(false);
			new clsMonedaLocalNav().CreateTable(false);
			refOwner.Refresh();
			new clsContadorNav().CreateTable(false);
			new clsIpcNav().CreateTable(false);
			refOwner.Refresh();
			new clsLeyNav().CreateTable(false);
			new clsValorUTNav().CreateTable(false);
			new clsParametrosGeneralesNav().CreateTable(false);
			new clsCompaniaNav().CreateTable(false);
			// The security table is built from the company navigator's table name and its "Codigo"
			// column, not from a literal table name.
			new LibCompanySecurityNav(new clsCompaniaNav().GetTableName(), "Codigo",	"").CreateTable(false);
			new clsForma02Nav().CreateTable(false);
			new clsActivoEmpresarialNav().CreateTable(false);
			new clsEpj28Nav().CreateTable(false);
			new clsRar23Nav().CreateTable(false);
			new clsDPJ26Nav().CreateTable(false);
			new clsPapelesDeTrabajoNav().CreateTable(false);
			new clsDPN25Nav().CreateTable(false);
			new clsEpn29Nav().CreateTable(false);
			new clsARINav().CreateTable(false);
			
			// The installed-version, library-parameter and version tables are created last and
			// only if missing. Steps 1.23 and 1.26 create the first two the same way for older
			// databases.
			new LibCyretra.CommonModules.LibInstalledVersionNav().CreateTableIfNotExist(false);
			new LibCyretra.CommonModules.LibParametersLibNav().CreateTableIfNotExist(false);
			new LibCyretra.CommonModules.LibVersionNav().CreateTableIfNotExist(false);
		
			// Reports completion through LibMsg.Programmer once every creation call has returned.
			LibCyretra.Base.LibMsg.Programmer("Las tablas han sido creadas");
			}
		/// <summary>
		/// Shows the step name in the borrowed label. Refresh forces an immediate repaint;
		/// otherwise the label would not redraw until the long upgrade hands control back to the
		/// message loop.
		/// </summary>
		private void SetCurrentProcess(string valNewProcess, bool valIncreaseProgressInOneUnit)
			{
			mReestLblProc.Text = valNewProcess;
			mReestLblProc.Refresh();
			// Only callers that pass true move the bar, one unit per call. This is how each
			// applying step uses one of the 17 units reserved in UpgradeToCurrentVersion.
			if (valIncreaseProgressInOneUnit)
				LibCyretra.Base.LibBaseApi.AddProgress(mReestPgbProc);
			}
		/// <summary>
		/// Decides whether a step applies. It returns true only when the stored version is less
		/// than valVersion under LibString.S1IsLessThanS2, so a step whose number equals the stored
		/// version is skipped. When valSetTextUpgradeToProcessLabel is true it also labels the step
		/// and advances the bar. A false result leaves the screen unchanged.
		/// </summary>
		private bool HasToUpgradeToVersion(string valVersion,
			bool valSetTextUpgradeToProcessLabel)
			{
			bool hasToUpgradeToVersion = false;
			
			if(LibCyretra.Base.LibString.S1IsLessThanS2(this.DBCurrentVersionInDB,
				valVersion)) 
				{
				hasToUpgradeToVersion = true;
				if (valSetTextUpgradeToProcessLabel)
					SetCurrentProcess("Actualizando a la Versión " + valVersion,
						true);
				}
			return hasToUpgradeToVersion;
			}
		/// <summary>
		/// 1.13 adds one column each to the company, DPJ26 and general-parameters tables; the
		/// string column is 50 characters wide.
		/// </summary>
		private void UpgradeToVersion1_13()
			{
			if(HasToUpgradeToVersion("1.13",	true)) 
				{
				clsCompaniaNav tmpCompaniaNav = new clsCompaniaNav();
				LibDb.Db.AddColumnCurrency(tmpCompaniaNav.GetTableName(),
							tmpCompaniaNav.GetFN_MontoUnidadTributariaDPJ(),
							"");
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				LibDb.Db.AddColumnInteger(tmpDPJ26Nav.GetTableName(),
							tmpDPJ26Nav.GetFN_ConsecutivoSustitutiva(),
							"");
				clsParametrosGeneralesNav tmpParamGenNav = new clsParametrosGeneralesNav();
				LibDb.Db.AddColumnString(tmpParamGenNav.GetTableName(),
							tmpParamGenNav.GetFN_NombreArchivoImportacionContabilidad(),
							(short) 50,	"",	"");
				}
			}
		/// <summary>
		/// 1.23 moves two print flags from general parameters to the printer-settings table and
		/// creates several tables if missing. It also adds valued columns to the company,
		/// parameters and law tables, drops an obsolete DPJ26 column, and ends by converting money
		/// columns to decimal.
		/// </summary>
		private void UpgradeToVersion1_23()
			{
			if(HasToUpgradeToVersion("1.23",	true)) 
				{
				// En el caso que los manejadores este aun no esten aun
				new LibCyretra.CommonModules.LibInstalledVersionNav().CreateTableIfNotExist(false);
				// Both new boolean columns are created NOT NULL with true as their initial value,
				// so every existing settings row starts with both flags on before the copy below.
				LibDb.Db.AddColumnBoolean(new LibCyretra.Reportes.LibGraphPrnSettingsNav().GetTableName(), (new LibCyretra.Reportes.LibGraphPrnSettingsNav()).GetFN_PrintEmitDate(), "PrintEmitD NOT NULL", true);
				LibDb.Db.AddColumnBoolean(new LibCyretra.Reportes.LibGraphPrnSettingsNav().GetTableName(), (new LibCyretra.Reportes.LibGraphPrnSettingsNav()).GetFN_PrintPageNumber(), "PrintPageN NOT NULL", true);
				clsParametrosGeneralesNav tmpParamGenNav = new clsParametrosGeneralesNav();
				// Copies only when a current parameters row is found. Without one, the settings
				// keep the initial true, and the old values are gone once the columns are dropped
				// below.
				if (tmpParamGenNav.SearchParametroActual())
					{
					// Reads ImprimirFechaDeEmision from the found row (mDataRow) and writes it
					// into the new settings column; the next line does the same for the
					// page-number flag.
					LibDb.Db.UpdateDestinyColumnInTableWithSourceColumnInRow(new LibCyretra.Reportes.LibGraphPrnSettingsNav().GetTableName(), (new LibCyretra.Reportes.LibGraphPrnSettingsNav()).GetFN_PrintEmitDate(), tmpParamGenNav.mDataRow, "ImprimirFechaDeEmision", "");
					LibDb.Db.UpdateDestinyColumnInTableWithSourceColumnInRow(new LibCyretra.Reportes.LibGraphPrnSettingsNav().GetTableName(), (new LibCyretra.Reportes.LibGraphPrnSettingsNav()).GetFN_PrintPageNumber(), tmpParamGenNav.mDataRow, "ImprimirNroDePagina", "");
					}
				// The old columns are dropped only after their values have been copied out of the
				// row.
				LibDb.Db.DropColumnIfExist(tmpParamGenNav.GetTableName(), "ImprimirFechaDeEmision");
				LibDb.Db.DropColumnIfExist(tmpParamGenNav.GetTableName(), "ImprimirNroDePagina");
				tmpParamGenNav = null;
				new clsDPN25Nav().CreateTableIfNotExist(false);
				new clsEpn29Nav().CreateTableIfNotExist(false);

				clsCompaniaNav tmpCompaniaNav = new clsCompaniaNav();
				LibDb.Db.AddColumnCurrency(tmpCompaniaNav.GetTableName(), tmpCompaniaNav.GetFN_MontoSueldosYSalarios(),	"");
				tmpParamGenNav = new clsParametrosGeneralesNav();
				// The enumerative column is added with 0 as its value.
				LibDb.Db.AddColumnEnumerative(tmpParamGenNav.GetTableName(), tmpParamGenNav.GetFN_BusquedaEnriqNetoAnterior2002EPN(), "", 0);

				new clsARINav().CreateTableIfNotExist(false);
				
				// The Tarifa1 table is created with the law navigator's MessageName passed to its
				// constructor.
				new clsTarifa1Nav(new clsLeyNav().MessageName()).CreateTableIfNotExist(false);

				tmpCompaniaNav = new clsCompaniaNav();
				// Sets the company email column to 40 characters.
				LibDb.Db.ModifyLengthOfColumnString(tmpCompaniaNav.GetTableName(), tmpCompaniaNav.GetFN_EMail(), (short) 40, "");

				clsLeyNav tmpLeyNav = new clsLeyNav();
				// Six currency columns go onto the law table. Each takes the decimal given as its
				// last argument (10, 10, 10, 774, 40 and 34) as its value in existing rows.
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_NoUTporSerPersonaNatural(), "", (decimal) 10.00);
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_NoUTporConyuge(), "", (decimal) 10.00);
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_NoUTporCadenaDescendiente(), "", (decimal) 10.00);
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_NoUTDesgravamenUnico(), "", (decimal) 774.00);
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_NoUTRebajaActAgricola(), "", (decimal) 40.00);
				LibDb.Db.AddColumnCurrency(tmpLeyNav.GetTableName(), tmpLeyNav.GetFN_PorcentajeNoResidente(), "", (decimal) 34.00);
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				LibDb.Db.DropColumnIfExist(tmpDPJ26Nav.GetTableName(), "TotalPerdidasAnosAnteriores");
				// Works on every table of the program identified by clsDefProg.SiglasDelPrograma,
				// not just the tables touched above, and runs after all of this step's column
				// additions.
				clsLibDer.ChangeColumnsDataTypeFromMoneyToDecimalInAllProgramTables(clsDefProg.SiglasDelPrograma);
				}
			}
		/// <summary>
		/// 1.24 adds an integer column to general parameters with 30 as its value.
		/// </summary>
		private void UpgradeToVersion1_24()
			{
			if(HasToUpgradeToVersion("1.24",	true)) 
				{
				clsParametrosGeneralesNav tmpParamGenNav = new clsParametrosGeneralesNav();
				LibDb.Db.AddColumnInteger(tmpParamGenNav.GetTableName(), tmpParamGenNav.GetFN_NumeroDeLineasPapelesDeTrabajo(), "", 30);
				}
			}
		/// <summary>
		/// 1.25 adds compensation columns to DPN25: one CCP group, two CCA groups and four Res
		/// groups. Each group has text fields 10 wide (9 for Ejercicio and Fecha) plus a currency
		/// amount, and four currency totals follow.
		/// </summary>
		private void UpgradeToVersion1_25()
			{
			if(HasToUpgradeToVersion("1.25",	true)) 
				{
				clsDPN25Nav tmpDPN25Nav=new clsDPN25Nav();
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCP_NroDeclaracion(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCP_Tributo(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCP_Ejercicio(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCP_Monto(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_RifCedente1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_NroDeclaracion1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Tributo1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Ejercicio1(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Monto1(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_RifCedente2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_NroDeclaracion2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Tributo2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Ejercicio2(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_CCA_Monto2(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_TipoResolucion1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_RifCedente1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_NroResolucion1(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Fecha1(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Monto1(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_TipoResolucion2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_RifCedente2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_NroResolucion2(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Fecha2(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Monto2(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_TipoResolucion3(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_RifCedente3(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_NroResolucion3(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Fecha3(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Monto3(), "");

				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_TipoResolucion4(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_RifCedente4(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_NroResolucion4(), 10, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Fecha4(), 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_Res_Monto4(), "");

				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_TotalCompensacion(), "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_ImpuestoAPagarLuegoCompensacionC47(), "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_MontoChequeGerencia(), "");
				LibDb.Db.AddColumnCurrency(tmpDPN25Nav.GetTableName(), tmpDPN25Nav.GetFN_MontoBonosDPN(), "");


				// Fills the new C47 column from ImpuestoAPagarLuegoCompensacion in every row,
				// since there is no WHERE clause, so existing returns start with equal values in
				// both. It must run after C47 is added above.
				string tmpSqlId = "UPDATE " + tmpDPN25Nav.GetTableName() + " SET "
									+ tmpDPN25Nav.GetFN_ImpuestoAPagarLuegoCompensacionC47()
									+ " = " + tmpDPN25Nav.GetFN_ImpuestoAPagarLuegoCompensacion();
				LibDb.Db.Execute(tmpSqlId);
				}
			}
		private void UpgradeToVersion1_26()
			{
			if(HasToUpgradeToVersion("1.26",	true)) 
				{
				new LibCyretra.CommonModules.LibParametersLibNav().CreateTableIfNotExist(false);
				}
			}
		/// <summary>
		/// 1.30 adds the compensation and related columns to Epj28, the legal-person Porciones
		/// table and DPJ26 by literal column name. It also fills DiasDeDistanciaAl2025 on DPJ26 and
		/// DPN25, seeds a ValorUT row and adds a parameters column. These literal names must match
		/// what the navigators use elsewhere, because no GetFN accessor is involved here.
		/// </summary>
		private void UpgradeToVersion1_30()
			{
			string tmpSqlCmd = "";
			// The cutoff date used for every DiasDeDistanciaAl2025 computation in this step; 1.34
			// defines the same date again for Epj28 and Epn29.
			DateTime tmpFechaLimiteDeVigenciaUT = new DateTime(2025,
				12, 31);//Ley de impuesto sobre la renta en su articulo 187
			tmpSqlCmd = "";
			if (this.HasToUpgradeToVersion("1.30", true))
				{
				clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"EnriquecNetooPerdidaFiscal", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"RentaNetaMundial", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"TotalImpuestoCas18", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CreditoDelEjercicioCas19", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CrImpuestoIAEDelEjercicio", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"TotalImpuestoLuegoIAE", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CreditoIAETrasladable", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					   "CCP_NroDeclaracion", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCP_Tributo", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCP_Ejercicio", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CCP_Monto", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_RifCedente1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_NroDeclaracion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_Tributo1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_Ejercicio1", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CCA_Monto1", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_RifCedente2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_NroDeclaracion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_Tributo2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"CCA_Ejercicio2", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"CCA_Monto2", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_RifCedente1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha1", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"Res_Monto1", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_RifCedente2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha2", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"Res_Monto2", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion3", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_RifCedente3", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion3", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha3", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"Res_Monto3", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion4", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_RifCedente4", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion4", 10, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha4", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"Res_Monto4", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"TotalCompensacion", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"ImpuestoAPagarLuegoCompensacionC31", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"ImpPagadoExcesoNoCompensadoC32", "");
				LibDb.Db.AddColumnDate(tmpEpj28Nav.GetTableName(),
					"ET_FechaAntDesde", "");
				LibDb.Db.AddColumnDate(tmpEpj28Nav.GetTableName(),
					"ET_FechaAntHasta", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"ET_HDeclAnterior", 4, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),
					"ET_NoDeclAnterior", 15, "", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"ET_EnriquecGlobalNeto", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"ET_EnriquecGlobalNetoAjustado", "");
				LibDb.Db.AddColumnCurrency(tmpEpj28Nav.GetTableName(),
					"ET_EnriquecNetoEstimado", "");
				tmpSqlCmd = "UPDATE " + tmpEpj28Nav.GetTableName()
					+ " SET " + tmpEpj28Nav.GetFN_ImpuestoPorPagar() + " = "
					+ tmpEpj28Nav.GetTableName()
					+ ".ImpuestoAPagarLuegoCompensacionC31";
				tmpEpj28Nav = null;
				// Built for PersonaJuridica, so these two columns go only to that navigator's
				// table.
				clsPorcionesNav tmpPorcionesNav = new clsPorcionesNav(
					eTipoDePersonaFiscal.PersonaJuridica);
				LibDb.Db.AddColumnCurrency(tmpPorcionesNav.GetTableName(),
					"MontoChequeGerencia", "");
				LibDb.Db.AddColumnCurrency(tmpPorcionesNav.GetTableName(),
					"MontoBonosDPN", "");
				tmpPorcionesNav = null;
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				// Added here, before the UPDATE further down that fills it.
				LibDb.Db.AddColumnInteger(tmpDPJ26Nav.GetTableName(),
					"DiasDeDistanciaAl2025", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"NroPlanillaSustitutiva", 15, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"ImpuestoAPagarAntesCompensacion", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCP_NroDeclaracion", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCP_Tributo", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCP_Ejercicio", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"CCP_Monto", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_RifCedente1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_NroDeclaracion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_Tributo1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_Ejercicio1", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"CCA_Monto1", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_RifCedente2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_NroDeclaracion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_Tributo2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"CCA_Ejercicio2", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"CCA_Monto2", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_RifCedente1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_NroResolucion1", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha1", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"Res_Monto1", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_RifCedente2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_NroResolucion2", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha2", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"Res_Monto2", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion3", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_RifCedente3", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_NroResolucion3", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha3", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"Res_Monto3", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion4", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_RifCedente4", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_NroResolucion4", 10, "", "");
				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha4", 9, "", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"Res_Monto4", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"TotalCompensacion", "");
				LibDb.Db.AddColumnDate(tmpDPJ26Nav.GetTableName(),
					"FechaDesdeEjercicio1", "");
				LibDb.Db.AddColumnDate(tmpDPJ26Nav.GetTableName(),
					"FechaHastaEjercicio1", "");
				LibDb.Db.AddColumnDate(tmpDPJ26Nav.GetTableName(),
					"FechaDesdeEjercicio2", "");
				LibDb.Db.AddColumnDate(tmpDPJ26Nav.GetTableName(),
					"FechaHastaEjercicio2", "");
				LibDb.Db.AddColumnCurrency(tmpDPJ26Nav.GetTableName(),
					"MontoBonosDPN", "");
				// The existing after-compensation value is copied into the before-compensation
				// field. It must run after ImpuestoAPagarAntesCompensacion is added above.
				tmpSqlCmd = "UPDATE " + tmpDPJ26Nav.GetTableName()
					+ " SET ImpuestoAPagarAntesCompensacion = "
					+ tmpDPJ26Nav.GetTableName() 
					+ "." + tmpDPJ26Nav.GetFN_ImpuestoAPagarLuegoCompensacion();
				LibDb.Db.Execute(tmpSqlCmd);
				// Sets DiasDeDistanciaAl2025 on every DPJ26 row to the day count between its
				// EjercicioHasta and 2025-12-31, using LibDb.Sql.DateDiff with the "d" unit. For
				// an EjercicioHasta of 2007-12-31 the span is 6575 days (18 years plus 5 leap
				// days). The value is stored once and is not recomputed here if EjercicioHasta
				// changes later.
				tmpSqlCmd = "UPDATE " + tmpDPJ26Nav.GetTableName()
					+ " SET " + tmpDPJ26Nav.GetTableName()
					+ ".DiasDeDistanciaAl2025 = ("
					+ LibDb.Sql.DateDiff("d", "EjercicioHasta",
					LibDb.Sql.ToSqlValue(tmpFechaLimiteDeVigenciaUT))
					+ ")";
				LibDb.Db.Execute(tmpSqlCmd);
				tmpDPJ26Nav = null;
				clsValorUTNav tmpValorUTNav = new clsValorUTNav();
				// Checks first so a repeated run does not insert a second ValorUT row for gazette
				// date 2007-01-12. When absent, the row is inserted with that date for both date
				// arguments, the amount 37632 and code "VEB".
				if (!tmpValorUTNav.SearchByFechaEnGacetaOficial(new DateTime(2007,
					1, 12), false))
					{
					tmpValorUTNav.InsertUtInicial(new DateTime(2007, 1, 12),
						new DateTime(2007, 1, 12), 37632, "VEB");
					}
				tmpValorUTNav = null;
				clsParametrosGeneralesNav tmpParamGenNav =
					new clsParametrosGeneralesNav();
				// The enumerative column is added with eBaseFisical.BFV as its value.
				LibDb.Db.AddColumnEnumerative(tmpParamGenNav.GetTableName(),
					"CargaDeDpj26EnBaseA", "", (int)eBaseFisical.BFV);
				tmpParamGenNav = null;
				clsDPN25Nav tmpDPN25Nav = new clsDPN25Nav();
				LibDb.Db.AddColumnInteger(tmpDPN25Nav.GetTableName(),
					"DiasDeDistanciaAl2025", "");
				// Same day-count fill as for DPJ26, applied to every DPN25 row.
				tmpSqlCmd = "UPDATE " + tmpDPN25Nav.GetTableName()
					+ " SET " + tmpDPN25Nav.GetTableName()
					+ ".DiasDeDistanciaAl2025 = ("
					+ LibDb.Sql.DateDiff("d",
					"EjercicioHasta",
					LibDb.Sql.ToSqlValue(tmpFechaLimiteDeVigenciaUT))
					+ ")";
				LibDb.Db.Execute(tmpSqlCmd);
				tmpDPN25Nav = null;
				}
			}
		/// <summary>
		/// 1.31 widens the Res_TipoResolucion columns to 16 and the Res_Fecha columns to 10 on
		/// DPJ26 and DPN25; 1.25 and 1.30 created them at 10 and 9. DPJ26 names are literals, while
		/// DPN25 names come from its navigator.
		/// </summary>
		private void UpgradeToVersion1_31()
			{
			if (this.HasToUpgradeToVersion("1.31",
				true))
				{
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion1",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha1",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion2",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha2",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion3",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha3",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_TipoResolucion4",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(),
					"Res_Fecha4",
					(short)10, "");
				tmpDPJ26Nav = null;

				clsDPN25Nav tmpDPN25Nav = new clsDPN25Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_TipoResolucion1(),
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_Fecha1(),
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_TipoResolucion2(),
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_Fecha2(),
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_TipoResolucion3(),
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_Fecha3(),
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_TipoResolucion4(),
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(),
					tmpDPN25Nav.GetFN_Res_Fecha4(),
					(short)10, "");
				tmpDPN25Nav = null;
				}
			}
		/// <summary>
		/// 1.32 adds a NOT NULL boolean with false and an integer with 13 to general parameters.
		/// </summary>
		private void UpgradeToVersion1_32()
			{
			if(HasToUpgradeToVersion("1.32",	true)) 
				{
				clsParametrosGeneralesNav tmpParamGenNav = new clsParametrosGeneralesNav();
				LibDb.Db.AddColumnBoolean(tmpParamGenNav.GetTableName(), "ImprimirBlancosEnCasillasDePagoConMonto0", "ImprimirBl NOT NULL", false);
				LibDb.Db.AddColumnInteger(tmpParamGenNav.GetTableName(), "AnchoColumnaMontos", "", 13);

				tmpParamGenNav = null;
				}
			
			
			}
		/// <summary>
		/// 1.33 adds an enumerative column with eBaseFisical.BFV as its value to both general
		/// parameters and Epj28.
		/// </summary>
		private void UpgradeToVersion1_33()
			{
			if (this.HasToUpgradeToVersion("1.33",
				true))
				{
				clsParametrosGeneralesNav tmpParamGenNav = new clsParametrosGeneralesNav();
				LibDb.Db.AddColumnEnumerative(tmpParamGenNav.GetTableName(),
					"CargaEpj28EnBaseA", "", (int)eBaseFisical.BFV);
				tmpParamGenNav = null;
				clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
				LibDb.Db.AddColumnEnumerative(tmpEpj28Nav.GetTableName(),
					"PlanillaGrabadaEnBaseA", "", (int)eBaseFisical.BFV);
				tmpEpj28Nav = null;
				}
			}
		/// <summary>
		/// 1.34 introduces country and currency codes. It adds CodigoPais and CodigoMoneda,
		/// classifies returns and payment portions as "VEB" or "VEF" by date, and reconverts
		/// portion amounts. It then rebuilds the company key at a width of 10.
		/// </summary>
		private void UpgradeToVersion1_34()
			{
			string tmpSqlCmd = "";
			string tmpSqlCmdPart1 = "";
			DateTime tmpInicioPeriodoFeliciano = new DateTime(1900, 1, 1);
			DateTime tmpFinDe2007 = new DateTime(2007, 12, 31);
			// These three tables are created if missing before the version check, so these calls
			// run on every upgrade whatever the stored version.
			new clsPaisNav().CreateTableIfNotExist(false);
			new clsMonedaNav().CreateTableIfNotExist(false);
			new clsMonedaLocalNav().CreateTableIfNotExist(false);
			DateTime tmpFechaLimiteDeVigenciaUT = new DateTime(2025,
				12, 31);//Ley de impuesto sobre la renta en su articulo 187
            if (this.HasToUpgradeToVersion("1.34", true))
                 {
            	clsCompaniaNav tmpCompaniaNav = new clsCompaniaNav();
				clsDPN25Nav tmpDPN25Nav = new clsDPN25Nav();
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
				clsEpn29Nav tmpEpn29Nav = new clsEpn29Nav();
				clsPorcionesNav tmpPorcionesNav = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaJuridica);
				clsPorcionesNav tmpPorcionesEpn29Nav = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaNatural);
				// CodigoMoneda is 4 characters on every table that gets it, and the
				// ListoReconversion flags start as false.
				LibDb.Db.AddColumnString(tmpCompaniaNav.GetTableName(),		
					"CodigoPais", 4, "", "");
				LibDb.Db.AddColumnString(tmpEpj28Nav.GetTableName(),		
					"CodigoMoneda", 4, "", "");
				LibDb.Db.AddColumnBoolean(tmpEpj28Nav.GetTableName(),	
					"ListoReconversion", "", false);
				LibDb.Db.AddColumnString(tmpEpn29Nav.GetTableName(),		
					"CodigoMoneda", 4, "", "");
				LibDb.Db.AddColumnBoolean(tmpEpn29Nav.GetTableName(),	
					"ListoReconversion", "", false);
				LibDb.Db.AddColumnString(tmpPorcionesNav.GetTableName(),	
					"CodigoMoneda", 4, "", "");
				LibDb.Db.AddColumnDate(tmpPorcionesNav.GetTableName(),	
					"FechaVencPago", "");
				LibDb.Db.AddColumnString(tmpPorcionesEpn29Nav.GetTableName(),	
					"CodigoMoneda", 4, "", "");
				LibDb.Db.AddColumnDate(tmpPorcionesEpn29Nav.GetTableName(),	
					"FechaVencPago", "");
				LibDb.Db.AddColumnInteger(tmpEpn29Nav.GetTableName(),		"DiasDeDistanciaAl2025", "");
				LibDb.Db.AddColumnInteger(tmpEpj28Nav.GetTableName(),		"DiasDeDistanciaAl2025", "");

				LibDb.Db.AddColumnString(tmpDPJ26Nav.GetTableName(),		
					"CodigoMoneda", 4, "", "");
				LibDb.Db.AddColumnString(tmpDPN25Nav.GetTableName(),				"CodigoMoneda", 4, "", "");
                
				// Every company row gets country code "VE", the same code ReadMonedaLocal passes
				// later. The table names in this step's UPDATE statements are literals, not
				// GetTableName results.
				tmpSqlCmd = "UPDATE IGDer_Compania SET CodigoPais = "
					+ LibDb.Sql.ToSqlValue("VE");
				LibDb.Db.Execute(tmpSqlCmd);

				tmpSqlCmdPart1 = "EjercicioHasta";
				// Builds a condition that EjercicioHasta lies between 1900-01-01 and 2007-12-31;
				// the IIF yields "VEB" when it holds and "VEF" otherwise. For example, an
				// EjercicioHasta of 2007-06-30 gives "VEB" and one of 2008-03-31 gives "VEF". The
				// same pattern repeats below for DPJ26, Epj28 and EPN29.
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_DPN25"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				
				tmpSqlCmdPart1 = "EjercicioHasta";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_DPJ26"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
			
				tmpSqlCmdPart1 = "EjercicioHasta";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_Epj28"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
			
				tmpSqlCmdPart1 = "EjercicioHasta";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_EPN29"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
			
				// Due dates are computed before the portions are classified, because the portion
				// classification below tests FechaVencPago rather than EjercicioHasta.
				this.CalcularYAsignarFechaVencPagoALasPorcionesEPJ28();
				this.CalcularYAsignarFechaVencPagoALasPorcionesEPN29();

				tmpSqlCmdPart1 = "FechaVencPago";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				// Portions are classified by their own due date, so a portion of a 2007 return
				// that falls due in 2008 gets "VEF".
				tmpSqlCmd = "UPDATE IGDer_Porciones"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				
				tmpSqlCmdPart1 = "FechaVencPago";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano,
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_PorcionesEpn29"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
						LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				
				// Reconversion runs only after every CodigoMoneda has been set. The two UPDATEs
				// that follow then mark all Epj28 and EPN29 rows ListoReconversion true through
				// BoolToSN, with no WHERE clause.
				this.ReconvertirABFSLosMontosDePorciones();
				tmpSqlCmd = "UPDATE IGDer_EPN29"
					+ " SET " + "ListoReconversion" + " = "
					+ LibDb.Sql.ToSqlValue(LibCyretra.Base.LibConvert.BoolToSN(true));
				LibDb.Db.Execute(tmpSqlCmd);
				tmpSqlCmd = "UPDATE IGDer_Epj28"
					+ " SET " + "ListoReconversion" + " = "
					+ LibDb.Sql.ToSqlValue(LibCyretra.Base.LibConvert.BoolToSN(true));
				LibDb.Db.Execute(tmpSqlCmd);
				
				// Same day-count fill as in 1.30, here for Epj28 and then Epn29, using their
				// navigators' table names.
				tmpSqlCmd = "UPDATE " + tmpEpj28Nav.GetTableName()
					+ " SET " + tmpEpj28Nav.GetTableName()
					+ ".DiasDeDistanciaAl2025 = ("
					+ LibDb.Sql.DateDiff("d",
					"EjercicioHasta",
					LibDb.Sql.ToSqlValue(tmpFechaLimiteDeVigenciaUT))
					+ ")";
				LibDb.Db.Execute(tmpSqlCmd);
				
				tmpSqlCmd = "UPDATE " + tmpEpn29Nav.GetTableName()
					+ " SET " + tmpEpn29Nav.GetTableName()
					+ ".DiasDeDistanciaAl2025 = ("
					+ LibDb.Sql.DateDiff("d",
					"EjercicioHasta",
					LibDb.Sql.ToSqlValue(tmpFechaLimiteDeVigenciaUT))
					+ ")";
				LibDb.Db.Execute(tmpSqlCmd);
			
				// The relationship, the security table's primary key and the u_CompaniaCodigo
				// constraint are removed first so Codigo and CompanyCode can be altered.
				// Afterwards a primary key on CompanyCode, a unique key on Codigo and the foreign
				// key between the two tables are added back on the widened columns.
				LibDb.Db.DeleteAllrelationShipsBetweenTables(tmpCompaniaNav.GetTableName(),
					"IGDER_CompanySecurity");
				LibDb.Db.DeletePrimaryKey("IGDER_CompanySecurity");
				LibDb.Db.Execute("ALTER TABLE " + tmpCompaniaNav.GetTableName()
					+ " DROP CONSTRAINT u_CompaniaCodigo");
				// Both Codigo and CompanyCode become 10 characters and NOT NULL, so the two sides
				// of the rebuilt foreign key stay equal in width.
				LibDb.Db.ModifyLengthOfColumnString(tmpCompaniaNav.GetTableName(),
					"Codigo",
					(short) 10, "NOT NULL", true);
				LibDb.Db.ModifyLengthOfColumnString("IGDER_CompanySecurity",
					"CompanyCode",
					(short) 10, "NOT NULL");
				LibDb.Db.AddPrimaryKey("IGDER_CompanySecurity", "CompanyCode");
				LibDb.Db.AddUniqueKey(tmpCompaniaNav.GetTableName(),
					"Codigo", "CompaniaCodigo");
				LibDb.Db.AddForeignKey(tmpCompaniaNav.GetTableName(),
					"IGDER_CompanySecurity",
					new string[] { tmpCompaniaNav.GetFN_Codigo() },
					new string[] { "CompanyCode" }, true);
				tmpCompaniaNav = null;
				tmpDPN25Nav = null;
				tmpDPJ26Nav = null;
				tmpEpj28Nav = null;
				tmpEpn29Nav = null;
				tmpPorcionesNav = null;
				tmpPorcionesEpn29Nav = null;
				
				}
			}
		/// <summary>
		/// Thin wrapper: the EPN29 navigator computes the portion due dates. Both 1.34 and 1.36
		/// call it.
		/// </summary>
		private void CalcularYAsignarFechaVencPagoALasPorcionesEPN29()
			{
			clsEpn29Nav tmpEpn29Nav = new clsEpn29Nav();
			tmpEpn29Nav.CalcularYAsignarFechaVencPagoALasPorcionesEPN29();
			}
		/// <summary>
		/// Thin wrapper for the EPJ28 portions, called by 1.34 and 1.36 before the EPN29 one.
		/// </summary>
		private void CalcularYAsignarFechaVencPagoALasPorcionesEPJ28()
			{
			clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
			tmpEpj28Nav.CalcularYAsignarFechaVencPagoALasPorcionesEPJ28();
			}
		/// <summary>
		/// Reads the local-currency data first, then reconverts the EPJ28 portions before the EPN29
		/// ones; only 1.34 calls it.
		/// </summary>
		private void ReconvertirABFSLosMontosDePorciones()
			{
			this.ReadMonedaLocal();
			this.ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpj28();
			this.ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpn29();
			}
		private void ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpn29()
			{
			clsEpn29Nav tmpEpn29Nav = new clsEpn29Nav();
			tmpEpn29Nav.ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpn29();
			}
		private void ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpj28()
			{
			clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
			tmpEpj28Nav.ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpj28();
			}
		/// <summary>
		/// Calls CargarTodasEnMemoriaYAsignarValoresDeLaActual for "VE" with LibDate.Today, so the
		/// date passed depends on the day the upgrade runs. The clsMonedaLocalActual instance is
		/// local and is dropped on return.
		/// </summary>
		private void ReadMonedaLocal()
			{
			clsMonedaLocalActual tmpMonedaLocalActual = new clsMonedaLocalActual();
			tmpMonedaLocalActual.CargarTodasEnMemoriaYAsignarValoresDeLaActual(
				"VE", LibCyretra.Base.LibDate.Today());
			}
		/// <summary>
		/// 1.35 sets CodigoMoneda on ValorUT by FechaDeInicioDeVigencia, then moves some Epj28 and
		/// EPN29 rows to "VEB".
		/// </summary>
		private void UpgradeToVersion1_35()
			{
			DateTime tmpInicioPeriodoFeliciano = new DateTime(1900, 1, 1);
			DateTime tmpFinDe2007 = new DateTime(2007, 12, 31);
			DateTime tmpInicioDe2008 = new DateTime(2008, 1, 1);
			string tmpSqlCmd = "";
			string tmpSqlCmd1 = "";
			if (this.HasToUpgradeToVersion("1.35", true))
				{
				clsValorUTNav tmpValorUTNav = new clsValorUTNav();
				LibDb.Db.AddColumnString(tmpValorUTNav.GetTableName(),
					"CodigoMoneda", 4, "", "");
				// ValorUT rows whose FechaDeInicioDeVigencia lies between 1900-01-01 and
				// 2007-12-31 get "VEB" and all others get "VEF". For example, a start of
				// 2007-01-12 gives "VEB".
				tmpSqlCmd1 = LibDb.Sql.SqlDateValueBetween("",
					"FechaDeInicioDeVigencia", tmpInicioPeriodoFeliciano, 
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_ValorUT"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmd1, LibDb.Sql.ToSqlValue("VEB"),
					LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				// The WHERE keeps only rows whose EjercicioDesde plus six months is before
				// 2008-01-01; other rows keep their code from 1.34. EjercicioDesde 2007-04-01
				// gives 2007-10-01, so the row becomes "VEB" even if an EjercicioHasta of
				// 2008-03-31 made it "VEF" in 1.34. EjercicioDesde 2007-08-01 gives 2008-02-01,
				// and that row is left alone.
				tmpSqlCmd1 = LibDb.Sql.DateAdd("mm", 6,
						"EjercicioDesde") + " < " + LibDb.Sql.ToSqlValue(
						tmpInicioDe2008);
				tmpSqlCmd = "UPDATE IGDer_Epj28"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.ToSqlValue("VEB")
					+ LibDb.Sql.WhereSql(tmpSqlCmd1);
				LibDb.Db.Execute(tmpSqlCmd);
				tmpSqlCmd1 = LibDb.Sql.DateAdd("mm", 6,
					"EjercicioDesde") + " < " + LibDb.Sql.ToSqlValue(
					tmpInicioDe2008);
				tmpSqlCmd = "UPDATE IGDer_EPN29"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.ToSqlValue("VEB")
					+ LibDb.Sql.WhereSql(tmpSqlCmd1);
				LibDb.Db.Execute(tmpSqlCmd);
				}
			}
		/// <summary>
		/// 1.36 recomputes the portion due dates and portion currency codes as 1.34 did. It then
		/// moves Epj28 and EPN29 rows to "VEB" when EjercicioHasta minus six months falls before
		/// 2008.
		/// </summary>
		private void UpgradeToVersion1_36()
			{
			DateTime tmpInicioPeriodoFeliciano = new DateTime(1900, 1, 1);
			DateTime tmpFinDe2007 = new DateTime(2007, 12, 31);
			DateTime tmpInicioDe2008 = new DateTime(2008, 1, 1);
			if (this.HasToUpgradeToVersion("1.36", true))
				{
				string tmpSqlCmdPart1 = "";
				string tmpSqlCmd = ""; 
				// Recalculated before the portions are reclassified, because the classification
				// reads FechaVencPago.
				this.CalcularYAsignarFechaVencPagoALasPorcionesEPJ28();
				this.CalcularYAsignarFechaVencPagoALasPorcionesEPN29();
				tmpSqlCmdPart1 = "FechaVencPago";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano, 
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_Porciones"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
					LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				tmpSqlCmdPart1 = "FechaVencPago";
				tmpSqlCmdPart1 = LibDb.Sql.SqlDateValueBetween("",
					tmpSqlCmdPart1, tmpInicioPeriodoFeliciano, 
					tmpFinDe2007);
				tmpSqlCmd = "UPDATE IGDer_PorcionesEpn29"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.IIF(tmpSqlCmdPart1, LibDb.Sql.ToSqlValue("VEB"),
					LibDb.Sql.ToSqlValue("VEF"), true);
				LibDb.Db.Execute(tmpSqlCmd);
				// Matches rows whose EjercicioHasta minus six months is before 2008-01-01.
				// EjercicioHasta 2008-03-31 becomes 2007-09-30 and is set to "VEB", while
				// 2008-12-31 becomes 2008-06-30 and keeps its current code. No row is moved back
				// to "VEF" here.
				tmpSqlCmdPart1 = LibDb.Sql.DateAdd("mm",
					-6, "EjercicioHasta") + " < " + LibDb.Sql.ToSqlValue(
					tmpInicioDe2008);
				tmpSqlCmd = "UPDATE IGDer_Epj28"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.ToSqlValue("VEB")
					+ LibDb.Sql.WhereSql(tmpSqlCmdPart1);
				LibDb.Db.Execute(tmpSqlCmd);
				tmpSqlCmdPart1 = LibDb.Sql.DateAdd("mm",
					-6, "EjercicioHasta") + " < " + LibDb.Sql.ToSqlValue(
					tmpInicioDe2008);
				tmpSqlCmd = "UPDATE IGDer_EPN29"
					+ " SET " + "CodigoMoneda" + " = "
					+ LibDb.Sql.ToSqlValue("VEB") +
					LibDb.Sql.WhereSql(tmpSqlCmdPart1);
				LibDb.Db.Execute(tmpSqlCmd);
				}
			}
		/// <summary>
		/// 1.37 seeds a ValorUT row for gazette date 2008-01-22 with amount 46 and code "VEF". It
		/// searches first, so a rerun does not add a duplicate.
		/// </summary>
		private void UpgradeToVersion1_37()
			{
			clsValorUTNav tmpValorUTNav = null;
			if (HasToUpgradeToVersion("1.37", true))
				{
				tmpValorUTNav = new clsValorUTNav();
				if (!tmpValorUTNav.SearchByFechaEnGacetaOficial(new DateTime(2008,
					1, 22), false))
					{
					tmpValorUTNav.InsertUtInicial(new DateTime(2008, 1, 22),
						new DateTime(2008, 1, 22), 46, "VEF");
					}
				}
			tmpValorUTNav = null;
			}
		/// <summary>
		/// 1.38 sets the AnteriorH and HDeclAnterior-type columns of DPJ26, Epj28, DPN25 and Epn29
		/// to width 4; 1.43 later sets all of these to 6.
		/// </summary>
		private void UpgradeToVersion1_38()
			{
			clsDPJ26Nav tmpDPJ26Nav = null;
			clsEpj28Nav tmpEpj28Nav = null;
			clsDPN25Nav tmpDPN25Nav = null;
			clsEpn29Nav tmpEpn29Nav = null;
			if (this.HasToUpgradeToVersion("1.38", true))
				{
				tmpDPJ26Nav = new clsDPJ26Nav();
				tmpEpj28Nav = new clsEpj28Nav();
				tmpDPN25Nav = new clsDPN25Nav();
				tmpEpn29Nav = new clsEpn29Nav();						
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(), "AnteriorH", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "AnteriorH", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "HDeclAnterior", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "ET_HDeclAnterior", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(), "AnteriorH", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "AnteriorH", 4, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "HDeclAnterior", 4, "");
				}
			tmpDPJ26Nav = null;
			tmpEpj28Nav = null;
			tmpDPN25Nav = null;
			tmpEpn29Nav = null;
			}
		/// <summary>
		/// 1.39 applies the 1.31 Res widths to Epj28 and also widens its Res_NroResolucion columns
		/// to 16.
		/// </summary>
		private void UpgradeToVersion1_39()
			{
			if (this.HasToUpgradeToVersion("1.39", true))
				{
				clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion1",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha1",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion1",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion2",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha2",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion2",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion3",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha3",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion3",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_TipoResolucion4",
					(short)16, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_Fecha4",
					(short)10, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(),
					"Res_NroResolucion4",
					(short)16, "");
				tmpEpj28Nav = null;
				}
			}
		/// <summary>
		/// 1.40 adds two currency columns and a 2-character Tributo column to Forma02.
		/// </summary>
		private void UpgradeToVersion1_40()
			{
			if (this.HasToUpgradeToVersion("1.40",
				true))
				{
				clsForma02Nav tmpForma02Nav = new clsForma02Nav();
				LibDb.Db.AddColumnCurrency(tmpForma02Nav.GetTableName(),
					"MontoEnBonosDPN", "");
				LibDb.Db.AddColumnCurrency(tmpForma02Nav.GetTableName(),
					"MontoEnChequeGerencia", "");
				LibDb.Db.AddColumnString(tmpForma02Nav.GetTableName(), "Tributo", 2, "", "");
				tmpForma02Nav = null;
				}
			}
		/// <summary>
		/// 1.43 widens the H columns of the four return tables to 6, covering every column 1.38 set
		/// to 4 plus the DeclH and DeclaracionH columns. It then seeds a ValorUT row for 2010-02-04
		/// with amount 65 and code "VEF" if none exists for that date.
		/// </summary>
		private void UpgradeToVersion1_43()
			{
			if (this.HasToUpgradeToVersion("1.43",
				true))
				{
				clsDPJ26Nav tmpDPJ26Nav = new clsDPJ26Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpDPJ26Nav.GetTableName(), "AnteriorH", 6, "");
				tmpDPJ26Nav = null;
				clsDPN25Nav tmpDPN25Nav = new clsDPN25Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(), "AnteriorH", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(), "DeclH1", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpDPN25Nav.GetTableName(), "DeclH2", 6, "");
				tmpDPN25Nav = null;
				clsEpj28Nav tmpEpj28Nav = new clsEpj28Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "AnteriorH", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "ET_HDeclAnterior", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "HDeclAnterior", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "DeclaracionH1", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpj28Nav.GetTableName(), "DeclaracionH2", 6, "");
				tmpEpj28Nav = null;
				clsEpn29Nav tmpEpn29Nav = new clsEpn29Nav();
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "DeclaracionH1", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "DeclaracionH2", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "HDeclAnterior", 6, "");
				LibDb.Db.ModifyLengthOfColumnString(tmpEpn29Nav.GetTableName(), "AnteriorH", 6, "");
				tmpEpn29Nav = null;
				clsValorUTNav tmpValorUTNav = new clsValorUTNav();
				if (!tmpValorUTNav.SearchByFechaEnGacetaOficial(new DateTime(2010,
					2, 4), false))
					{
					tmpValorUTNav.InsertUtInicial(new DateTime(2010, 2, 4),
						new DateTime(2010, 2, 4), 65, "VEF");
					}
				tmpValorUTNav = null;
				}				
			}
		/// <summary>
		/// The body is empty, so the final call in UpgradeToCurrentVersion makes no database
		/// change.
		/// </summary>
		private void UpgradeToTempNonOfficialVersion()
			{
			}
		#endregion

		}
	}
