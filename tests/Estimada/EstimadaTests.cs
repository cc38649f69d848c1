using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Der;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using LibDb;
using Xunit;

namespace Tests.Estimada {
   /// <summary>Estimated returns (EPJ-28, EPN-29) and the Forma 02 through their navigators, on a database of their own.</summary>
   [Collection("Db")]
   public class EstimadaTests {
      private static string mConnection;

      public EstimadaTests() {
         if (mConnection == null) {
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("estimada"), "Der.db");
            Db.ConnectionString = mConnection;
            new clsEpj28Nav().CreateTable(false);
            new clsEpn29Nav().CreateTable(false);
            new clsForma02Nav().CreateTable(false);
            new clsCiiuNav().CreateTable(false);
            new clsContadorNav().CreateTable(false);
         }
         Db.ConnectionString = mConnection;
         LibCurrentUser.UserName = "JEFE";
         clsCompaniaActual.ConsecutivoCompania = 1;
         LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
      }

      /// <summary>Inserts with two instalments, as the input form does (detail prepared, then stored with the return).</summary>
      private static void Inserta(LibCyretra.Navigator.LibBaseNavigator refNav, recPorciones[] refPorciones, Action valSetDetail) {
         refPorciones[0].MontoEfectivo = 600;
         refPorciones[1].MontoEfectivo = 400;
         refPorciones[1].FechaVencPago = new DateTime(2023, 7, 31);
         valSetDetail();
         string vError = "";
         Assert.True(refNav.InsertMasterDetailRecord(true, ref vError), vError);
      }

