/*
 * Exercises the catalog screens (cities, CIIU codes, currencies, local currency, IPC, laws, tax
 * units, general parameters and accountants), each opened through its own menu action. Tests fill
 * a window, press Store, and check rows with Count, the list in the search window, and the last
 * recorded message. CreateReturnTables supplies the return tables that catalogs consult before
 * letting a referenced record be deleted. Several tests insert a referencing row first, then
 * expect the delete or change to be refused, no input window to open, and a message naming where
 * the record is used.
 */
using System;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.IGCtrls;
using LibCyretra.Navigator;
using LibDb;
using Xunit;
using static Tests.Harness;

namespace Tests.Forms {
   /// <summary>What each catalog adds to País's path: its own rules, run from its menu.</summary>
   public partial class CatalogScreenTests {
      /// <summary>
      /// The most recent message recorded by the shared message hook.
      /// </summary>
      private string LastMessage { get { return mMessages[mMessages.Count - 1]; } }

      /// <summary>The returns' tables, empty, where the catalogs look before letting a record go.</summary>
      private static void CreateReturnTables() {
         // Seven return tables, each with only the four columns listed and no rows; tests insert
         // the references they need.
         foreach (string vTable in new[] { "ActivoEmpresarial", "Forma02", "DPJ26", "Epj28", "Rar23", "DPN25", "EPN29" })
            Db.Execute("CREATE TABLE IGDer_" + vTable + " (CiudadDePago VARCHAR(30), CiudadLugar VARCHAR(30), CodigoMoneda VARCHAR(4), NombreContador VARCHAR(60))");
      }

      private static void Store(Form refInput) {
         // PerformClick runs the button's Click handler as a user click would.
         Find<Button>(refInput, "btnStore").PerformClick();
      }

      [Fact]
      public void CitiesComeFromTheCountrysTableAndOneACompanyUsesIsNotDeleted() {
         new clsCiudadNav().CreateTable(false);
         CreateReturnTables();
         // A company in Caracas, so that city is in use.
         Db.Execute("INSERT INTO IGDer_Compania (Ciudad) VALUES ('Caracas')");
         clsCiudadMenu.Execute(LibEAccionSR.ToString(eAccionSR.NavegarLista), null);
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>()[0];
         // The city list starts with four rows.
         Assert.Equal(4, List(vSearch).Rows.Count);

         // Deleting the city in use opens no input window, and the message names the Contribuyente
         // that uses it.
         Choose(vSearch, "NombreCiudad", "Caracas", "btnEliminar");
         Assert.Empty(OpenForms<frmCiudadInput>());
         Assert.Contains("Contribuyente", LastMessage);
         Store(Open<frmCiudadInput>(vSearch, "NombreCiudad", "Valencia", "btnEliminar"));
         Assert.Equal(0, Count("IGDer_Ciudad", "NombreCiudad = 'Valencia'"));
         // Valencia's deletion takes the list from four rows to three.
         Assert.Equal(3, List(vSearch).Rows.Count);
      }

      [Fact]
      public void CiiuCodesAreAddedOnceAndOneACompanyHasAsSecondActivityIsNotDeleted() {
         clsCiiuNav vNav = new clsCiiuNav();
         vNav.CreateTable(false);
         clsCiiuMenu.Execute(LibEAccionSR.ToString(eAccionSR.New), null);
         Form vInput = OpenForms<frmCiiuInput>()[0];
         // Both codes are stored through the same window; "0111" already exists, so its store is
         // refused, as the last message shows.
         foreach (string vCodigo in new[] { "0112", "0111" }) {
            Find<TextBox>(vInput, "txtCodigo").Text = vCodigo;
            Find<TextBox>(vInput, "txtDescripcion").Text = "Cultivo de hortalizas";
            Store(vInput);
         }
         Assert.Equal(1, Count(vNav.GetTableName(), "Codigo = '0112'"));
         Assert.Contains(vNav.MsgFieldValueAlreadyExist("Codigo"), LastMessage);
         vInput.Dispose();

         // A company with 0111 as its second activity, so deleting that code must be refused.
         Db.Execute("INSERT INTO IGDer_Compania (CodigoCIIU, CodigoCIIU2) VALUES ('7411', '0111')");
         clsCiiuMenu.Execute(LibEAccionSR.ToString(eAccionSR.Printing), null);
         Choose(OpenForms<LibFrmSearch>()[0], "Codigo", "0111", "btnEliminar");
         Assert.Empty(OpenForms<frmCiiuInput>());
         Assert.Contains("Contribuyente", LastMessage);
         // The code is still present after the refused deletion.
         Assert.Equal(1, Count(vNav.GetTableName(), "Codigo = '0111'"));
      }

      [Fact]
      public void ACiiuCodeChangedToOneInUseKeepsItsScreenOpenWithTheEdit() {
         new clsCiiuNav().CreateTable(false);
         clsCiiuMenu.Execute(LibEAccionSR.ToString(eAccionSR.Printing), null);
         Form vInput = Open<frmCiiuInput>(OpenForms<LibFrmSearch>()[0], "Codigo", "7411", "btnModificar");
         Find<TextBox>(vInput, "txtCodigo").Text = "0111";
         // 0111 already exists, so storing the change is refused.
         Store(vInput);
         Assert.Contains(new clsCiiuNav().MsgFieldValueAlreadyExist("Codigo"), LastMessage);
         // The same window stays open and still shows the rejected code, so the user can correct
         // it.
         Assert.Same(vInput, Assert.Single(OpenForms<frmCiiuInput>()));
         Assert.Equal("0111", Find<TextBox>(vInput, "txtCodigo").Text);
      }

      [Fact]
      public void ACurrencyALocalCurrencyUsesIsNotChangedAndAnotherIs() {
         CreateReturnTables();
         clsMonedaMenu.Execute(LibEAccionSR.ToString(eAccionSR.Printing));
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>()[0];
         // VEF is in use by a local currency, so no edit window opens and the message names Moneda
         // Local.
         Choose(vSearch, "Codigo", "VEF", "btnModificar");
         Assert.Empty(OpenForms<frmMonedaInput>());
         Assert.Contains("Moneda Local", LastMessage);

         // COP is not referenced by a local currency, so its symbol can be changed and stored.
         Form vInput = Open<frmMonedaInput>(vSearch, "Codigo", "COP", "btnModificar");
         Find<TextBox>(vInput, "txtSimbolo").Text = "COL$.";
         Store(vInput);
         Assert.Equal(1, Count("IGDer_Moneda", "Codigo = 'COP' AND Simbolo = 'COL$.'"));
      }