      [Fact]
      public void ALegalPersonsEstimatedReturnIsInsertedConsultedAndModified() {
         clsEpj28Nav vNav = new clsEpj28Nav();
         vNav.ClrRecord();
         vNav.EjercicioDesde = new DateTime(2023, 1, 1);
         vNav.EjercicioHasta = new DateTime(2023, 12, 31);
         vNav.EnriquecGlobalNeto = 250000;
         vNav.Porciones = 2;
         Inserta(vNav, vNav.ArrayPorciones, vNav.InitDetailDataSetForInsert);

         clsEpj28Nav vConsulta = new clsEpj28Nav();
         Assert.True(vConsulta.SearchByConsecutivoPlanilla(vNav.ConsecutivoPlanilla, true));
         vConsulta.SearchAndSetDetailValuesWithDataSet();
         Assert.Equal(250000m, vConsulta.EnriquecGlobalNeto);
         Assert.Equal(new DateTime(2023, 12, 31), vConsulta.EjercicioHasta);
         Assert.Equal(new[] { 600m, 400m }, vConsulta.ArrayPorciones.Take(2).Select(p => p.MontoEfectivo));
         Assert.Equal(new DateTime(2023, 7, 31), vConsulta.ArrayPorciones[1].FechaVencPago);

         vConsulta.AnticipoImpRetenidos = 1500;
         vConsulta.ArrayPorciones[1].MontoEfectivo = 450;
         string vError = "";
         Assert.True(vConsulta.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref vError), vError);
         clsEpj28Nav vModificada = new clsEpj28Nav();
         vModificada.SearchByConsecutivoPlanilla(vNav.ConsecutivoPlanilla, true);
         vModificada.SearchAndSetDetailValuesWithDataSet();
         Assert.Equal(1500m, vModificada.AnticipoImpRetenidos);
         Assert.Equal(450m, vModificada.ArrayPorciones[1].MontoEfectivo);
      }

      [Fact]
      public void ANaturalPersonsEstimatedReturnIsInsertedConsultedAndModified() {
         clsEpn29Nav vNav = new clsEpn29Nav();
         vNav.ClrRecord();
         vNav.EjercicioDesde = new DateTime(2023, 1, 1);
         vNav.EjercicioHasta = new DateTime(2023, 12, 31);
         vNav.OptaDesgravamenUnico = true;
         vNav.ImpuestoPorPagar = 1000;
         vNav.Porciones = 2;
         Inserta(vNav, vNav.ArrayPorciones, vNav.InitDetailDataSetForInsert);

         clsEpn29Nav vConsulta = new clsEpn29Nav();
         Assert.True(vConsulta.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla));
         Assert.True(vConsulta.OptaDesgravamenUnico);
         Assert.Equal(1000m, vConsulta.ImpuestoPorPagar);
         Assert.Equal(new[] { 600m, 400m }, vConsulta.ArrayPorciones.Take(2).Select(p => p.MontoEfectivo));
         Assert.True(vConsulta.ElTotalMatrizDePorcionesCoincideConTotalAPagar(false));

         vConsulta.ArrayPorciones[0].MontoEfectivo = 500;
         Assert.False(vConsulta.ElTotalMatrizDePorcionesCoincideConTotalAPagar(false));
         string vError = "";
         Assert.True(vConsulta.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref vError), vError);
         clsEpn29Nav vModificada = new clsEpn29Nav();
         vModificada.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla);
         Assert.Equal(500m, vModificada.ArrayPorciones[0].MontoEfectivo);
      }

      /// <summary>The print jobs of valPrint, taken instead of printed.</summary>
      private static List<LibPlanillaPrintDocument> Imprime(Action valPrint) {
         List<LibPlanillaPrintDocument> vJobs = new List<LibPlanillaPrintDocument>();
         LibObRepPlanilla.TestDevice = vJobs.Add;
         try {
            valPrint();
         } finally {
            LibObRepPlanilla.TestDevice = null;
         }
         return vJobs;
      }

      private static string Contenido(LibPlanillaPrintDocument valJob, string valField) {
         return valJob.Pages.SelectMany(p => p).First(l => l.SpecialVar.FieldName == valField).SpecialVar.Content;
      }

      [Fact]
      public void TheEstimatedReturnPrintsOnTheModelTheIDPrefixNames() {
         clsEpn29Nav vNav = new clsEpn29Nav();
         vNav.ClrRecord();
         vNav.ImpuestoPorPagar = 80000;
         string vModelo = LibPlanilla.SelectedElementInComboToModeloPlanilla(Combo(clsEpn29Nav.IDPrefix), clsEpn29Nav.IDPrefix);
         var vJobs = Imprime(() => vNav.ImprimePlanilla(vModelo, ePruebaODefinitiva.Definitiva, eHojaDeLaPlanilla.Primera,
            new DateTime(2024, 3, 1), "Caracas", 2, new DateTime(2024, 3, 1), true));
         Assert.Equal("EPN29_F06_Grafibond", vModelo);
         Assert.Equal(80000m.ToString("N2"), Contenido(vJobs.Single(), "IMPUESTOPORPAGAR").Trim());
      }

      private static ComboBox Combo(string valPrefix) {
         ComboBox vCombo = new ComboBox();
         LibPlanilla.FillComboBoxWithIDFileNames(vCombo, valPrefix);
         vCombo.SelectedIndex = 0;
         return vCombo;
      }

      [Fact]
      public void AForma02IsInsertedModifiedAndDeletedAndAsksWhenItsAmountsDoNotAddUp() {
         clsForma02Nav vNav = NuevaForma02();
         vNav.MontoEnEfectivo = 900;
         List<string> vPreguntas = new List<string>();
         LibCyretra.Base.LibMsg.TestAnswer = (m, t, b) => { vPreguntas.Add(m); return DialogResult.No; };
         try {
            Assert.False(vNav.PuedoGrabar());
            vNav.MontoEnBonos = 100;
            Assert.True(vNav.PuedoGrabar());
         } finally {
            LibCyretra.Base.LibMsg.TestAnswer = null;
         }
         Assert.Single(vPreguntas);
         string vError;
         Assert.True(vNav.InsertRecord(out vError), vError);

         clsForma02Nav vConsulta = new clsForma02Nav();
         Assert.True(vConsulta.SearchByConsecutivo(vNav.Consecutivo, true));
         Assert.Equal(1000m, vConsulta.MontoAPagar);
         vConsulta.MontoEnEfectivo = 1000;
         vConsulta.MontoEnBonos = 0;
         Assert.True(vConsulta.UpdateRecord(eAccionSR.Modificar, out vError), vError);
         Assert.True(new clsForma02Nav().SearchByConsecutivo(vNav.Consecutivo, true));
         vConsulta.DeleteRecord();
         Assert.False(new clsForma02Nav().SearchByConsecutivo(vNav.Consecutivo, false));
      }

      private static clsForma02Nav NuevaForma02() {
         clsForma02Nav vNav = new clsForma02Nav();
         vNav.ClrRecord();
         vNav.Fecha = new DateTime(2023, 7, 14);
         vNav.ModeloDeForma02 = "FORM02_F2008_Graficheck";
         vNav.MontoAPagar = 1000;
         return vNav;
      }

      /// <summary>Issue 6: clsForma02Nav.ImprimePlanilla, clsForma02Id and clsForma02Traduc put the record's values on the page.</summary>
      [Fact]
      public void AForma02PrintsItsValuesOnTheShippedFormat() {
         clsForma02Nav vNav = NuevaForma02();
         vNav.MontoEnEfectivo = 1000;
         var vJobs = Imprime(() => vNav.ImprimePlanilla(vNav.ModeloDeForma02, true));
         LibPlanillaPrintDocument vJob = vJobs.Single();
         Assert.Single(vJob.Pages);
         Assert.Equal(1000m.ToString("N2"), Contenido(vJob, "MONTOAPAGAR").Trim());
         Assert.Equal("14", Contenido(vJob, "PAGODIA").Trim());
         Assert.Equal("7", Contenido(vJob, "PAGOMES").Trim());
      }
   }
}