      [Fact]
      public void ALocalCurrencyKeepsItsDatesInOrderAndItsCountryAndCurrencyOnce() {
         clsMonedaLocalMenu.Execute(LibEAccionSR.ToString(eAccionSR.Browse));
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>()[0];
         Assert.Equal(2, List(vSearch).Rows.Count);
         Form vInput = Open<frmMonedaLocalInput>(vSearch, "CodigoMoneda", "VEF", "btnModificar");
         // A closing date of 31/12/2007 is rejected as not later than the currency's start date.
         Find<DateTimePicker>(vInput, "dtpVigenteHasta").Value = new DateTime(2007, 12, 31);
         Store(vInput);
         Assert.Contains("La fecha vigente hasta debe ser mayor", LastMessage);
         Find<DateTimePicker>(vInput, "dtpVigenteHasta").Value = new DateTime(2018, 8, 19);
         Find<TextBox>(vInput, "txtFactorDeConversion").Text = "0.001";
         Store(vInput);
         Assert.Equal(1, Count("IGDer_MonedaLocal", "CodigoMoneda = 'VEF' AND FactorDeConversion = 0.001"));

         // Inserting VE/VEF again is refused as a duplicate local currency, and the list stays at
         // two rows.
         vInput = Open<frmMonedaLocalInput>(vSearch, "CodigoMoneda", "VEF", "btnInsertar");
         Find<TextBox>(vInput, "txtCodigoPais").Text = "VE";
         Find<TextBox>(vInput, "txtCodigoMoneda").Text = "VEF";
         Find<TextBox>(vInput, "txtCodigoMonedaAnt").Text = "VEB";
         Find<TextBox>(vInput, "txtFactorDeConversion").Text = "1";
         Store(vInput);
         Assert.Contains("Ya esta creada una moneda local", LastMessage);
         Assert.Equal(2, List(vSearch).Rows.Count);
      }
      [Fact]
      public void TheIpcFactorComesFromTwoMonthsEntered() {
         new clsIpcNav().CreateTable(false);
         clsIpcMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insert));
         Form vInput = OpenForms<frmIpcInput>()[0];
         // March is entered with index 200 and November with 250.
         foreach (string vMonth in new[] { "Marzo 200", "Noviembre 250" }) {
            Find<TextBox>(vInput, "txtAno").Text = "2023";
            Find<ComboBox>(vInput, "cmbMes").Text = vMonth.Split(' ')[0];
            Find<TextBox>(vInput, "txtIndice").Text = vMonth.Split(' ')[1];
            Store(vInput);
         }
         clsIpcMenu.Execute("Calcula Factor");
         Form vFactor = OpenForms<frmIpcCalcularFactor>()[0];
         Find<DateTimePicker>(vFactor, "dtpFechaInicial").Value = new DateTime(2023, 3, 15);
         Find<DateTimePicker>(vFactor, "dtpFechaFinal").Value = new DateTime(2023, 11, 15);
         Find<Button>(vFactor, "btnCalcular").PerformClick();
         // Mid-month dates select those two months: 250 / 200 = 1.25, shown with five decimals.
         Assert.Equal(LibConvert.NumToString(1.25m, 5), Find<Label>(vFactor, "lneFactor").Text);
      }

      [Fact]
      public void ALawIsSavedOnlyWithRowsInBothRateTables() {
         new clsLeyNav().CreateTable(false);
         clsLeyMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insert));
         Form vInput = OpenForms<frmLeyInput>()[0];
         DateTime vStart = new DateTime(2024, 1, 1);
         Find<DateTimePicker>(vInput, "dtpFechaDeInicioDeVigencia").Value = vStart;
         Find<TextBox>(vInput, "txtNoGaceta").Text = "6.210";
         IGGridDataBound vTarifa2 = Find<IGGridDataBound>(vInput, "gdbTarifa2");
         decimal[] vRates = { 0, 2000, 15, 0, 2000, 3000, 22, 140 };
         // The eight values fill rows 1 and 2 of Tarifa 2, four columns each: row 1 is 0, 2000,
         // 15, 0 and row 2 is 2000, 3000, 22, 140.
         for (int i = 0; i < vRates.Length; i++) vTarifa2[1 + i / 4, 1 + i % 4].CellValue = vRates[i];
         Store(vInput);
         // With Tarifa 1 still empty, the law is refused for having no detail rows.
         Assert.Contains(new clsTarifa1Nav("Ley").MsgCantStoreMasterWithoutDetail(), string.Join("|", mMessages));

         IGGridDataBound vTarifa1 = Find<IGGridDataBound>(vInput, "gdbTarifa1");
         // Tarifa 1 row 1 gets the second Tarifa 2 row, 2000, 3000, 22, 140; its fourth column is
         // the Sustraendo checked below.
         for (int i = 0; i < 4; i++) vTarifa1[1, 1 + i].CellValue = vRates[i + 4];
         Store(vInput);
         string vWhere = Sql.SqlDateValueWithAnd("", "FechaDeInicioDeVigencia", vStart);
         Assert.Equal(1, Count("IGDer_Ley", vWhere + " AND NoGaceta = '6.210'"));
         Assert.Equal(2, Count("IGDer_Tarifa2", vWhere));
         Assert.Equal(1, Count("IGDer_Tarifa1", vWhere + " AND Sustraendo = 140"));
      }
      [Fact]
      public void ARateRowDeletedFromAStoredLawIsDeletedOnStoring() {
         // Reuses the previous test to store the law with two Tarifa 2 rows, then closes its
         // window.
         ALawIsSavedOnlyWithRowsInBothRateTables();
         OpenForms<frmLeyInput>()[0].Dispose();
         clsLeyMenu.Execute(LibEAccionSR.ToString(eAccionSR.Browse));
         Form vInput = Open<frmLeyInput>(OpenForms<LibFrmSearch>()[0], "NoGaceta", "6.210", "btnModificar");
         // The user deletes the first rate row: the grid deletes its record through the view.
         ((System.Data.DataTable)Find<IGGridDataBound>(vInput, "gdbTarifa2").DataSource).DefaultView.Delete(0);
         Store(vInput);
         // Two Tarifa 2 rows less the deleted one leaves one.
         Assert.Equal(1, Count("IGDer_Tarifa2", Sql.SqlDateValueWithAnd("", "FechaDeInicioDeVigencia", new DateTime(2024, 1, 1))));
      }
      [Fact]
      public void ALawRefusesARateOf150Percent() {
         new clsLeyNav().CreateTable(false);
         clsLeyMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insert));
         IGGridDataBound vTarifa2 = Find<IGGridDataBound>(OpenForms<frmLeyInput>()[0], "gdbTarifa2");
         vTarifa2.CurrentCell.MoveTo(1, 3);
         vTarifa2.CurrentCell.BeginEdit();
         vTarifa2.CurrentCell.Renderer.ControlText = "150";
         // Leaving the cell validates it: 150 is refused with a message and the cell is emptied.
         vTarifa2.CurrentCell.MoveTo(1, 4);
         Assert.Contains("El porcentaje no puede ser mayor que 100", LastMessage);
         Assert.Null(vTarifa2[1, 3].CellValue);
      }
      /// <summary>The industrial investment rebate typed in the Persona Jurídica tab is the one stored.</summary>
      [Fact]
      public void ALawKeepsTheIndustrialRebateTypedForLegalPersons() {
         new clsLeyNav().CreateTable(false);
         clsLeyMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insert));
         Form vInput = OpenForms<frmLeyInput>()[0];
         DateTime vStart = new DateTime(2024, 1, 1);
         Find<DateTimePicker>(vInput, "dtpFechaDeInicioDeVigencia").Value = vStart;
         Find<TextBox>(vInput, "txtT2RebajaInversionEstArt57").Text = "12";
         // One row per rate table is enough to let the law be stored.
         decimal[] vRates = { 0, 2000, 15, 0 };
         for (int i = 0; i < 4; i++) {
            Find<IGGridDataBound>(vInput, "gdbTarifa2")[1, 1 + i].CellValue = vRates[i];
            Find<IGGridDataBound>(vInput, "gdbTarifa1")[1, 1 + i].CellValue = vRates[i];
         }
         Store(vInput);
         Assert.Equal(1, Count("IGDer_Ley", Sql.SqlDateValueWithAnd("", "FechaDeInicioDeVigencia", vStart) + " AND T2RebajaInversionEstArt57 = 12"));
      }
      [Fact]
      public void ATaxUnitPublishedAfterTheTaxCodeStarts183DaysLaterAndItsGazetteDateGoesOnce() {
         new clsValorUTNav().CreateTable(false);
         clsValorUTMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insert));
         Form vInput = OpenForms<frmValorUTInput>()[0];
         // The same gazette date is stored twice; the second store is refused with "ya fue
         // introducida".
         for (int i = 0; i < 2; i++) {
            Find<DateTimePicker>(vInput, "dtpFechaEnGacetaOficial").Value = new DateTime(2023, 1, 5);
            Find<DateTimePicker>(vInput, "dtpFechaDeInicioDeVigencia").Value = new DateTime(2023, 1, 5);
            Find<TextBox>(vInput, "txtMontoUnidadTributaria").Text = "9";
            Find<TextBox>(vInput, "txtCodigoMoneda").Text = "VES";
            Store(vInput);
         }
         // The start date typed as 5 Jan 2023 is stored as 5 Jan + 183 days, which is 7 Jul 2023.
         Assert.Equal(1, Count("IGDer_ValorUT", Sql.SqlDateValueWithAnd("", "FechaDeInicioDeVigencia", new DateTime(2023, 7, 7))));
         Assert.Contains("ya fue introducida", LastMessage);
      }

      [Fact]
      public void GeneralParametersAreEditedOnlyWithEveryScreenClosed() {
         new clsParametrosGeneralesNav().CreateTable(false);
         string vEdit = LibEAccionSR.ToString(eAccionSR.EditarDatosGeneralesDelSistema);
         // An open País list window makes editing the parameters refused.
         clsPaisMenu.Execute(LibEAccionSR.ToString(eAccionSR.Listar));
         clsParametrosGeneralesMenu.Execute(vEdit);
         Assert.Contains("Debe cerrar todas las pantallas", LastMessage);
         Assert.Empty(OpenForms<frmParametrosGeneralesInput>());
         // Closing the list lets the edit window open.
         OpenForms<LibFrmSearch>()[0].Close();

         clsParametrosGeneralesMenu.Execute(vEdit);
         Form vInput = OpenForms<frmParametrosGeneralesInput>()[0];
         Find<CheckBox>(vInput, "chkUsaPapelesDeTrabajo").Checked = true;
         Store(vInput);
         // The stored record keeps the checked box and a column width of 13, and no width warning
         // is raised.
         Assert.Equal(1, Count("IGDer_ParametrosGenerales", "UsaPapelesDeTrabajo = 'S' AND AnchoColumnaMontos = 13"));
         Assert.DoesNotContain(mMessages, m => m.Contains("ancho de las columnas"));
         // The in-memory current parameters reflect the stored change.
         Assert.True(clsParametrosGeneralesActual.UsaPapelesDeTrabajo);
      }
      [Fact]
      public void AnAccountantIsNumberedHisIdGoesOnceAndOneAReturnNamesIsNotDeleted() {
         new clsContadorNav().CreateTable(false);
         CreateReturnTables();
         // A DPJ26 return naming Ana Pérez as its accountant.
         Db.Execute("INSERT INTO IGDer_DPJ26 (NombreContador) VALUES ('Ana Pérez')");
         clsContadorMenu.Execute(LibEAccionSR.ToString(eAccionSR.New));
         Form vInput = OpenForms<frmContadorInput>()[0];
         // Both accountants use the same cédula: Ana Pérez is stored as number 1 and Luis Mora is
         // refused as a duplicate.
         foreach (string vNombre in new[] { "Ana Pérez", "Luis Mora" }) {
            Find<TextBox>(vInput, "txtCedula").Text = "V-1234567";
            Find<TextBox>(vInput, "txtNombre").Text = vNombre;
            Store(vInput);
         }
         Assert.Equal(1, Count("IGDer_Contador", "Consecutivo = 1 AND Nombre = 'Ana Pérez'"));
         Assert.Contains(new clsContadorNav().MsgFieldValueAlreadyExist("Cedula"), LastMessage);
         vInput.Dispose();

         clsContadorMenu.Execute(LibEAccionSR.ToString(eAccionSR.Open));
         // Ana Pérez is named by a return, so no edit window opens and her deletion is refused.
         Choose(OpenForms<LibFrmSearch>()[0], "Nombre", "Ana Pérez", "btnEliminar");
         Assert.Empty(OpenForms<frmContadorInput>());
         Assert.Contains("usada en", LastMessage);
      }
   }
}
